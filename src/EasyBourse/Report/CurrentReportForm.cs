/*
 * Builds a holdings report and shows it as HTML in the embedded browser. On load, three queries
 * fill the filter combos, every column is checked, the sort combos get a subset of the column
 * names, and the saved sort and column choices for this form's title are restored. ShowReport
 * reloads every trade lot and the settings row into shared fields, then runs the main query with
 * the chosen filter and ordering. For each row it works out a cost basis from those lots, keeps
 * only the checked columns and adds up totals and chart slices. Print and PDF act on the rendered
 * page, and Excel export reuses the lists from the last ShowReport, so a report must be shown
 * first.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using AppData;
using EasyBourse.Properties;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using StringResources;
using ReportRendering;

#endregion

namespace EasyBourse.Report
{
    public partial class CurrentReportForm : LocalForm
    {
        /// <summary>
        /// Headers of the checked columns, in list order, rebuilt on each ShowReport; Excel export
        /// uses them as its header row.
        /// </summary>
        private List<string> _choosedcolumns;
        /// <summary>
        /// One array per result row, holding only the checked columns' cells, in the same order as
        /// _choosedcolumns.
        /// </summary>
        private List<string[]> _dataList;
        /// <summary>
        /// Items read for cmbSubIsicId in CurrentReportForm_Load; the combo holds the same items
        /// after its leading index-0 entry.
        /// </summary>
        private List<ComboItem> _endId = new List<ComboItem>();
        private List<ComboItem> _industryId = new List<ComboItem>();
        /// <summary>
        /// Backing fields for Level1Ascending and Level2Ascending; both start ascending.
        /// </summary>
        private bool _sort1 = true;
        private bool _sort2 = true;
        /// <summary>
        /// Every trade lot, reloaded at the start of each ShowReport and cleared first so repeated
        /// reports do not pile up lots. The cost methods walk it in the order the lot query
        /// returned the rows.
        /// </summary>
        private List<TradeLot> _lots = new List<TradeLot>();
        private List<ComboItem> _subId = new List<ComboItem>();
        /// <summary>
        /// Read from the fourth '$'-separated settings value in ShowReport; it chooses the switch
        /// case in both cost methods.
        /// </summary>
        private int _costMethod;
        /// <summary>
        /// Fifth settings value, or 0 when the settings have only four parts; it picks the query
        /// variant in GetSelectQuery and an extra order-by replacement.
        /// </summary>
        private int _useClose;
        /// <summary>
        /// Holds the same eight strings, in the same order, that GetFiled can return.
        /// </summary>
        private readonly string[] _waymat1 = {
            StringTable.GetString(540762),
            StringTable.GetString(540794),
            StringTable.GetString(362010),
            StringTable.GetString(540830),
            StringTable.GetString(533126), StringTable.GetString(533196), StringTable.GetString(533256), StringTable.GetString(540880)
        };
        /// <summary>
        /// Holds the same eight strings, in the same order, that GetFiledT can return; its first
        /// four match _waymat1.
        /// </summary>
        private readonly string[] _waymat2 = {
            StringTable.GetString(540762),
            StringTable.GetString(540794), StringTable.GetString(362010),
            StringTable.GetString(540830), StringTable.GetString(533646), StringTable.GetString(533734), StringTable.GetString(533812), StringTable.GetString(540988)
        };

        public CurrentReportForm()
        {
            // Must come first, because every later call touches controls it creates.
            InitializeComponent();
            ControlTools.SetFormFont(this);
            Utils.EditCheckedListCurrency(ref checkedListBox1);
            // These two font assignments run after SetFormFont, so they take effect for these two
            // controls whatever that call set on them.
            wayCompute.Font = ControlTools.GetSoftwareFont();
            tableLayoutPanel1.Font = Utils.DisplayData.SoftwareFont;
        }

        /// <summary>
        /// The setter keeps pictureButton1's image and tooltip in step with the flag, so code
        /// should set the property rather than _sort1.
        /// </summary>
        protected bool Level1Ascending
        {
            get { return _sort1; }
            set
            {
                _sort1 = value;
                pictureButton1.Image = value ? Resources.asc : Resources.desc;
                toolTip1.SetToolTip(pictureButton1, value ? StringTable.GetString(33382) : StringTable.GetString(33396));
            }
        }

        /// <summary>
        /// Same pattern as Level1Ascending, for pictureButton2 and the second sort level.
        /// </summary>
        protected bool Level2Ascending
        {
            get { return _sort2; }
            set
            {
                _sort2 = value;
                pictureButton2.Image = value ? Resources.asc : Resources.desc;
                toolTip1.SetToolTip(pictureButton2, value ? StringTable.GetString(33382) : StringTable.GetString(33396));
            }
        }

        private void CurrentReportForm_Load(object sender, EventArgs e)
        {
            // PaperSize 1 selects index 1 and 2 selects index 0; any other value leaves no
            // selection, and ShowReport then prints portrait, because only index 1 turns portrait
            // off.
            if (Utils.DisplayData.PaperSize == 1)
            {
                comboBox1.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == 2)
            {
                comboBox1.SelectedIndex = 0;
            }
            // Every column starts checked, and SetLayout may uncheck some afterwards.
            for (var i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, true);
                // Columns 0, 8, 9, 10 and 11 cannot be sort keys. With the 13 designer columns the
                // sort combos get items 1 to 7 and 12, eight entries, matching the eight names
                // GetFiled maps.
                if (i == 0 || i == 8 || i == 9 || i == 10 || i == 11)
                {
                    continue;
                }
                sortcomboBox1.Items.Add(checkedListBox1.Items[i]);
                sortcomboBox2.Items.Add(checkedListBox1.Items[i]);
            }
            // Each filter combo gets a leading entry at index 0, and ShowReport adds no filter for
            // that index.
            cmbIndustryId.Items.Add(StringTable.GetString(482364));
            cmbSubCategoryIsicId.Items.Add(StringTable.GetString(482436));
            cmbSubIsicId.Items.Add(StringTable.GetString(487682));
            // The three queries below and both custom-setting reads run before the connection is
            // closed.
            Utils.OpenConnection();

            // First query fills the sub-category combo and _subId.
            var selString = StringTable.GetString(154778);
            var command = new OleDbCommand(selString, ConnectionHolder.Connection);
            var reader = command.ExecuteReader();
            while (reader.Read())
            {
                var sub = new ComboItem
                {
                    Id = (int)reader[StringTable.GetString(89118)],
                    Text = reader[StringTable.GetString(154746)].ToString()
                };
                // When ShowMobile is 2 and the extra column is non-empty, a separator and that
                // value are appended. ComboItem.ToString returns Text, so the combo shows the
                // combined text.
                if (Utils.DisplayData.ShowMobile == 2 && reader[StringTable.GetString(120420)].ToString() != "")
                {
                    sub.Text += StringTable.GetString(95312) + reader[StringTable.GetString(120420)].ToString();
                }
                _subId.Add(sub);
                cmbSubCategoryIsicId.Items.Add(sub);
            }
            reader.Close();

            // Second query fills the industry combo and _industryId.
            selString = StringTable.GetString(482572);
            command = new OleDbCommand(selString, ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                var inos = new ComboItem
                {
                    Id = (int)reader[StringTable.GetString(83204)],
                    Text = reader[StringTable.GetString(159812)].ToString()
                };
                _industryId.Add(inos);
                cmbIndustryId.Items.Add(inos);
            }
            reader.Close();

            // Third query fills cmbSubIsicId and _endId.
            selString = StringTable.GetString(487988);
            command = new OleDbCommand(selString, ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                var endi = new ComboItem
                {
                    Id = (int)reader[StringTable.GetString(91198)],
                    Text = reader[StringTable.GetString(361984)].ToString()
                };
                _endId.Add(endi);
                cmbSubIsicId.Items.Add(endi);
            }
            reader.Close();

            // Saved sort and column-visibility settings are looked up by the form's Text, the same
            // key CustomSortbut_Click saves under.
            var cs = CustomSort.Get(Text);
            var cshow = CustomShow.GetList(Text);
            ConnectionHolder.Connection.Close();

            // Selecting the leading entries means a first report runs with no filter; this must
            // follow the item loading above.
            cmbIndustryId.SelectedIndex = 0;
            cmbSubCategoryIsicId.SelectedIndex = 0;
            cmbSubIsicId.SelectedIndex = 0;
            SetLayout(cs, cshow);
        }

        /// <summary>
        /// Applies saved settings on top of defaults. Sort indices default to 1 and 2, the second
        /// and third sort-combo entries, both ascending. A saved name missing from its combo keeps
        /// its default index, but its saved direction is still used.
        /// </summary>
        private void SetLayout(CustomSort cs, List<CustomShow> cshow)
        {
            var sort1 = 1;
            var sort2 = 2;
            var asc1 = true;
            var asc2 = true;
            if (cs != null)
            {
                var index = sortcomboBox1.Items.IndexOf(cs.Level1Name);
                if (index >= 0)
                {
                    sort1 = index;
                }
                asc1 = cs.Level1Asc;
                index = sortcomboBox2.Items.IndexOf(cs.Level2Name);
                if (index >= 0)
                {
                    sort2 = index;
                }
                asc2 = cs.Level2Asc;
                // Saved CustomShow records name hidden columns, as CustomSortbut_Click stores
                // them, so each match is unchecked. cshow is only walked when a sort record exists
                // and its flag is set.
                if (cs.UseCustomShow)
                {
                    foreach (var cs1 in cshow)
                    {
                        index = checkedListBox1.Items.IndexOf(cs1.ColumnNameFa);
                        if (index >= 0)
                        {
                            checkedListBox1.SetItemChecked(index, false);
                        }
                    }
                }
            }
            // Directions are set through the properties so the button images and tooltips match.
            sortcomboBox1.SelectedIndex = sort1;
            Level1Ascending = asc1;
            sortcomboBox2.SelectedIndex = sort2;
            Level2Ascending = asc2;
        }

        /// <summary>
        /// Builds the order-by text from the two sort combos through GetFiled. A name with no
        /// mapping is skipped, and if neither maps the result is empty, so the query gets no
        /// ordering clause. The descending suffix is added per level from Level1Ascending and
        /// Level2Ascending.
        /// </summary>
        private string GetOrderBy()
        {
            var sort1 = sortcomboBox1.Text;
            var sort2 = sortcomboBox2.Text;
            // If the marker text starts at index 6, Substring(0, 5) keeps the first five
            // characters, dropping the marker, everything after it and the one character before
            // it. A marker at index 0 is left in place because the test is index > 0.
            var index = sort1.IndexOf(StringTable.GetString(32246));
            if (index > 0)
            {
                sort1 = sort1.Substring(0, index - 1);
            }
            index = sort2.IndexOf(StringTable.GetString(32246));
            if (index > 0)
            {
                sort2 = sort2.Substring(0, index - 1);
            }
            var filed1 = GetFiled(sort1);
            var filed2 = GetFiled(sort2);
            if (filed1 == "" && filed2 == "")
            {
                return "";
            }
            var orderBy = StringTable.GetString(451196);
            if (filed1 != "")
            {
                orderBy += filed1;
                if (!Level1Ascending)
                {
                    orderBy += StringTable.GetString(451220);
                }
            }
            // The separator goes in only when both levels produced a field, so a lone level gets
            // no dangling separator.
            if (filed1 != "" && filed2 != "")
            {
                orderBy += StringTable.GetString(379484);
            }
            if (filed2 != "")
            {
                orderBy += filed2;
                if (!Level2Ascending)
                {
                    orderBy += StringTable.GetString(451220);
                }
            }
            return orderBy;
        }

        /// <summary>
        /// Same steps as GetOrderBy but maps names through GetFiledT; ShowReport uses it when
        /// CurrencyLabel.Currency matches the compared string.
        /// </summary>
        private string GetOrderByT()
        {
            var sort1 = sortcomboBox1.Text;
            var sort2 = sortcomboBox2.Text;
            var index = sort1.IndexOf(StringTable.GetString(32246));
            if (index > 0)
            {
                sort1 = sort1.Substring(0, index - 1);
            }
            index = sort2.IndexOf(StringTable.GetString(32246));
            if (index > 0)
            {
                sort2 = sort2.Substring(0, index - 1);
            }
            var filed1 = GetFiledT(sort1);
            var filed2 = GetFiledT(sort2);
            if (filed1 == "" && filed2 == "")
            {
                return "";
            }
            var orderBy = StringTable.GetString(451196);
            if (filed1 != "")
            {
                orderBy += filed1;
                if (!Level1Ascending)
                {
                    orderBy += StringTable.GetString(451220);
                }
            }
            if (filed1 != "" && filed2 != "")
            {
                orderBy += StringTable.GetString(379484);
            }
            if (filed2 != "")
            {
                orderBy += filed2;
                if (!Level2Ascending)
                {
                    orderBy += StringTable.GetString(451220);
                }
            }
            return orderBy;
        }

        /// <summary>
        /// Print, preview and page setup all act on whatever HTML ShowReport last put in the
        /// browser.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintDialog();
        }

        private void PrintPreviewButton_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintPreviewDialog();
        }

        private void PageSetupButton_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPageSetupDialog();
        }

        /// <summary>
        /// Both the analyse toolbar button and the wayCompute button are wired to this handler.
        /// </summary>
        private void btShow_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Reloads lots and settings, builds the filter and ordering, reads the main query row by
        /// row, computes each row's cost basis from the lots, and renders the checked columns with
        /// optional footer totals and a pie chart.
        /// </summary>
        private void ShowReport()
        {
            if (saderatChecbox.Checked)
            {
                // In export mode cell 1 of every row is one fixed string (see the row loop), and
                // this unchecks that column so it does not show.
                checkedListBox1.SetItemChecked(1, false);
            }
            var count = checkedListBox1.CheckedItems.Count;
            // With nothing checked it shows a message and returns before opening the connection or
            // touching the cached lists.
            if (count == 0)
            {
                MessageBoxFa.Show(StringTable.GetString(482754), StringTable.GetString(21848), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // New lists on each run mean Excel export always reflects the latest report.
            _choosedcolumns = new List<string>();
            _dataList = new List<string[]>();
            var title = StringTable.GetString(153144);
            // Footer cells: index 0 is a fixed label, and 1 to 3 receive gain, cost and value
            // totals when their columns are checked.
            var footer = new[] {
                StringTable.GetString(490062),
        "",
        "", "" };

            // Index 1 of comboBox1 turns portrait off. CurrentReportForm_Load sets that index from
            // PaperSize 1.
            var portrait = true;
            if (comboBox1.SelectedIndex == 1)
            {
                portrait = false;
            }
            // CheckedItems keeps list order, which is the order the row loop copies cells, so
            // headers and cells line up.
            foreach (var item in checkedListBox1.CheckedItems)
            {
                _choosedcolumns.Add(item.ToString());
            }

            Utils.OpenConnection();
            // Lots are reloaded on every report. Which lots count as front or back in
            // CalculateCost depends on the order this query returns them.
            _lots.Clear();
            var selSection = StringTable.GetString(541110);
            var selSectionCommand = new OleDbCommand(selSection, ConnectionHolder.Connection);
            var secondReader = selSectionCommand.ExecuteReader();
            while (secondReader.Read())
            {
                var item = new TradeLot
                {
                    PortfolioId = (int)secondReader[StringTable.GetString(89118)],
                    SecurityId = (int)secondReader[StringTable.GetString(83204)],
                    AccountId = (int)secondReader[StringTable.GetString(91198)],
                    TradeDate = DateTime.Parse(secondReader[StringTable.GetString(490078)].ToString()),
                    Quantity = double.Parse(secondReader[StringTable.GetString(362204)].ToString()),
                    Cost = double.Parse(secondReader[StringTable.GetString(487662)].ToString())
                };
                _lots.Add(item);
            }
            secondReader.Close();
            selSection = StringTable.GetString(480000);
            selSectionCommand = new OleDbCommand(selSection, ConnectionHolder.Connection);
            secondReader = selSectionCommand.ExecuteReader();
            // Only the first settings row is read, and its field is split on '$'.
            secondReader.Read();
            var settings = secondReader[StringTable.GetString(46704)].ToString().Split('$');
            secondReader.Close();
            // Example: a value of "a$b$c$1" has four parts, giving _costMethod 1 and _useClose 0;
            // "a$b$c$2$1" gives 2 and 1.
            _costMethod = int.Parse(settings[3]);
            _useClose = 0;
            if (settings.Length > 4)
            {
                _useClose = int.Parse(settings[4]);
            }

            var cmbIndustryIds = "";
            // Index 0 is the "all" entry added in CurrentReportForm_Load, so it adds no filter. The
            // industry filter is also ignored in export mode.
            if (cmbIndustryId.SelectedIndex > 0 && !saderatChecbox.Checked)
            {
                try
                {
                    var item = (ComboItem)cmbIndustryId.SelectedItem;
                    cmbIndustryIds = StringTable.GetString(541778) + item.Id.ToString() + StringTable.GetString(83454);
                }
                catch
                {
                }
            }
            var cmbSubCategoryIsicIds = "";
            // Unlike the industry filter, this one also applies in export mode.
            if (cmbSubCategoryIsicId.SelectedIndex > 0)
            {
                try
                {
                    var item = (ComboItem)cmbSubCategoryIsicId.SelectedItem;
                    cmbSubCategoryIsicIds = StringTable.GetString(541814) + item.Id.ToString() + StringTable.GetString(83454);
                }
                catch
                {
                }
            }
            var cmbSubIsicIds = "";
            if (cmbSubIsicId.SelectedIndex > 0)
            {
                try
                {
                    var item = (ComboItem)cmbSubIsicId.SelectedItem;
                    cmbSubIsicIds = StringTable.GetString(488600) + item.Id.ToString() + StringTable.GetString(83454);
                }
                catch
                {
                }
            }
            // type2 is a fixed string, so whenever it is non-empty the block below always runs and
            // always adds it to the filter.
            var type2 = StringTable.GetString(541854);
            var filter = "";
            var column3 = "";
            if (cmbIndustryIds != "" || cmbSubCategoryIsicIds != "" || cmbSubIsicIds != "" || type2 != "")
            {
                filter += StringTable.GetString(541924);
                column3 = StringTable.GetString(541942);
                if (cmbIndustryIds != "")
                {
                    // column3 gets the industry and sub-category pieces with one fixed substring
                    // removed; the sub-ISIC piece and type2 go only into filter.
                    filter += cmbIndustryIds;
                    column3 += cmbIndustryIds.Replace(StringTable.GetString(541958), "");
                }
                if (cmbSubCategoryIsicIds != "")
                {
                    filter += cmbSubCategoryIsicIds;
                    column3 += cmbSubCategoryIsicIds.Replace(StringTable.GetString(541958), "");
                }
                if (cmbSubIsicIds != "")
                {
                    filter += cmbSubIsicIds;
                }
                if (type2 != "")
                {
                    filter += type2;
                }
                // The last four characters are cut from both strings, so each string must end with
                // a four-character tail from its last appended piece.
                filter = filter.Remove(filter.Length - 4);
                column3 = column3.Remove(column3.Length - 4);
            }

            var orderBy = GetOrderBy();
            if (CurrencyLabel.Currency == StringTable.GetString(69328))
            {
                orderBy = GetOrderByT();
            }
            // Export mode swaps one field name for another in the ordering, the same pair GetFiled
            // returns for its first two names.
            if (saderatChecbox.Checked)
            {
                orderBy = orderBy.Replace(StringTable.GetString(540762), StringTable.GetString(540794));
            }
            if (_useClose == 1)
            {
                orderBy = orderBy.Replace(StringTable.GetString(541974), StringTable.GetString(542070));
            }

            // The filter text is appended by GetSelectQuery, and the ordering goes after it.
            var sel = GetSelectQuery(filter) + orderBy;
            selSectionCommand = new OleDbCommand(sel, ConnectionHolder.Connection);
            secondReader = selSectionCommand.ExecuteReader();
            double totalValue = 0;
            double totalCost = 0;
            double totalGain = 0;
            var chartData = new List<ChartData>();
            var row = 0;
            while (secondReader.Read())
            {
                row++;
                // adder is sized to the full column list and indices 0 to 12 are filled by
                // position, so the index of each cell must match its column's position in
                // checkedListBox1.
                var adder = new string[checkedListBox1.Items.Count];
                // The row number counts rows read, from 1, whatever columns are shown.
                adder[0] = row.ToString();
                if (!saderatChecbox.Checked)
                {
                    adder[1] = secondReader[StringTable.GetString(542174)].ToString();
                }
                else
                {
                    adder[1] = StringTable.GetString(20212);
                }
                adder[2] = secondReader[StringTable.GetString(542196)].ToString();
                adder[3] = secondReader[StringTable.GetString(361984)].ToString();
                adder[4] = Utils.ToNumberStringList(double.Parse(secondReader[StringTable.GetString(542222)].ToString()), true);
                adder[5] = Utils.ToNumberStringList(double.Parse(secondReader[StringTable.GetString(540316)].ToString()), true);
                adder[6] = Utils.ToNumberStringList(double.Parse(secondReader[StringTable.GetString(540364)].ToString()), true);
                adder[7] = Utils.ToNumberStringList(double.Parse(secondReader[StringTable.GetString(540402)].ToString()), true);
                var amount = 0.0;
                // Export rows use a cost that pools lots by portfolio and account only; other rows
                // also match the security id.
                if (saderatChecbox.Checked)
                {
                    amount = CalculateExportCost((int)secondReader[StringTable.GetString(542244)], (int)secondReader[StringTable.GetString(91198)], (double)secondReader[StringTable.GetString(542222)]);
                }
                else
                {
                    amount = CalculateCost((int)secondReader[StringTable.GetString(542244)], (int)secondReader[StringTable.GetString(542266)], (int)secondReader[StringTable.GetString(91198)], (double)secondReader[StringTable.GetString(542222)]);
                }
                // Unit cost is the cost basis over quantity. A quantity of 0 gives a non-finite
                // double rather than an exception.
                adder[8] = Utils.ToNumberStringList(amount / double.Parse(secondReader[StringTable.GetString(542222)].ToString()), true);
                var gain = double.Parse(secondReader[StringTable.GetString(542284)].ToString()) - amount;
                // Percent gain is only computed when cost is non-zero. Example: value 1380 over
                // cost 1240 gives 140 / 1240 × 100 ≈ 11.29; a zero cost gets a fixed string.
                if (amount != 0)
                {
                    var percent = (double.Parse(secondReader[StringTable.GetString(542284)].ToString()) - amount) / amount * 100;
                    adder[9] = percent.ToString(StringTable.GetString(542312));
                }
                else
                {
                    adder[9] = StringTable.GetString(542340);
                }
                // Gain, cost and value fill the last three cells. The footer checks use Count - 3
                // to Count - 1, which with 13 columns are indices 10, 11 and 12.
                adder[10] = Utils.ToNumberStringList(gain, true);
                adder[11] = Utils.ToNumberStringList(amount, true);
                adder[12] = Utils.ToNumberStringList(double.Parse(secondReader[StringTable.GetString(542284)].ToString()), true);
                var index = 0;
                var cells = new string[_choosedcolumns.Count];
                // Copies only checked columns. Example: with columns 0, 3 and 12 checked, cells
                // holds adder[0], adder[3] and adder[12] in that order.
                for (var i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (checkedListBox1.GetItemChecked(i))
                    {
                        cells[index] = adder[i];
                        index++;
                    }
                }
                _dataList.Add(cells);
                // Totals add up every row, whether or not their columns are shown, and feed only
                // the footer.
                totalValue += double.Parse(secondReader[StringTable.GetString(542284)].ToString());
                totalCost += amount;
                totalGain += gain;
                // Only rows with a positive value become pie slices; rows with zero or negative
                // value still count in the table and totals.
                if (double.Parse(secondReader[StringTable.GetString(542284)].ToString()) > 0)
                {
                    var item = new ChartData();
                    if (saderatChecbox.Checked)
                    {
                        item.text = secondReader[StringTable.GetString(361984)] + StringTable.GetString(6976) + secondReader[StringTable.GetString(542196)] + StringTable.GetString(7518);
                    }
                    else
                    {
                        item.text = secondReader[StringTable.GetString(361984)] + StringTable.GetString(6976) + secondReader[StringTable.GetString(542174)] + StringTable.GetString(95312) + secondReader[StringTable.GetString(542196)] + StringTable.GetString(7518);
                    }
                    item.amount = double.Parse(secondReader[StringTable.GetString(542284)].ToString());
                    chartData.Add(item);
                }
            }
            secondReader.Close();
            ConnectionHolder.Connection.Close();
            var noTotals = true;
            // The footer fills only the total cells whose columns are checked; when none are, the
            // footer is set to null.
            if (checkedListBox1.GetItemChecked(checkedListBox1.Items.Count - 3))
            {
                footer[1] = Utils.ToNumberString(totalGain, true);
                noTotals = false;
            }
            if (checkedListBox1.GetItemChecked(checkedListBox1.Items.Count - 2))
            {
                footer[2] = Utils.ToNumberString(totalCost, true);
                noTotals = false;
            }
            if (checkedListBox1.GetItemChecked(checkedListBox1.Items.Count - 1))
            {
                footer[3] = Utils.ToNumberString(totalValue, true);
                noTotals = false;
            }
            if (noTotals)
            {
                footer = null;
            }
            // The chart option changes only the writer call; both branches pass the same title,
            // columns, rows, footer and orientation.
            if (checkdiagram.Checked)
            {
                webBrowser1.Refresh();
                webBrowser1.DocumentText = HtmlReportWriter.ReportWithChart(title, _choosedcolumns, _dataList, footer, portrait, chartData, ValdaLor.Classes.Chart.ChartModel.Pie, 5);
            }
            else
            {
                webBrowser1.Refresh();
                webBrowser1.DocumentText = HtmlReportWriter.Report(title, _choosedcolumns, _dataList, footer, portrait, null, null);
            }
        }

        /// <summary>
        /// Chooses among four query heads by currency and _useClose, adds a shared tail, and then
        /// appends whText. Export mode replaces all of it with its own four heads and tail.
        /// Example: currency matches, _useClose 1 and export off give 545014 + 547504 + 548056 +
        /// whText.
        /// </summary>
        private string GetSelectQuery(string whText)
        {
            var sel = StringTable.GetString(542350);
            if (_useClose == 0)
            {
                sel += StringTable.GetString(544030);
            }
            else
            {
                sel += StringTable.GetString(544514);
            }
            if (CurrencyLabel.Currency == StringTable.GetString(69328))
            {
                sel = StringTable.GetString(545014);
                if (_useClose == 0)
                {
                    sel += StringTable.GetString(546968);
                }
                else
                {
                    sel += StringTable.GetString(547504);
                }
            }

            var q2 = sel + StringTable.GetString(548056);
            if (saderatChecbox.Checked)
            {
                sel = StringTable.GetString(552360);
                if (_useClose == 0)
                {
                    sel += StringTable.GetString(553914);
                }
                else
                {
                    sel += StringTable.GetString(554406);
                }
                if (CurrencyLabel.Currency == StringTable.GetString(69328))
                {
                    sel = StringTable.GetString(554914);
                    if (_useClose == 0)
                    {
                        sel += StringTable.GetString(556726);
                    }
                    else
                    {
                        sel += StringTable.GetString(557270);
                    }
                }
                q2 = sel + StringTable.GetString(557830);
            }
            q2 += whText;
            return q2;
        }

        private void ToExcel_Click(object sender, EventArgs e)
        {
            // Export writes the cached _choosedcolumns and _dataList, not the HTML, so column
            // changes made after the last report do not show in the file.
            if (webBrowser1.DocumentText == "" || _choosedcolumns.Count == 0)
            {
                MessageBoxFa.Show(StringTable.GetString(486040), StringTable.GetString(21848), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Utils.ExportExcel(saveFileDialog1.FileName, _choosedcolumns, _dataList);
        }

        /// <summary>
        /// PDF export takes the browser itself, so it reproduces the rendered page, chart included.
        /// </summary>
        private void ToPdf_Click(object sender, EventArgs e)
        {
            if (webBrowser1.DocumentText == "")
            {
                MessageBoxFa.Show(StringTable.GetString(486098), StringTable.GetString(21848), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(webBrowser1);
        }

        /// <summary>
        /// Returns the cost basis of quantity for one holding. Lots match on all three
        /// ids and are read in list order. _costMethod picks the method: 0 takes lots from the
        /// front, 1 takes an average over every matching lot, and 2 takes lots from the back. Any
        /// other value returns 0.
        /// </summary>
        private double CalculateCost(int portfolioId, int securityId, int accountId, double quantity)
        {
            double amount = 0, taken = 0;
            switch (_costMethod)
            {
                // Whole lots are taken until the next one would exceed quantity, and that last lot is
                // charged in proportion. Example: lots of 100 for 1000 and 50 for 600, with 120
                // held, give 1000 + 600 / 50 × 20 = 1240.
                case 0:
                    foreach (var item in _lots)
                    {
                        if (item.PortfolioId == portfolioId && item.SecurityId == securityId && item.AccountId == accountId)
                        {
                            if (taken + item.Quantity <= quantity)
                            {
                                taken += item.Quantity;
                                amount += item.Cost;
                            }
                            else
                            {
                                amount += item.Cost / item.Quantity * (quantity - taken);
                                break;
                            }
                            if (taken >= quantity)
                            {
                                break;
                            }
                        }
                    }
                    break;
                // Unit cost is the total cost over the total quantity of every matching lot,
                // scaled to quantity. Example: the same lots give 1600 / 150 × 120 = 1280. If no lot
                // matches, taken stays 0 and the cost is 0, as with the other two methods.
                case 1:
                    foreach (var item in _lots)
                    {
                        if (item.PortfolioId == portfolioId && item.SecurityId == securityId && item.AccountId == accountId)
                        {
                            taken += item.Quantity;
                            amount += item.Cost;
                        }
                    }
                    var average = taken != 0 ? amount / taken : 0;
                    amount = average * quantity;
                    break;
                // Same walk as case 0, but from the end of the list. Example: lots of 100 for 1000
                // and 50 for 600, with 120 held: the 50 lot gives 600, then 70 of the 100 lot
                // gives 1000 / 100 × 70 = 700, so 1300. If matching lots hold less than quantity,
                // only their cost is summed.
                case 2:
                    for (var i = _lots.Count - 1; i >= 0; i--)
                    {
                        if (_lots[i].PortfolioId == portfolioId && _lots[i].SecurityId == securityId && _lots[i].AccountId == accountId)
                        {
                            if (taken + _lots[i].Quantity <= quantity)
                            {
                                taken += _lots[i].Quantity;
                                amount += _lots[i].Cost;
                            }
                            else
                            {
                                amount += _lots[i].Cost / _lots[i].Quantity * (quantity - taken);
                                break;
                            }
                            if (taken >= quantity)
                            {
                                break;
                            }
                        }
                    }
                    break;
            }
            return amount;
        }

        /// <summary>
        /// Same three methods as CalculateCost, but lots match on portfolio and account only, so
        /// lots of different securities are pooled. Any other _costMethod returns 0.
        /// </summary>
        private double CalculateExportCost(int portfolioId, int accountId, double quantity)
        {
            double amount = 0, taken = 0;
            switch (_costMethod)
            {
                case 0:
                    // Front-first walk as in CalculateCost case 0: whole lots until the next would
                    // exceed quantity, which is then charged in proportion.
                    foreach (var item in _lots)
                    {
                        if (item.PortfolioId == portfolioId && item.AccountId == accountId)
                        {
                            if (taken + item.Quantity <= quantity)
                            {
                                taken += item.Quantity;
                                amount += item.Cost;
                            }
                            else
                            {
                                amount += item.Cost / item.Quantity * (quantity - taken);
                                break;
                            }
                            if (taken >= quantity)
                            {
                                break;
                            }
                        }
                    }
                    break;
                case 1:
                    foreach (var item in _lots)
                    {
                        if (item.PortfolioId == portfolioId && item.AccountId == accountId)
                        {
                            taken += item.Quantity;
                            amount += item.Cost;
                        }
                    }
                    // Average unit cost over the pooled lots, applied to quantity.
                    var average = taken != 0 ? amount / taken : 0;
                    amount = average * quantity;
                    break;
                case 2:
                    // Back-first walk as in CalculateCost case 2.
                    for (var i = _lots.Count - 1; i >= 0; i--)
                    {
                        if (_lots[i].PortfolioId == portfolioId && _lots[i].AccountId == accountId)
                        {
                            if (taken + _lots[i].Quantity <= quantity)
                            {
                                taken += _lots[i].Quantity;
                                amount += _lots[i].Cost;
                            }
                            else
                            {
                                amount += _lots[i].Cost / _lots[i].Quantity * (quantity - taken);
                                break;
                            }
                            if (taken >= quantity)
                            {
                                break;
                            }
                        }
                    }
                    break;
            }
            return amount;
        }

        private void pbFilter_Click(object sender, EventArgs e)
        {
            // Collapsing and hiding together toggle the left filter panel; the arrow image shows
            // the direction the next click will move.
            if (splitContainer1.Panel1Collapsed)
            {
                splitContainer1.Panel1Collapsed = false;
                splitContainer1.Panel1.Show();
                pbFilter.Image = Resources.F_right;
            }
            else
            {
                splitContainer1.Panel1Collapsed = true;
                splitContainer1.Panel1.Hide();
                pbFilter.Image = Resources.F_left;
            }
        }

        private void CurrentReport_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sets KeyPreview, so these shortcuts fire even when a child control has
            // focus. Ctrl+R shows the report, P prints, Q previews, X exports Excel and T exports
            // PDF.
            if (e.Control && e.KeyCode == Keys.R)
            {
                ShowReport();
            }

            else if (e.Control && e.KeyCode == Keys.P)
            {
                webBrowser1.ShowPrintDialog();
            }

            else if (e.Control && e.KeyCode == Keys.Q)
            {
                webBrowser1.ShowPrintPreviewDialog();
            }

            else if (e.Control && e.KeyCode == Keys.X)
            {
                ToExcel_Click(sender, e);
            }

            else if (e.Control && e.KeyCode == Keys.T)
            {
                ToPdf_Click(sender, e);
            }

        }

        private void SelectAllbut_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, true);
            }
        }

        private void NoneSelectbut_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Resets to the saved layout: check everything, then uncheck each column named in the
        /// stored hidden list. It does not look at the sort record's flag.
        /// </summary>
        private void CustomSelectbut_Click(object sender, EventArgs e)
        {
            var list = CustomShow.GetList(Text);
            for (var i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, true);
            }
            foreach (var cs1 in list)
            {
                var index = checkedListBox1.Items.IndexOf(cs1.ColumnNameFa);
                if (index >= 0)
                {
                    checkedListBox1.SetItemChecked(index, false);
                }
            }
        }

        /// <summary>
        /// Saves one sort record per form title, inserting it the first time and updating it by id
        /// afterwards. Combo text is stored unchanged, since GetOrderBy strips any marker suffix
        /// when it reads it back.
        /// </summary>
        private void CustomSortbut_Click(object sender, EventArgs e)
        {
            var cs = CustomSort.Get(Text);
            var cs1 = new CustomSort(0, Text)
            {
                Level1Name = sortcomboBox1.Text,
                Level1Asc = Level1Ascending,
                Level2Name = sortcomboBox2.Text,
                Level2Asc = Level2Ascending,
                UseCustomShow = true
            };
            if (cs == null)
            {
                cs1.ID = CustomSort.Insert(cs1);
            }
            else
            {
                cs1.ID = cs.ID;
                CustomSort.Update(cs1);
            }
            // Only unchecked columns are stored, which is why SetLayout and CustomSelectbut
            // uncheck each saved name.
            var list = new List<CustomShow>();
            for (var i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    continue;
                }
                var adder = new CustomShow
                {
                    FormName = Text,
                    ColumnNameFa = (string)checkedListBox1.Items[i]
                };
                list.Add(adder);
            }
            CustomShow.InsertGroup(Text, list);
            MessageBoxFa.Show(StringTable.GetString(486154), StringTable.GetString(21848), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Toggles through the property so the image and tooltip follow.
        /// </summary>
        private void ChangeButtonSort1_Image(object sender, EventArgs e)
        {
            Level1Ascending = Level1Ascending != true;
        }

        private void pictureButton2_Click(object sender, EventArgs e)
        {
            Level2Ascending = Level2Ascending != true;
        }

        /// <summary>
        /// Maps a sort-combo display name to field text by exact match against eight names;
        /// anything else gives an empty string, which GetOrderBy treats as no sort key.
        /// </summary>
        public string GetFiled(string name)
        {
            var res = "";
            var s = name;
            if (s == StringTable.GetString(153042))
            {
                res = StringTable.GetString(540762);
            }
            else if (s == StringTable.GetString(476144))
            {
                res = StringTable.GetString(540794);
            }
            else if (s == StringTable.GetString(11576))
            {
                res = StringTable.GetString(362010);
            }
            else if (s == StringTable.GetString(561698))
            {
                res = StringTable.GetString(540830);
            }
            else if (s == StringTable.GetString(154158))
            {
                res = StringTable.GetString(533126);
            }
            else if (s == StringTable.GetString(154182))
            {
                res = StringTable.GetString(533196);
            }
            else if (s == StringTable.GetString(540506))
            {
                res = StringTable.GetString(533256);
            }
            else if (s == StringTable.GetString(496222))
            {
                res = StringTable.GetString(540880);
            }
            return res;
        }

        /// <summary>
        /// Same eight names as GetFiled; the first four give the same text and the last four give
        /// different field text.
        /// </summary>
        public string GetFiledT(string name)
        {
            var res = "";
            var s = name;
            if (s == StringTable.GetString(153042))
            {
                res = StringTable.GetString(540762);
            }
            else if (s == StringTable.GetString(476144))
            {
                res = StringTable.GetString(540794);
            }
            else if (s == StringTable.GetString(11576))
            {
                res = StringTable.GetString(362010);
            }
            else if (s == StringTable.GetString(561698))
            {
                res = StringTable.GetString(540830);
            }
            else if (s == StringTable.GetString(154158))
            {
                res = StringTable.GetString(533646);
            }
            else if (s == StringTable.GetString(154182))
            {
                res = StringTable.GetString(533734);
            }
            else if (s == StringTable.GetString(540506))
            {
                res = StringTable.GetString(533812);
            }
            else if (s == StringTable.GetString(496222))
            {
                res = StringTable.GetString(540988);
            }
            return res;
        }

        private void pictureButton3_Click(object sender, EventArgs e)
        {
            // Shows or hides the filter toolbar; the image is asc while it is visible and desc
            // while it is hidden.
            if (pbToolStrip2.Visible)
            {
                pbToolStrip2.Visible = false;
                pictureButton3.Image = Resources.desc;
            }
            else
            {
                pbToolStrip2.Visible = true;
                pictureButton3.Image = Resources.asc;
            }
        }

        /// <summary>
        /// ToString returns Text, so combos show Text while ShowReport reads Id from the selected
        /// item.
        /// </summary>
        private struct ComboItem
        {
            public int Id;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// One row of the lot query. Quantity and Cost are lot totals, so the cost methods take
        /// Cost / Quantity as its unit cost.
        /// </summary>
        private struct TradeLot
        {
            public int PortfolioId;
            public int SecurityId;
            public int AccountId;
            public DateTime TradeDate;
            public double Quantity;
            public double Cost;
        }
    }
}
