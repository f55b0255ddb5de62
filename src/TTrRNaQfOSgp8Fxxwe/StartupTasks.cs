using System.IO;
using mjH52CCyco8CBNqlGi;
using AWLdTHKOwg3g7rbmKq;

namespace TTrRNaQfOSgp8Fxxwe
{
    /// <summary>
    /// Housekeeping once the database is open: before the schema steps change an older database, a
    /// copy of it is kept beside it (.bak).
    /// </summary>
    internal static class StartupTasks
    {
        public static void su1jOBhMPw()
        {
            FileInfo database = new FileInfo(AppSettings.AsqIzBDWIs);
            if (DatabaseSession.giv5hC5hqJ && database.Exists && database.Length > 0)
                database.CopyTo(database.FullName + ".bak", true);
        }
    }
}
