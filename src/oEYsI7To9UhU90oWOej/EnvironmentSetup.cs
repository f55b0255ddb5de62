using System;

namespace oEYsI7To9UhU90oWOej
{
    /// <summary>
    /// Runs first, before any setting is read: relative paths in the settings (the database file)
    /// are read from the program's own folder, wherever it was started from.
    /// </summary>
    internal static class EnvironmentSetup
    {
        public static void kLjw4iIsCLsZtxc4lksN0j()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
