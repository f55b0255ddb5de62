namespace EasyBourse.Lib
{
    /// <summary>
    /// The texts of StatusListForm, a screen of another version. They are hidden in the source
    /// this program is built from and are not in it, so each is the empty string.
    /// </summary>
    internal static class Language
    {
        public static string FactorAllCombo = "";
        public static string ProductAllCombo = "";
        public static string SaleMethodAllCombo = "";
        public static string DiffText7Combo = "";
        public static string DiffText1Combo = "";
        public static string DiffText6Combo = "";
        public static string FooterForms_Status = "";
        public static string FooterForms_Count = "";
        public static string MessageBox_Delete = "";
        public static string PleaseConfirm = "";
    }
}
