/*
 * Drives the Pay and Received document dialogs through the list windows' buttons and checks the
 * rows written to BS_Transaction and BS_Receive. AddPerson creates a person from inside an open
 * document dialog. Save fills a document's person, amount, description and voucher number, then
 * presses the accept button. Each document test adds documents, edits one through a selected list
 * row, then tries saves with no amount or no person and checks the row count is unchanged. The
 * first test only checks that opening each list window records ListWindow.Reloads among its
 * errors.
 */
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
        /// <summary>
        /// Every test starts from a fresh database with user 1 signed in, so the row and person IDs
        /// in the assertions start at 1.
        /// </summary>
        public MoneyDocumentTests()
        {
            TestDatabase.Create();
            User.CurrentUser = new User(1, "admin");
            Utils.InitValues();
        }

        /// <summary>
        /// owner must be a dialog with a buttonAddPerson button. account sets accountCheckBox; the
        /// Pay test creates Broker and Fund this way and later finds Broker as a payment's account.
        /// </summary>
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
            // FindStringExact gives -1 for a name not in the list, including an empty one, and -1
            // clears the selection. That is how the no-person case is made.
            people.SelectedIndex = people.FindStringExact(person);
            Dialogs.Find(form, "textAmount").Text = amount;
            Dialogs.Find(form, "textDescription").Text = description;
            // The voucher number is built from the amount (3000 gives V-3000), so a row can be
            // matched to the save that wrote it.
            Dialogs.Find(form, "textVoucherNumber").Text = "V-" + amount;
            return Dialogs.Answer(((Button)form.AcceptButton).PerformClick).ToArray();
        }

        [Fact]
        public void TheMainWindowsListsOfReceivedAndPayMeetTheirHiddenQuery()
        {
            // Each window is disposed before the next one opens.
            foreach (string name in new[] { "ReceiveItem", "PayItem" })
                using (ListWindow window = new ListWindow(name))
                    Assert.Contains(window.Errors, ListWindow.Reloads);
        }

        [Fact]
        public void PayDocumentsAreAddedEditedAndRefusedWithoutAmountOrPerson()
        {
            using (ListWindow window = new ListWindow("PayItem"))
            {
                // This first dialog only creates the two account people and is closed without
                // saving, so Broker becomes person 1 and Fund person 2.
                Dialogs.Use<PayAddForm>(() => window.Press("addButton"), pay =>
                {
                    AddPerson(pay, "Broker", "", true);
                    AddPerson(pay, "Fund", "", true);
                    pay.Close();
                });
                // Sara is added during the first save only, which makes her person 3. The three
                // saves write 1000, 2000 and 3000, and each must show no message and end with an
                // OK result.
                for (int i = 1; i <= 3; i++)
                    Dialogs.Use<PayAddForm>(() => window.Press("addButton"), pay =>
                    {
                        if (i == 1)
                            AddPerson(pay, "Sara", "0912", false);
                        Assert.Empty(Save(pay, "Sara", (i * 1000).ToString(), "payment " + i));
                        Assert.Equal(DialogResult.OK, pay.DialogResult);
                    });
                // Save never picks an account, yet all three rows must carry Broker and Kind 2.
                Assert.Equal(3, TestDatabase.Value("SELECT COUNT(*) FROM BS_Transaction WHERE Person = @Person AND AccountName = @AccountName AND Kind = @Kind", "Sara", "Broker", 2));
                Assert.Equal(2000.0, TestDatabase.Value("SELECT Amount FROM BS_Transaction WHERE Description = @Description", "payment 2"));
                // ID 3 is the third save, so its voucher number comes from 3000.
                Assert.Equal("V-3000", TestDatabase.Value("SELECT VoucherNumber FROM BS_Transaction WHERE [ID] = @ID", 3));

                // No receipt is in the database: the edit opens the payment alone, with its person
                // and account, whose IDs (Sara 3, Broker 1) are not its own.
                window.Select(2);
                // Row 2 is the 2000 payment. The count of 3 afterwards shows that the edit rewrote
                // row 2 instead of adding a row.
                Dialogs.Use<PayAddForm>(() => window.Press("editButton"), pay =>
                {
                    Assert.Equal("Sara", Dialogs.Find(pay, "comboPerson").Text);
                    Assert.Equal("Broker", Dialogs.Find(pay, "comboAccount").Text);
                    Assert.Equal("2000", Dialogs.Find(pay, "textAmount").Text);
                    Assert.Empty(Save(pay, "Sara", "2500", "payment 2 edited"));
                });
                Assert.Equal(2500.0, TestDatabase.Value("SELECT Amount FROM BS_Transaction WHERE [ID] = @ID", 2));
                Assert.Equal(3, TestDatabase.Value("SELECT COUNT(*) FROM BS_Transaction"));

                Dialogs.Use<PayAddForm>(() => window.Press("addButton"), pay =>
                {
                    // Each refused save returns exactly one message and leaves DialogResult short
                    // of OK, so the dialog has to be closed here.
                    Assert.Single(Save(pay, "Sara", "", "no amount"));
                    Assert.Single(Save(pay, "", "100", "no person"));
                    Assert.NotEqual(DialogResult.OK, pay.DialogResult);
                    pay.Close();
                });
                Assert.Equal(3, TestDatabase.Value("SELECT COUNT(*) FROM BS_Transaction"));
            }
        }

        [Fact]
        public void ReceivedDocumentsAreAddedEditedAndRefusedWithoutAmountOrPerson()
        {
            using (ListWindow window = new ListWindow("ReceiveItem"))
            {
                // Omid is added during the first of two saves, which write 700 and 1400.
                for (int i = 1; i <= 2; i++)
                    Dialogs.Use<ReceiveAddForm>(() => window.Press("addButton"), receive =>
                    {
                        if (i == 1)
                            AddPerson(receive, "Omid", "", false);
                        Assert.Empty(Save(receive, "Omid", (i * 700).ToString(), "receipt " + i));
                    });
                // Received rows must carry the account name سرمایه, although Save chooses no
                // account.
                Assert.Equal(1400.0, TestDatabase.Value("SELECT Amount FROM BS_Receive WHERE Description = @Description AND Person = @Person AND AccountName = @AccountName", "receipt 2", "Omid", "سرمایه"));

                // Row 1 is the 700 receipt. The final count of 2 shows that neither the edit to
                // 750 nor the refused saves added a row.
                window.Select(1);
                Dialogs.Use<ReceiveAddForm>(() => window.Press("editButton"), receive =>
                {
                    Assert.Equal("700", Dialogs.Find(receive, "textAmount").Text);
                    Assert.Empty(Save(receive, "Omid", "750", "receipt 1 edited"));
                });
                Assert.Equal(750.0, TestDatabase.Value("SELECT Amount FROM BS_Receive WHERE [ID] = @ID", 1));

                Dialogs.Use<ReceiveAddForm>(() => window.Press("addButton"), receive =>
                {
                    Assert.Single(Save(receive, "Omid", "", "no amount"));
                    Assert.Single(Save(receive, "", "100", "no person"));
                    receive.Close();
                });
                Assert.Equal(2, TestDatabase.Value("SELECT COUNT(*) FROM BS_Receive"));
            }
        }
    }
}
