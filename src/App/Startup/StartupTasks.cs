using System.IO;
using AppData;
using AppState;

namespace App.Startup
{
    /// <summary>
    /// Housekeeping once the database is open: before the schema steps change an older database, a
    /// copy of it is kept beside it (.bak).
    /// </summary>
    internal static class StartupTasks
    {
        public static void BackUpDatabase()
        {
            FileInfo database = new FileInfo(AppSettings.DatabasePath);
            if (DatabaseSession.SchemaIsOlder && database.Exists && database.Length > 0)
                database.CopyTo(database.FullName + ".bak", true);
        }
    }
}
