namespace ValdaLor.Code
{
    /// <summary>
    /// How the lists show their data: 1 in ToolbarImageSize shows the toolbars' images small, 2
    /// in ShowMobile adds the mobile number to names, 2 in AutoSizeList leaves the columns' widths
    /// as they are.
    /// </summary>
    public class DisplayData
    {
        public int ToolbarImageSize;
        public int ShowMobile;
        public int AutoSizeList;
    }
}
