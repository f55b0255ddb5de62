/*
 * Checks that saving a payment sends an SMS to the paid person's mobile, and sends nothing for a
 * person without one. Each test instance builds a fresh test database, initialises values and
 * starts the Python provider script with a temp file path. The script's first output line becomes
 * the port in AppSettings.SmsProvider. The test adds three persons and saves one payment to each
 * of two of them, then reads the file the provider wrote. Dispose stops the provider process.
 */
using System;
using System.Diagnostics;
using System.IO;
using AppState;
using ValdaLor.Code;
using Xunit;

namespace Portfolio.Tests
{
    // The program's SMS against the stand-in of the SMS provider (stubs/sms_provider.py) on
    // 127.0.0.1, which writes each message it gets to a file.
    public class SmsTests : IDisposable
    {
        Process provider;
        /// <summary>
        /// GetTempFileName creates the empty file now, so the final read finds a file even when no
        /// message arrives.
        /// </summary>
        string sent = Path.GetTempFileName();

        public SmsTests()
        {
            TestDatabase.Create();
            Utils.InitValues();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sms_provider.py");
            // Both paths are quoted so that spaces survive, and standard output is redirected so
            // the next line can read the provider's reply.
            provider = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + sent + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the provider prints its first line, so the URL is set before
            // any test sends a message.
            AppSettings.SmsProvider = "http://127.0.0.1:" + provider.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // Only a provider still running is killed, and the temp file stays on disk.
            if (!provider.HasExited)
                provider.Kill();
        }

        [Fact]
        public void ASavedPaymentGoesToThePersonsMobileAndNoneWithoutOne()
        {
            ValdaLor.Classes.User.CurrentUser = new ValdaLor.Classes.User(1, "admin");
            // Sending is turned on only for this test and turned off in finally, so a failing save
            // does not leave it on for other tests.
            SMS.Enable = true;
            try
            {
                using (ListWindow window = new ListWindow("PayItem"))
                {
                    Dialogs.Use<EasyBourse.Financial.PayAddForm>(() => window.Press("addButton"), pay =>
                    {
                        // One form adds all three persons: one with the flag true and no mobile,
                        // one with a mobile and one without.
                        MoneyDocumentTests.AddPerson(pay, "کارگزار", "", true);
                        MoneyDocumentTests.AddPerson(pay, "علی رضایی", "09121234567", false);
                        MoneyDocumentTests.AddPerson(pay, "رضا احمدی", "", false);
                        pay.Close();
                    });
                    // Each person gets a separate payment form, and an empty result from Save is
                    // the check that the save succeeded.
                    foreach (string person in new[] { "علی رضایی", "رضا احمدی" })
                        Dialogs.Use<EasyBourse.Financial.PayAddForm>(() => window.Press("addButton"),
                            pay => Assert.Empty(MoneyDocumentTests.Save(pay, person, "1500000", "اجاره")));
                }
            }
            finally
            {
                SMS.Enable = false;
            }
            // Exactly one line is expected (the mobile, a tab, then the text with amount and
            // reason), which proves the person without a mobile got nothing.
            Assert.Equal(new[] { "09121234567\tمبلغ 1500000 بابت اجاره به شما پرداخت شد." }, File.ReadAllLines(sent));
        }
    }
}
