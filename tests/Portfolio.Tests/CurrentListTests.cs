/*
 * Drives the list of sell slips through its toolbars and dialogs as a user would, on a fresh test
 * database each time, and checks the figures that the rows, the status strip and the dialogs show.
 * OpenList builds the shared starting data. Buy, Sell and SetMethod fill in and confirm the buy,
 * sell and settings dialogs through Dialogs.Use, and Row and Rows read the list view back. Costs
 * are checked under the three methods of the settings dialog: index 0 first-in, 1 average and 2
 * last-in. The tests set static state (the current user and the currency label), and the currency
 * is put back afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EasyBourse.Factor;
using EasyBourse.Help;
using EasyBourse.Products;
using EasyBourse.Setting;
using ValdaLor.Classes;
using ValdaLor.Controls;
using Xunit;

namespace Portfolio.Tests
{
    // The live list of sell slips, with its dialogs, as a user runs them from its toolbars.
    public class CurrentListTests
    {
        /// <summary>
        /// Fixed dates, so the sales on Day3 come after both buys of A, and the second test can
        /// date a sale before every buy.
        /// </summary>
        static readonly DateTime Day1 = new DateTime(2024, 1, 1), Day2 = new DateTime(2024, 1, 2), Day3 = new DateTime(2024, 1, 3);

        // A new database and the list over it, with three buys of two symbols and two sales:
        // A 10 at 100 and 10 at 120, B 5 at 50; A sells 15 and B 5 on the third day.
        static CurrentListForm OpenList()
        {
            // Each call starts from a fresh database, so no test sees another's slips; the static
            // current user is set before the list is created.
            TestDatabase.Create();
            User.CurrentUser = new User(1, "admin");
            CurrentListForm list = new CurrentListForm();
            list.Show();
            Buy(list, "A", "Ali", 10, 100, Day1);
            Buy(list, "A", "Ali", 10, 120, Day2);
            Buy(list, "B", "Reza", 5, 50, Day1);
            // A sells 15 against buy slip index 0, more than the first lot of 10, so a first-in
            // cost reaches into the second lot.
            Sell(list, "A", 0, 15, 130, Day3);
            Sell(list, "B", 0, 5, 60, Day3);
            return list;
        }

        static ToolStripItem Item(Form list, string strip, string name)
        {
            // The ToolStrip's string indexer gives null for an unknown item name, and the caller
            // then fails on that null.
            return ((ToolStrip)Dialogs.Find(list, strip)).Items[name];
        }

        static void Buy(Form list, string symbol, string name, double number, double price, DateTime date)
        {
            // Every buy gets 125 as its real price; the toman check in the first test relies on
            // that figure.
            Dialogs.Use<BuyEBAddForm>(Item(list, "mainToolStrip", "newBuyButton").PerformClick, buy =>
            {
                Dialogs.Find(buy, "symbolComboBox").Text = symbol;
                Dialogs.Find(buy, "realPriceTextBox").Text = "125";
                Dialogs.Find(buy, "nameTextBox").Text = name;
                Dialogs.Find(buy, "numberTextBox").Text = number.ToString();
                Dialogs.Find(buy, "priceTextBox").Text = price.ToString();
                ((DateTimePicker)Dialogs.Find(buy, "datePicker")).Value = date;
                Dialogs.Click(buy, "okButton");
            });
        }

        static void Sell(Form list, string symbol, int buySlip, double number, double price, DateTime date)
        {
            Dialogs.Use<SellEBAddForm>(Item(list, "mainToolStrip", "addSellButton").PerformClick, sell =>
            {
                ComboBox symbols = (ComboBox)Dialogs.Find(sell, "symbolComboBox");
                // FindStringExact gives -1 for a symbol the combo does not list, which leaves no
                // symbol selected.
                symbols.SelectedIndex = symbols.FindStringExact(symbol);
                ((ComboBox)Dialogs.Find(sell, "buyComboBox")).SelectedIndex = buySlip;
                ((DateTimePicker)Dialogs.Find(sell, "datePicker")).Value = date;
                Dialogs.Find(sell, "numberTextBox").Text = number.ToString();
                Dialogs.Find(sell, "priceTextBox").Text = price.ToString();
                Dialogs.Click(sell, "okButton");
            });
        }

        static ListView Rows(Form list)
        {
            return (ListView)Dialogs.Find(list, "listView");
        }

        static ListViewItem Row(Form list, string symbol)
        {
            // Single throws when a symbol has no row or several, so this works only while each
            // symbol has one row; the second test finds rows by number instead.
            return Rows(list).Items.Cast<ListViewItem>().Single(row => row.SubItems[2].Text == symbol);
        }

        static void SetMethod(Form list, int method)
        {
            // For the sale of 15 A, index 1 gives 1650 (all 20 shares at 2200 / 20 = 110 each, 15
            // × 110) and index 2 gives 1700 (10 at 120 then 5 at 100).
            Dialogs.Use<CalcSettingForm>(Item(list, "mainToolStrip", "calcSettingButton").PerformClick, setting =>
            {
                ((ComboBox)Dialogs.Find(setting, "methodComboBox")).SelectedIndex = method;
                Dialogs.Click(setting, "okButton");
            });
        }

        [Fact]
        public void EachSaleShowsItsCostProfitAndPercentFromTheLotsAndTheTotalsMatch()
        {
            using (CurrentListForm list = OpenList())
            {
                Assert.Equal(2, Rows(list).Items.Count);
                ListViewItem a = Row(list, "A");
                // First in: 10 for 1000, then 5 of the 10 for 1200; profit is the sale's value (15 at
                // 130) less the cost.
                Assert.Equal("Ali", a.SubItems[1].Text);
                // Sale value 15 × 130 = 1950; cost 10 × 100 + 5 × 120 = 1600; profit 350; percent
                // 350 / 1600 = 21.875, shown as 21.88.
                Assert.Equal("1,950", a.SubItems[10].Text);
                Assert.Equal("1,600", a.SubItems[11].Text);
                Assert.Equal("350", a.SubItems[12].Text);
                Assert.Equal("21.88", a.SubItems[13].Text);
                // B: 5 at 50 = 250.
                Assert.Equal("250", Row(list, "B").SubItems[11].Text);
                string[] totals = ((StatusStrip)Dialogs.Find(list, "statusStrip")).Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
                // Totals over both rows, each followed by the currency label: sale values 1950 + 5
                // × 60 = 2250, and costs 1600 + 250 = 1850.
                Assert.Contains("2,250 " + CurrencyLabel.Currency, totals);
                Assert.Contains("1,850 " + CurrencyLabel.Currency, totals);
                Assert.Contains("20 " + CurrencyLabel.Currency, totals);

                SetMethod(list, 1);
                Assert.Equal("1,650", Row(list, "A").SubItems[11].Text);
                SetMethod(list, 2);
                Assert.Equal("1,700", Row(list, "A").SubItems[11].Text);
                // With the colours off, a row keeps the white background.
                Assert.Equal(System.Drawing.Color.White.ToArgb(), Row(list, "A").BackColor.ToArgb());

                // With the colours on, a profit (last in: 1950 less 1700) past the upper percentage,
                // short of one and a half times it, is light green.
                Dialogs.Use<CalcSettingForm>(Item(list, "mainToolStrip", "calcSettingButton").PerformClick, setting =>
                {
                    ((CheckBox)Dialogs.Find(setting, "colorCheckBox")).Checked = true;
                    Dialogs.Find(setting, "upperTextBox").Text = "10";
                    Dialogs.Find(setting, "lowerTextBox").Text = "-10";
                    Dialogs.Click(setting, "okButton");
                });
                // Profit percent 250 / 1700 ≈ 14.7, above 10 and below 1.5 × 10 = 15.
                Assert.Equal(System.Drawing.Color.FromArgb(144, 255, 144).ToArgb(), Row(list, "A").BackColor.ToArgb());

                // The time of the last price update, kept in the settings row, shows on the list.
                TestDatabase.Value("UPDATE Custom SET Field1 = Field1 & @Time", "$1700000000");
                Item(list, "filterToolStrip", "refreshButton").PerformClick();
                Assert.Equal("بروزآوری قیمت : " + Formatters.Formatting.DateToSolarString(ValdaLor.Code.Zaman.UnixTimeToDateTime(1700000000)), Item(list, "mainToolStrip", "priceUpdateLabel").Text);
                Assert.StartsWith("بروزآوری قیمت : 1402/08/", Item(list, "mainToolStrip", "priceUpdateLabel").Text);

                // In toman, with the percentages of the final amount, the buy's percentage over the
                // symbol's price is the same as in rial.
                Dialogs.Use<CalcSettingForm>(Item(list, "mainToolStrip", "calcSettingButton").PerformClick, setting =>
                {
                    ((ComboBox)Dialogs.Find(setting, "percentBaseComboBox")).SelectedIndex = 1;
                    Dialogs.Click(setting, "okButton");
                });
                // CurrencyLabel.Currency is static, so the finally block puts it back to rial;
                // otherwise later tests would compare their totals against toman.
                CurrencyLabel.Currency = "تومان";
                try
                {
                    Item(list, "filterToolStrip", "refreshButton").PerformClick();
                    // The figure agrees with buy slip 0's price of 100 against the real price of
                    // 125: (100 − 125) / 125 = −20%.
                    Assert.Equal("-20.0", Row(list, "A").SubItems[8].Text);
                }
                finally
                {
                    CurrencyLabel.Currency = "ریال";
                }
            }
        }

        [Fact]
        public void ASaleLargerThanItsLotsCostsAllTheLotsOrTheAveragePerShare()
        {
            using (CurrentListForm list = OpenList())
            {
                // A second sale of A: 25 against buy slip 1, more than the 20 bought. The earlier
                // sale of 15 does not reduce the lots it is costed from, so first-in and last-in
                // both take every lot, 1000 + 1200 = 2200.
                Sell(list, "A", 1, 25, 130, Day3);
                // A sale dated before its symbol's buys has no lots, and costs nothing.
                Sell(list, "B", 0, 2, 60, Day1.AddDays(-1));
                // Rows are matched by the number sold (SubItems[3]), because A now has two rows;
                // 25 and 2 each occur once.
                Func<string, string> cost = number => Rows(list).Items.Cast<ListViewItem>().Single(row => row.SubItems[3].Text == number).SubItems[11].Text;
                Assert.Equal("2,200", cost("25"));
                SetMethod(list, 1);
                // Average: 25 × (2200 / 20) = 25 × 110 = 2750.
                Assert.Equal("2,750", cost("25"));
                Assert.Equal("0", cost("2"));
                SetMethod(list, 2);
                Assert.Equal("2,200", cost("25"));
            }
        }

        [Fact]
        public void FiltersTheGroupedListAndSearchNarrowTheList()
        {
            // OpenList leaves the slips in the database, and its list is disposed at once; a
            // second list opened over the same data fills its filters from them.
            OpenList().Dispose();
            // The filters list the groups, buys and sales there are when the list opens.
            using (CurrentListForm list = new CurrentListForm())
            {
                list.Show();
                EasyCompletionToolStripComboBox groups = (EasyCompletionToolStripComboBox)Item(list, "filterToolStrip", "groupComboBox");
                // B is picked by its text, not by a fixed index.
                groups.SelectedIndex = groups.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == "B");
                Item(list, "filterToolStrip", "refreshButton").PerformClick();
                Assert.Equal("B", Rows(list).Items.Cast<ListViewItem>().Single().SubItems[2].Text);
                // Setting index 0 clears this filter before the next one is tried, so each filter
                // is checked on its own.
                groups.SelectedIndex = 0;

                EasyCompletionToolStripComboBox buys = (EasyCompletionToolStripComboBox)Item(list, "filterToolStrip", "buyComboBox");
                // Three buy slips plus the entry at index 0 that clears the filter.
                Assert.Equal(4, buys.Items.Count);
                buys.SelectedIndex = 3;
                Item(list, "filterToolStrip", "refreshButton").PerformClick();
                Assert.Single(Rows(list).Items);
                buys.SelectedIndex = 0;

                EasyCompletionToolStripComboBox sells = (EasyCompletionToolStripComboBox)Item(list, "filterToolStrip", "sellComboBox");
                sells.SelectedIndex = 1;
                Item(list, "filterToolStrip", "refreshButton").PerformClick();
                Assert.Single(Rows(list).Items);
                sells.SelectedIndex = 0;

                // Two more sales of A, one of each buy slip: the grouped list sums the sales of a
                // buy slip into one row, the plain list shows each sale.
                Sell(list, "A", 0, 5, 140, Day3);
                Sell(list, "A", 1, 5, 140, Day3);
                // The two first sales plus the two new ones, one row each in the plain list.
                Assert.Equal(4, Rows(list).Items.Count);
                ((ToolStripCheckBox)Item(list, "filterToolStrip", "groupedCheckBox")).Checked = true;
                Item(list, "filterToolStrip", "refreshButton").PerformClick();
                // Sorted, because only the symbols of the grouped rows are checked, not their
                // order.
                Assert.Equal(new[] { "A", "A", "B" }, Rows(list).Items.Cast<ListViewItem>().Select(row => row.SubItems[2].Text).OrderBy(t => t));
                ((ToolStripCheckBox)Item(list, "filterToolStrip", "groupedCheckBox")).Checked = false;
                Item(list, "filterToolStrip", "refreshButton").PerformClick();

                // The search narrows the list as its text changes, with no refresh click; Reza is
                // the name on B's buy only.
                Item(list, "filterToolStrip", "searchTextBox").Text = "Reza";
                Assert.Equal("B", Rows(list).Items.Cast<ListViewItem>().Single().SubItems[2].Text);
                Item(list, "filterToolStrip", "searchTextBox").Text = "";
                Assert.Equal(4, Rows(list).Items.Count);
            }
        }

        [Fact]
        public void EditAndSellFromASelectedRowChangeTheRows()
        {
            using (CurrentListForm list = OpenList())
            {
                // Edit and sell open their dialogs filled from the selected row; the edit dialog
                // shows the sale's price, 130.
                Row(list, "A").Selected = true;
                Dialogs.Use<ProductEditForm>(Item(list, "mainToolStrip", "editButton").PerformClick, edit =>
                {
                    Assert.Equal("130", Dialogs.Find(edit, "sellPriceTextBox").Text);
                    Dialogs.Find(edit, "sellPriceTextBox").Text = "140";
                    Dialogs.Click(edit, "okButton");
                });
                // SubItems[5] shows the sale price.
                Assert.Equal("140", Row(list, "A").SubItems[5].Text);

                Row(list, "A").Selected = true;
                Dialogs.Use<SellEBAddForm>(Item(list, "mainToolStrip", "addSellButton").PerformClick, sell =>
                {
                    // The sell dialog takes its symbol and its 15 from the selected row.
                    Assert.Equal("15", Dialogs.Find(sell, "numberTextBox").Text);
                    Assert.Equal("A", Dialogs.Find(sell, "symbolComboBox").Text);
                    // A sale of another buy slip has its own row.
                    ((ComboBox)Dialogs.Find(sell, "buyComboBox")).SelectedIndex = 1;
                    Dialogs.Find(sell, "priceTextBox").Text = "70";
                    Dialogs.Click(sell, "okButton");
                });
                // The two first rows plus the sale of buy slip 1.
                Assert.Equal(3, Rows(list).Items.Count);
            }
        }

        [Fact]
        public void TheAverageAndHelpDialogsShowTheirFigures()
        {
            using (CurrentListForm list = OpenList())
            {
                Row(list, "A").Selected = true;
                Dialogs.Use<AverageForm>(Item(list, "mainToolStrip", "averageButton").PerformClick, average =>
                {
                    // The sale's cost per share under first-in: 1600 / 15 = 106.67.
                    Assert.Equal("106.67", Dialogs.Find(average, "valueLabel3").Text);
                    average.Close();
                });
                Dialogs.Use<CalcCurrentHelpForm>(Item(list, "filterToolStrip", "helpButton").PerformClick, help =>
                {
                    Assert.Contains("FIFO", Dialogs.Find(help, "helpLabel").Text);
                    help.Close();
                });
            }
        }

        [Fact]
        public void ASellSlipLeftWithNoAmountIsRefusedWithItsMessage()
        {
            using (CurrentListForm list = OpenList())
            {
                Dialogs.Use<SellEBAddForm>(Item(list, "mainToolStrip", "addSellButton").PerformClick, sell =>
                {
                    ((ComboBox)Dialogs.Find(sell, "symbolComboBox")).SelectedIndex = 0;
                    ((ComboBox)Dialogs.Find(sell, "buyComboBox")).SelectedIndex = 0;
                    Dialogs.Find(sell, "priceTextBox").Text = "70";
                    // No number is typed, so OK is refused with exactly one message and the result
                    // stays other than OK; the test closes the dialog itself, and no row is added.
                    Assert.Single(Dialogs.Answer(() => Dialogs.Click(sell, "okButton")));
                    Assert.NotEqual(DialogResult.OK, sell.DialogResult);
                    sell.Close();
                });
                Assert.Equal(2, Rows(list).Items.Count);
            }
        }
    }
}
