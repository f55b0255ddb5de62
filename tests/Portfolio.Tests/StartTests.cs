/*
 * Walks through the startup stages against a test database, with one test per stage. The stages
 * are creating the schema on a new file, refusing bad licences, logging in through LoginForm, and
 * initialising values before the main window opens. The tests share DatabaseSession's static
 * connection and state. Dialogs.Answer wraps each action, and the count of what it returns shows
 * whether a refusal or a success raised a dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AppData;
using AppState;
using B24eRQWRi5B0Insq81;
using EasyBourse;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace Portfolio.Tests
{
    // The steps Launcher.Program.Main takes behind its culture, in its order.
    public class StartTests
    {
        [Fact]
        public void AnEmptyDatabaseFileGetsItsTables()
        {
            // The file is checked right after the first Open, which must create it at the path
            // NewPath returns.
            string path = TestDatabase.NewPath();
            Assert.True(DatabaseSession.Open());
            Assert.True(File.Exists(path));
            // SchemaIsOlder being true is the condition under which the table and column steps
            // run. It is false after Close and a second Open, which shows the new version was
            // stored.
            Assert.True(DatabaseSession.SchemaIsOlder);
            Assert.True(LicenseValidator.CreateMissingTables(DatabaseSession.Connection, AppSettings.SchemaVersion));
            Assert.True(DatabaseSession.AddMissingColumns());
            // Creating the tables seeds exactly one user, and the login test logs in as that user.
            Assert.Equal(1, ConnectionHolder.ExecuteScalar("SELECT COUNT(*) FROM Users"));
            DatabaseSession.Close();

            Assert.True(DatabaseSession.Open());
            Assert.False(DatabaseSession.SchemaIsOlder);
        }

        [Fact]
        public void TheLicenceCheckRefusesWithItsMessage()
        {
            TestDatabase.Create();
            Assert.True(DatabaseSession.Open());
            // On a fresh database this value is empty, and it is passed straight to the check.
            Assert.Equal("", DatabaseSession.bZF5pjjkoH);
            Assert.Single(Dialogs.Answer(() => Assert.False(Launcher.Program.Validator.okvGoEsGao(DatabaseSession.bZF5pjjkoH))));
            // A licence of the right form that the program's key did not sign.
            string forged = Convert.ToBase64String(new byte[256]);
            // Each of the three bad inputs must return false and raise exactly one dialog.
            Assert.Single(Dialogs.Answer(() => Assert.False(Launcher.Program.Validator.okvGoEsGao(forged))));
            Assert.Single(Dialogs.Answer(() => Assert.False(Launcher.Program.Validator.okvGoEsGao("not a licence"))));
        }

        [Fact]
        public void LoginAcceptsTheSeededUserAndRefusesAWrongPassword()
        {
            TestDatabase.Create();
            using (LoginForm login = new LoginForm())
            {
                login.Show();
                login.Controls.Find("userNameTextBox", true)[0].Text = "admin";
                login.Controls.Find("passwordTextBox", true)[0].Text = "wrong";
                Button ok = (Button)login.Controls.Find("okButton", true)[0];
                // A wrong password raises one dialog and leaves DialogResult not OK, so the same
                // form can be retried below.
                Assert.Single(Dialogs.Answer(ok.PerformClick));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);

                login.Controls.Find("passwordTextBox", true)[0].Text = "admin";
                // The right password raises no dialog, sets OK and fills User.CurrentUser.
                Assert.Empty(Dialogs.Answer(ok.PerformClick));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("admin", User.CurrentUser.UserName);
            }
        }

        [Fact]
        public void InitValuesRunsAndTheMainWindowOpens()
        {
            TestDatabase.Create();
            // InitValues must run before MainForm is built, and the CurrentSoftware assertion
            // confirms that it ran.
            Utils.InitValues();
            Assert.Equal(Constants.Softwares.Bourse, AppState.AppContext.CurrentSoftware);
            using (MainForm main = new MainForm())
            {
                main.Show();
                // DoEvents processes the messages queued by Show before visibility is checked.
                Application.DoEvents();
                Assert.True(main.Visible);
                Assert.True(main.IsMdiContainer);
            }
        }
    }
}
