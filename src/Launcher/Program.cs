/*
 * Starts the Windows Forms application. The static constructor sets the working directory and
 * builds the shared license validator. Main then sets the thread culture's number format and takes
 * a per-database mutex so only one instance runs. It goes through a chain of checks: the update
 * argument, opening the database, the validator, version support, the schema upgrade and the
 * login. A failed check ends startup. Only when every step passes does Main create MainForm, store
 * it in MainWindow and run the message loop.
 */
using System.ComponentModel.Design;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Globalization;
using EasyBourse;
using ValdaLor.Code;
namespace Launcher {
    static class Program {
        
        /// <summary>
        /// Built once in the static constructor from a settings value; Main uses it to check a
        /// value from the open database session before any schema work.
        /// </summary>
        public static B24eRQWRi5B0Insq81.LicenseValidator  Validator;
        public static MainForm MainWindow;
        
        /// <summary>
        /// Runs before Main, so the working directory is set before the validator is built from
        /// settings; Main repeats the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] static Program() {
            App.Startup.EnvironmentSetup.SetCurrentDirectory();
            Validator = new B24eRQWRi5B0Insq81.LicenseValidator(AppState.AppSettings.SbQIOHUtiu());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)] [STAThread] static void Main(string[] args) {
            App.Startup.EnvironmentSetup.SetCurrentDirectory();
            
            // Set Format for Read-->Float-->string
            CultureInfo objCultInfo = new CultureInfo(StringResources.LocalizedStrings.GetString(433818));
            // The same decimal and group separators are used for currency, plain numbers and
            // percentages, all grouped in threes.
            NumberFormatInfo numInfo;
            numInfo = new NumberFormatInfo();
            numInfo.CurrencyDecimalSeparator = StringResources.LocalizedStrings.GetString(67146);
            numInfo.CurrencyGroupSeparator = StringResources.LocalizedStrings.GetString(67152);
            numInfo.CurrencyGroupSizes = new Int32[] { 3 };
            numInfo.NumberDecimalSeparator = StringResources.LocalizedStrings.GetString(67146);
            numInfo.NumberGroupSeparator = StringResources.LocalizedStrings.GetString(67152);
            numInfo.NumberGroupSizes    = new Int32[] { 3 };
            // Pattern 1 puts a leading minus with no space, so -1234.5 prints as a minus, 1, the
            // group separator, 234, the decimal separator and 5.
            numInfo.NumberNegativePattern = 1;
            numInfo.PercentDecimalSeparator = StringResources.LocalizedStrings.GetString(67146);
            numInfo.PercentGroupSeparator = StringResources.LocalizedStrings.GetString(67152);
            numInfo.PercentGroupSizes = new Int32[] { 3 };      
            objCultInfo.NumberFormat = numInfo;
            // Both formatting and UI culture are replaced on the current thread only.
            Thread.CurrentThread.CurrentCulture = objCultInfo;
            Thread.CurrentThread.CurrentUICulture = objCultInfo;
            // Set Format for Read-->Float-->string
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
			// Called after the thread culture is set.
			Bootstrap.Bootstrapper.ShareCulture();

			// The mutex name joins a fixed prefix with the database path, with its backslashes
			// turned into underscores because a backslash in a mutex name is read as a namespace
			// separator. C:\Data\b.mdb becomes C:_Data_b.mdb, so the lock is per database file.
			using (Mutex objMutex = new Mutex(false, StringResources.LocalizedStrings.GetString(433832) + AppState.AppSettings.DatabasePath.Replace('\\', '_')))
			{

                // Evite l'exécution de plusieurs instances de l'application
                try { if (objMutex.WaitOne(0, false) == false) return; }
                catch {return;}
                // A true result ends startup before fonts are loaded or the database is opened.
                if (CheckIfUpdateBDD(args) == true) return;
                Utils.InitSoftwareFonts();
                // Try about DB and open it
                if (AppData.DatabaseSession.Open() == false) return;

                // The backup runs after the database opens and before the validator and schema
                // checks.
                App.Startup.StartupTasks.BackUpDatabase();
                
                
                // Check If Admin
                if (Validator.okvGoEsGao(
                   AppData.DatabaseSession.bZF5pjjkoH
                   ) == false) return;
                if (!AppData.DatabaseSession.IsVersionSupported())
                {
                    AppData.DatabaseSession.Close();
                    return;
                }

                // Add tables that not exist
                if (
                  AppData.DatabaseSession.SchemaIsOlder == true)
                {
                    if (
                       B24eRQWRi5B0Insq81.LicenseValidator.CreateMissingTables(AppData.DatabaseSession.Connection, AppState.AppSettings.SchemaVersion) == false)
                    {
                        AppData.DatabaseSession.Close();
                        return;
                    }

                    // Add columns that not exists
                    if (AppData.DatabaseSession.AddMissingColumns() == false)
                    {
                        AppData.DatabaseSession.Close();
                        return;
                    }
                }

                // Only an OK result from the login dialog leads on. Any other result ends Main,
                // and the mutex is disposed.
                LoginForm objLoginForm = new LoginForm();
                DialogResult objDialogResult = objLoginForm.ShowDialog();
                // Need to Init values in all form

                if (objDialogResult == DialogResult.OK)
                {
                    Utils.InitValues();
                    MainWindow = new MainForm();
                    // Application.Run blocks until the main window closes, so the mutex stays held
                    // for the whole session.
                    Application.Run(MainWindow);
                }
            }           
            
            
            
        }


		/// <summary>
		/// Returns false, letting startup continue, when args is null or empty. With any argument
		/// it returns true, which stops Main. The exception is when the trimmed, lower-cased first
		/// argument matches the expected keyword, the query finds at least one row and the user
		/// answers Yes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool CheckIfUpdateBDD(string [] args)
		{
            // This part is for update new DB structure
            if (args != null)
            {
                if (args.Length > 0)
                {
                    if (args[0].Trim().ToLower() == StringResources.LocalizedStrings.GetString(433850))
                    {
                        // Opens the shared connection, runs the query and treats any returned row
                        // as admin rights; the reader is closed before the connection.
                        Utils.OpenConnection();
                        bool bIsAdmin = false;
                        string strSQL = StringResources.LocalizedStrings.GetString(433870);
                        OleDbCommand objCommande = new OleDbCommand(strSQL,AppData.DatabaseSession.Connection);
                        OleDbDataReader objReader = objCommande.ExecuteReader();
                        if (objReader.HasRows)
                        {
                            bIsAdmin = true;
                        }
                        objReader.Close();
                        AppData.DatabaseSession.Connection.Close();


                        // When the query returned no rows, no prompt is shown and the method ends
                        // with true.
                        if (bIsAdmin == true)
                        {
                            String sResults = StringResources.LocalizedStrings.GetString(434148);
                            if (ValdaLor.Controls.MessageBoxFa.Show(
                               sResults,
                               AppState.AppSettings.Title,
                               ValdaLor.Controls.MessageBoxFaButtons.YesNo,
                               ValdaLor.Controls.MessageBoxFaIcon.Question
                               ) == ValdaLor.Controls.MBFDialogResult.Yes)
                            {
                               // Yes lets Main go on with normal startup; No falls through to
                               // return true.
                               return false;
                            }
                        }
                    }
                    return true;
                }
            }


            return false;
		}
	}
}
