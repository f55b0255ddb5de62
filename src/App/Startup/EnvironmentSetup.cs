using System;

namespace App.Startup
{
    /// <summary>
    /// Runs first, before any setting is read: relative paths in the settings (the database file)
    /// are read from the program's own folder, wherever it was started from.
    /// </summary>
    internal static class EnvironmentSetup
    {
        public static void SetCurrentDirectory()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
