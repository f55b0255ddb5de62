namespace wP3kNMouShPVuSuO2dj
{
    /// <summary>
    /// The launcher's lookups in the program's string table (the same ids as StringTable).
    /// </summary>
    internal static class LocalizedStrings
    {
        public static string Gh6VsYhQtP5(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
    }
}
