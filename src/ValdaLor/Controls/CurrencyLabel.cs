namespace ValdaLor.Controls
{
    /// <summary>
    /// The currency that amounts are shown in.
    /// </summary>
    public static class CurrencyLabel
    {
        public static string Currency = "ریال";
    }
}
