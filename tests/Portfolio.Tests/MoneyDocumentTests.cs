using System;
using System.Linq;
using System.Windows.Forms;
using AppData;
using EasyBourse.Financial;
using EasyBourse.Framework;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace Portfolio.Tests
{
    // The Pay and Received documents, opened as the lists' add and edit buttons open them.
    public class MoneyDocumentTests
    {
        public MoneyDocumentTests()
        {
            TestDatabase.Create();
            User.CurrentUser = new User(1, "admin");
            Utils.InitValues();
        }

        internal static void AddPerson(Form owner, string name, string mobile, bool account)
        {
            Dialogs.Use<PersonAddForm>(() => Dialogs.Click(owner, "buttonAddPerson"), person =>
            {
                Dialogs.Find(person, "nameTextBox").Text = name;
                Dialogs.Find(person, "mobile1TextBox").Text = mobile;
                ((CheckBox)Dialogs.Find(person, "accountCheckBox")).Checked = account;
                Dialogs.Click(person, "okButton");
            });
        }

        // Fills a document dialog (PayAddForm or ReceiveAddForm) and presses OK; the messages it
        // shows are returned.
        internal static string[] Save(Form form, string person, string amount, string description)
        {
            ComboBox people = (ComboBox)Dialogs.Find(form, "comboPerson");
            people.SelectedIndex = people.FindStringExact(person);
            Dialogs.Find(form, "textAmount").Text = amount;
            Dialogs.Find(form, "textDescription").Text = description;
            Dialogs.Find(form, "textVoucherNumber").Text = "V-" + amount;
            return Dialogs.Answer(((Button)form.AcceptButton).PerformClick).ToArray();
        }

        [Fact]
        public void TheMainWindowsListsOfReceivedAndPayMeetTheirHiddenQuery()
        {
            Exception error = null;
            System.Threading.ThreadExceptionEventHandler handler = (sender, e) => error = e.Exception;
            Application.ThreadException += handler;
            try
            {
                foreach (string name in new[] { "ReceiveItem", "PayItem" })
                    using (EasyBourse.MainForm main = new EasyBourse.MainForm())
                    {
                        main.Show();
                        error = null;
                        ((MenuStrip)Dialogs.Find(main, "mainMenu")).Items[name].PerformClick();
                        Assert.IsType<FinancialListForm>(main.MdiChildren.Single());
                        Application.DoEvents();
                        // The list's query is built from hidden strings.
                        Assert.NotNull(error);
                    }
            }
            finally
            {
                Application.ThreadException -= handler;
            }
        }

        [Fact]
        public void PayDocumentsAreAddedEditedAndRefusedWithoutAmountOrPerson()
        {
            Dialogs.Use<PayAddForm>(() => new PayAddForm(0).ShowDialog(), pay =>
            {
                AddPerson(pay, "Broker", "", true);
                pay.Close();
            });
            for (int i = 1; i <= 3; i++)
                Dialogs.Use<PayAddForm>(() => new PayAddForm(0).ShowDialog(), pay =>
                {
                    if (i == 1)
                        AddPerson(pay, "Sara", "0912", false);
                    Assert.Empty(Save(pay, "Sara", (i * 1000).ToString(), "payment " + i));
                    Assert.Equal(DialogResult.OK, pay.DialogResult);
                });
            Assert.Equal(3, TestDatabase.Value("SELECT COUNT(*) FROM BS_Transaction WHERE Person = 'Sara' AND AccountName = 'Broker' AND Kind = 2"));
            Assert.Equal(2000.0, TestDatabase.Value("SELECT Amount FROM BS_Transaction WHERE Description = 'payment 2'"));
            Assert.Equal("V-3000", TestDatabase.Value("SELECT VoucherNumber FROM BS_Transaction WHERE [ID] = 3"));

            Dialogs.Use<PayAddForm>(() => new PayAddForm(2).ShowDialog(), pay =>
            {
                Assert.Equal("Sara", Dialogs.Find(pay, "comboPerson").Text);
                Assert.Equal("Broker", Dialogs.Find(pay, "comboAccount").Text);
                Assert.Equal("2000", Dialogs.Find(pay, "textAmount").Text);
                Assert.Empty(Save(pay, "Sara", "2500", "payment 2 edited"));
            });
            Assert.Equal(2500.0, TestDatabase.Value("SELECT Amount FROM BS_Transaction WHERE [ID] = 2"));
            Assert.Equal(3, TestDatabase.Value("SELECT COUNT(*) FROM BS_Transaction"));

            Dialogs.Use<PayAddForm>(() => new PayAddForm(0).ShowDialog(), pay =>
            {
                Assert.Single(Save(pay, "Sara", "", "no amount"));
                Assert.Single(Save(pay, "", "100", "no person"));
                Assert.NotEqual(DialogResult.OK, pay.DialogResult);
                pay.Close();
            });
            Assert.Equal(3, TestDatabase.Value("SELECT COUNT(*) FROM BS_Transaction"));
        }

        [Fact]
        public void ReceivedDocumentsAreAddedEditedAndRefusedWithoutAmountOrPerson()
        {
            for (int i = 1; i <= 2; i++)
                Dialogs.Use<ReceiveAddForm>(() => new ReceiveAddForm(0).ShowDialog(), receive =>
                {
                    if (i == 1)
                        AddPerson(receive, "Omid", "", false);
                    Assert.Empty(Save(receive, "Omid", (i * 700).ToString(), "receipt " + i));
                });
            Assert.Equal(1400.0, TestDatabase.Value("SELECT Amount FROM BS_Receive WHERE Description = 'receipt 2' AND Person = 'Omid' AND AccountName = 'سرمایه'"));

            Dialogs.Use<ReceiveAddForm>(() => new ReceiveAddForm(1).ShowDialog(), receive =>
            {
                Assert.Equal("700", Dialogs.Find(receive, "textAmount").Text);
                Assert.Empty(Save(receive, "Omid", "750", "receipt 1 edited"));
            });
            Assert.Equal(750.0, TestDatabase.Value("SELECT Amount FROM BS_Receive WHERE [ID] = 1"));

            Dialogs.Use<ReceiveAddForm>(() => new ReceiveAddForm(0).ShowDialog(), receive =>
            {
                Assert.Single(Save(receive, "Omid", "", "no amount"));
                Assert.Single(Save(receive, "", "100", "no person"));
                receive.Close();
            });
            Assert.Equal(2, TestDatabase.Value("SELECT COUNT(*) FROM BS_Receive"));
        }
    }
}
