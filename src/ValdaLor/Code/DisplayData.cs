namespace ValdaLor.Code
{
    /// <summary>
    /// How the lists show their data: 1 in ToolbarImageSize shows the toolbars' images small, 2
    /// in ShowMobile adds the mobile number to names, 2 in AutoSizeList leaves the columns' widths
    /// as they are, 1 in EnterDateLanguage and DateLanguage enters and shows dates in the Gregorian
    /// calendar, a SearchCount above 0 stops searching as the user types in a list longer than it,
    /// CompanyType is the kind of company whose vouchers are printed, PaperSize 1 lays reports out
    /// landscape and 2 portrait, and SoftwareFont is the font of every form.
    /// </summary>
    public class DisplayData
    {
        public int ToolbarImageSize;
        public int ShowMobile;
        public int AutoSizeList;
        public int EnterDateLanguage;
        public int DateLanguage;
        public int SearchCount;
        public int CompanyType;
        public int PaperSize;
        public System.Drawing.Font SoftwareFont;
    }
}
