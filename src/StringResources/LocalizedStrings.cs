namespace StringResources
{
    /// <summary>
    /// The launcher's lookups in the program's string table (the same ids as StringTable).
    /// </summary>
    internal static class LocalizedStrings
    {
        public static string GetString(int id)
        {
            return StringTable.GetString(id);
        }
    }
}
