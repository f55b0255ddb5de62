namespace EasyBourse.Report
{
    /// <summary>
    /// The texts of ProfitEBReportForm, a report of another version, by key. They are hidden in the
    /// source this program is built from and are not in it, so each is the empty string.
    /// </summary>
    internal static class Lang
    {
        public static string GetText(string key)
        {
            return "";
        }
    }
}
