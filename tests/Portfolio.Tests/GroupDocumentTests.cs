/*
 * Exercises the group receipt dialog reached from the Received list. The constructor builds a
 * fresh test database, signs in user 1 and adds three people through the person dialog; only the
 * one named Bank gets 1 as the dialog's second argument. Receive then opens the group dialog from
 * the list window, checks people by position, types an amount, fixes the date and presses the
 * accept button, returning every message shown. The tests read fs_Orders back for one row per
 * checked person, the receipt numbering, the SMS list and the refusals, and one test only watches
 * the amount-in-words label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppData;
using EasyBourse.Financial;
using EasyBourse.Framework;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Xunit;

namespace Portfolio.Tests
{
    // The group receipt, opened as the Received list's group button opens it.
    public class GroupDocumentTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own window over its
        /// own fresh database, and Dispose releases it.
        /// </summary>
        ListWindow window;

        public GroupDocumentTests()
        {
            TestDatabase.Create();
            User.CurrentUser = new User(1, "admin");
            Utils.InitValues();
            // The order fixes the positions Receive checks: 0 is Ali and 1 is Reza. Bank is added
            // last, and the first test expects it in fs_Functions and as the fs_WhoID of Ali's
            // row.
            foreach (string name in new[] { "Ali", "Reza", "Bank" })
                Dialogs.Use<PersonAddForm>(() => new PersonAddForm(0, name == "Bank" ? 1 : 0).ShowDialog(), person =>
                {
                    Dialogs.Find(person, "nameTextBox").Text = name;
                    Dialogs.Click(person, "okButton");
                });
            window = new ListWindow("ReceiveItem");
        }

        public void Dispose()
        {
            window.Dispose();
        }

        string[] Receive(string amount, params int[] people)
        {
            // Stays null if the dialog never opens, since it is only set inside the callback.
            string[] messages = null;
            Dialogs.Use<ReceiveAddGroupForm>(() => window.Press("groupAddButton"), form =>
            {
                EasyListCheckedBox list = (EasyListCheckedBox)Dialogs.Find(form, "checkedListBox1");
                foreach (int person in people)
                    list.CheckedList.SetItemChecked(person, true);
                Dialogs.Find(form, "numericTextBoxAmount").Text = amount;
                ((ValdaLor.EasyDateTime)Dialogs.Find(form, "dateCalendar")).Value = new DateTime(2024, 5, 1);
                messages = Dialogs.Answer(((Button)form.AcceptButton).PerformClick).ToArray();
                // A refused save leaves the dialog open, so it is closed here and each call ends
                // with no dialog left over.
                if (form.Visible)
                    form.Close();
            });
            return messages;
        }

        [Fact]
        public void AGroupReceiptMakesOneDocumentForEachCheckedPerson()
        {
            // Checking positions 0 and 1 with 5000 must show no message and write two rows with
            // fs_who 1 and the fixed date.
            Assert.Empty(Receive("5000", 0, 1));
            Assert.Equal(2, TestDatabase.Value("SELECT COUNT(*) FROM fs_Orders WHERE fs_amnt = @Amount AND fs_who = @Who AND fs_FactorDate = @FactorDate", 5000, 1, new DateTime(2024, 5, 1)));
            Assert.Equal("Bank", TestDatabase.Value("SELECT fs_Functions FROM fs_Orders WHERE fs_fullname = @Name", "Reza"));
            Assert.Equal(TestDatabase.Value("SELECT [ID] FROM Person WHERE NameFamily = @Name", "Bank"), TestDatabase.Value("SELECT fs_WhoID FROM fs_Orders WHERE fs_fullname = @Name", "Ali"));
            // Receipt numbers run on from the last one.
            Assert.Empty(Receive("700", 1));
            // The first two receipts took numbers 1 and 2, so the single 700 receipt must be
            // number 3.
            Assert.Equal(3, TestDatabase.Value("SELECT fs_FactorNo FROM fs_Orders WHERE fs_amnt = @Amount", 700));
        }

        [Fact]
        public void TheSmsOfAGroupReceiptListsThePeopleJustSaved()
        {
            // Nobody has a mobile: a message's text would be filled from a hidden column name.
            Assert.Empty(Receive("5000", 0));
            List<string> names = new List<string>();
            // SMS sending is switched on only for this block, and the finally switches it back off
            // even when the dialog code throws.
            SMS.Enable = true;
            try
            {
                // The group save is expected to open the SMS form. Its list view must name Ali
                // only once, although he also has the earlier 5000 receipt.
                Dialogs.Use<EasyBourse.Tools.SMSSendingForm>(() => Receive("700", 0, 1), sms =>
                {
                    foreach (ListViewItem item in ((ListView)Dialogs.Find(sms, "listView")).Items)
                        names.Add(item.Text);
                    sms.Close();
                });
            }
            finally
            {
                SMS.Enable = false;
            }
            Assert.Equal(new[] { "Ali", "Reza" }, names);
        }

        [Fact]
        public void AGroupReceiptWithNobodyCheckedOrNoAmountIsRefused()
        {
            // Nobody checked, or an empty amount, each gives exactly one message, and the count
            // below shows neither wrote a row.
            Assert.Single(Receive("5000"));
            Assert.Single(Receive("", 0));
            Assert.Equal(0, TestDatabase.Value("SELECT COUNT(*) FROM fs_Orders"));
        }

        [Fact]
        public void TheAmountTypedIsShownInWords()
        {
            List<string> words = new List<string>();
            Dialogs.Use<ReceiveAddGroupForm>(() => window.Press("groupAddButton"), form =>
            {
                // The amount is typed in rials and shown in words as toman, one tenth of it.
                foreach (string amount in new[] { "0", "150", "300000", "30000150", "25001200" })
                {
                    // Each value replaces the last one, and the label is read right away, so it
                    // must update on every text change. For example, 30000150 rials gives 3000015
                    // toman in words.
                    Dialogs.Find(form, "numericTextBoxAmount").Text = amount;
                    words.Add(Dialogs.Find(form, "labelword").Text);
                }
                form.Close();
            });
            Assert.Equal(new[] { "صفر تومان", "پانزده تومان", "سی هزار تومان", "سه میلیون و پانزده تومان", "دو میلیون و پانصد هزار و صد و بیست تومان" }, words);
        }
    }
}
