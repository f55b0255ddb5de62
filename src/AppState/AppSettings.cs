using System.Configuration;

namespace AppState
{
    /// <summary>
    /// The program's settings, read from its app.config (Portfolio.exe.config).
    /// </summary>
    internal static class AppSettings
    {
        // The database file.
        public static string DatabasePath = ConfigurationManager.AppSettings["DatabasePath"];
        // The program's title, the caption of its messages.
        public static string Title = ConfigurationManager.AppSettings["Title"];
        // The schema version this program needs.
        public static int SchemaVersion = int.Parse(ConfigurationManager.AppSettings["SchemaVersion"]);
        // The exchange's site that the prices are read from.
        public static string PriceSite = ConfigurationManager.AppSettings["PriceSite"];
        // Whether the program sends SMS messages.
        public static bool SmsEnable = bool.Parse(ConfigurationManager.AppSettings["SmsEnable"]);
        // The SMS provider that the messages are posted to.
        public static string SmsProvider = ConfigurationManager.AppSettings["SmsProvider"];

        // The product id that a licence is issued for.
        public static string SbQIOHUtiu()
        {
            return ConfigurationManager.AppSettings["ProductId"];
        }
    }
}
