namespace StringResources
{
    /// <summary>
    /// The program's string table. Its texts are hidden in the source this program is built from
    /// and are not in it, so every lookup gives the empty string.
    /// </summary>
    public static class StringTable
    {
        public static string GetString(int id)
        {
            return "";
        }

        public static string Get(int id)
        {
            return GetString(id);
        }
    }
}
