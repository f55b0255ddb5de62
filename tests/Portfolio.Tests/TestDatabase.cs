using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppData;
using AppState;
using EasyBourse;
using EasyBourse.Financial;
using ValdaLor.Code;
using B24eRQWRi5B0Insq81;
using ValdaLor.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Portfolio.Tests
{
    // A new database file for each test, made by the program's own start-up steps.
    static class TestDatabase
    {
        public static string NewPath()
        {
            string path = Path.Combine(Path.GetTempPath(), "portfolio-test-" + Guid.NewGuid().ToString("N") + ".mdb");
            AppSettings.DatabasePath = path;
            return path;
        }

        // A value that the program's connection reads (or a command that it runs), its values bound
        // as parameters, leaving the connection as it was. The stand-in's command class is not
        // named here, since System.Data has one of the same name.
        public static object Value(string sql, params object[] values)
        {
            dynamic command = Activator.CreateInstance(typeof(ConnectionHolder).Assembly.GetType("System.Data.OleDb.OleDbCommand"), sql, ConnectionHolder.Connection);
            foreach (object value in values)
                command.Parameters.AddWithValue("@p", value);
            return ConnectionHolder.Run<object>(() => command.ExecuteScalar());
        }

        public static void Create()
        {
            NewPath();
            Assert.True(DatabaseSession.Open());
            Assert.True(LicenseValidator.CreateMissingTables(DatabaseSession.Connection, AppSettings.SchemaVersion));
            Assert.True(DatabaseSession.AddMissingColumns());
        }
    }

    // Runs an action while answering each message box it opens as a user would: the given button
    // is clicked (none: the box is closed), and the messages are returned.
    static class Dialogs
    {
        public static List<string> Answer(Action action, string button = null)
        {
            List<string> messages = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (MessageBoxFa box in Application.OpenForms.OfType<MessageBoxFa>().Where(f => f.Visible).ToList())
                    {
                        messages.Add(box.Controls.Find("messageLabel", true)[0].Text);
                        Button answer = box.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == button);
                        if (answer != null) answer.PerformClick(); else box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        // Runs an action that opens a dialog of type T, and uses the dialog once it shows.
        public static void Use<T>(Action action, Action<T> use) where T : Form
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form == null) return;
                    timer.Stop();
                    use(form);
                };
                timer.Start();
                action();
            }
        }

        public static Control Find(Control form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string name)
        {
            ((Button)Find(form, name)).PerformClick();
        }
    }

    // The main window with its list of Received or Pay documents (FinancialListForm) opened from
    // its menu. The list's query is built from hidden strings: it fails each time the list is
    // activated (Windows Forms hands the error to ThreadException; kept in Errors while this is
    // open) and each time a saved dialog reloads the list (Press takes that error).
    sealed class ListWindow : IDisposable
    {
        public readonly List<Exception> Errors = new List<Exception>();
        readonly FinancialListForm list;
        readonly MainForm main = new MainForm();

        public ListWindow(string item)
        {
            Application.ThreadException += this.Keep;
            this.main.Show();
            ((MenuStrip)Dialogs.Find(this.main, "mainMenu")).Items[item].PerformClick();
            this.list = (FinancialListForm)this.main.MdiChildren.Single();
            Application.DoEvents();
        }

        void Keep(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            this.Errors.Add(e.Exception);
        }

        T Field<T>(string name)
        {
            return (T)typeof(FinancialListForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.list);
        }

        // Puts one row into the list as its hidden query would give it (Tag: the document's ID)
        // and selects it.
        public void Select(int id)
        {
            ListView view = this.Field<ListView>("listView");
            view.Items.Clear();
            view.Items.Add(new ListViewItem(Enumerable.Repeat("", view.Columns.Count).ToArray()) { Tag = id }).Selected = true;
        }

        // Presses a button of the list's toolbar, as a user does.
        public void Press(string button)
        {
            try
            {
                this.Field<ToolStripButton>(button).PerformClick();
            }
            catch (Exception error) when (Reloads(error))
            {
                // The list reloads after a saved dialog.
            }
        }

        // Whether an error is the list's (re)load failing on its hidden query.
        public static bool Reloads(Exception error)
        {
            return error.StackTrace.Contains("FinancialListForm.RetrieveData");
        }

        public void Dispose()
        {
            this.main.Dispose();
            Application.ThreadException -= this.Keep;
        }
    }
}
