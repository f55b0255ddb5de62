using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppData;
using EasyBourse.Tools;
using mjH52CCyco8CBNqlGi;
using ValdaLor.Code;
using Xunit;

namespace Portfolio.Tests
{
    // The program's SMS against the stand-in of the SMS provider (stubs/sms_provider.py) on
    // 127.0.0.1, which writes each message it gets to a file.
    public class SmsTests : IDisposable
    {
        // The field names that PayAddForm gives for a payment.
        static readonly string[] Fields = { "AccountName", "AccountID", "AccountKind", "RegDate", "Amount", "Description", "Person", "VoucherNumber", "NameFamily" };
        Process provider;
        string sent = Path.GetTempFileName();

        public SmsTests()
        {
            TestDatabase.Create();
            Utils.InitValues();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sms_provider.py");
            provider = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + sent + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            AppSettings.SmsProvider = "http://127.0.0.1:" + provider.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            if (!provider.HasExited)
                provider.Kill();
        }

        [Fact]
        public void ASavedPaymentGoesToThePersonsMobileAndNoneWithoutOne()
        {
            ValdaLor.Classes.User.CurrentUser = new ValdaLor.Classes.User(1, "admin");
            SMS.Enable = true;
            try
            {
                using (ListWindow window = new ListWindow("PayItem"))
                {
                    Dialogs.Use<EasyBourse.Financial.PayAddForm>(() => window.Press("addButton"), pay =>
                    {
                        MoneyDocumentTests.AddPerson(pay, "کارگزار", "", true);
                        MoneyDocumentTests.AddPerson(pay, "علی رضایی", "09121234567", false);
                        MoneyDocumentTests.AddPerson(pay, "رضا احمدی", "", false);
                        pay.Close();
                    });
                    foreach (string person in new[] { "علی رضایی", "رضا احمدی" })
                        Dialogs.Use<EasyBourse.Financial.PayAddForm>(() => window.Press("addButton"),
                            pay => Assert.Empty(MoneyDocumentTests.Save(pay, person, "1500000", "اجاره")));
                }
            }
            finally
            {
                SMS.Enable = false;
            }
            Assert.Equal(new[] { "09121234567\tمبلغ 1500000 بابت اجاره به شما پرداخت شد." }, File.ReadAllLines(sent));
        }

        [Fact]
        public void TheSendingDialogSendsTheMessagesThatHaveANumber()
        {
            List<SMSMessage> messages = new List<SMSMessage> {
                new SMSMessage("علی رضایی", "09121234567", "پیام یکم"),
                new SMSMessage("رضا احمدی", "", ""),
                new SMSMessage("سارا کریمی", "09351234567", "پیام دوم") };
            string[] statuses = null;
            Dialogs.Use<SMSSendingForm>(() => new SMSSendingForm(messages).ShowDialog(), form =>
            {
                Dialogs.Click(form, "sendButton");
                statuses = ((ListView)Dialogs.Find(form, "listView")).Items.Cast<ListViewItem>().Select(item => item.SubItems[3].Text).ToArray();
                Dialogs.Click(form, "closeButton");
            });
            Assert.Equal(new[] { "OK", "شماره همراه ندارد", "OK" }, statuses);
            Assert.Equal(new[] { "09121234567\tپیام یکم", "09351234567\tپیام دوم" }, File.ReadAllLines(sent));
        }
    }
}
