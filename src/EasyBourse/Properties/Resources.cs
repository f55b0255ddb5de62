/*
 * Supplies the images that toolbars and windows ask for by name. Every Bitmap property builds a
 * new 48 by 48 bitmap through Blank, and every Icon property loads a new icon from one embedded
 * resource through BlankIcon. The methods ending in Image are what forms such as
 * FinancialPrintForm call for their toolbar buttons. They forward to the bitmap properties, and
 * several of them share one property. Nothing is cached, so each call hands back a fresh object
 * that the caller owns and may dispose.
 */
using System.Drawing;

namespace EasyBourse.Properties
{
    /// <summary>
    /// The toolbar images and window icons. The program's art is not in this source: each is a
    /// blank placeholder.
    /// </summary>
    internal static class Resources
    {
        // The heading of a printed voucher.
        internal static string Doc_Print_Header = "سند حسابداری";

        /// <summary>
        /// Each call makes a new 48 by 48 bitmap with nothing drawn on it, so no two callers share
        /// one object.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(48, 48);
        }

        /// <summary>
        /// Opens the embedded stream on every call and builds a new Icon from it; manifest resource
        /// names are matched exactly, case included, so this name must match the embedded file's
        /// manifest name.
        /// </summary>
        private static Icon BlankIcon()
        {
            return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("Portfolio.Placeholder.ico"));
        }

        /// <summary>
        /// The six document-kind icons all come from the same embedded icon, read anew on each
        /// access.
        /// </summary>
        internal static Icon Received { get { return BlankIcon(); } }
        internal static Icon Pay { get { return BlankIcon(); } }
        internal static Icon Income { get { return BlankIcon(); } }
        internal static Icon Cost { get { return BlankIcon(); } }
        internal static Icon Creditor { get { return BlankIcon(); } }
        internal static Icon Debtor { get { return BlankIcon(); } }

        /// <summary>
        /// Every bitmap property from here down returns a fresh Blank bitmap, so reading one twice
        /// gives two separate objects, and a form that reads one in a loop builds a bitmap each
        /// time.
        /// </summary>
        internal static Bitmap Refresh { get { return Blank(); } }
        internal static Bitmap Help { get { return Blank(); } }
        internal static Bitmap Compress { get { return Blank(); } }
        internal static Bitmap Expand { get { return Blank(); } }
        internal static Bitmap AutoSize { get { return Blank(); } }
        internal static Bitmap Add { get { return Blank(); } }
        internal static Bitmap Sell { get { return Blank(); } }
        internal static Bitmap Edit { get { return Blank(); } }
        internal static Bitmap Search { get { return Blank(); } }
        internal static Bitmap News { get { return Blank(); } }
        internal static Bitmap Browser { get { return Blank(); } }
        internal static Bitmap Delete { get { return Blank(); } }
        internal static Bitmap ColumnsAutoSize { get { return Blank(); } }
        internal static Bitmap PersonInfo { get { return Blank(); } }
        internal static Bitmap PersonAdd { get { return Blank(); } }
        internal static Bitmap GetBill { get { return Blank(); } }
        internal static Bitmap GetBillBig { get { return Blank(); } }
        internal static Bitmap Bill { get { return Blank(); } }
        internal static Bitmap Import { get { return Blank(); } }
        internal static Bitmap SMS { get { return Blank(); } }
        internal static Bitmap Print { get { return Blank(); } }
        internal static Bitmap PrintThermal { get { return Blank(); } }
        internal static Bitmap PrintDoc { get { return Blank(); } }
        internal static Bitmap Arrow_Up { get { return Blank(); } }
        internal static Bitmap Arrow_Down { get { return Blank(); } }

        internal static Bitmap asc { get { return Blank(); } }
        internal static Bitmap desc { get { return Blank(); } }
        internal static Bitmap F_print { get { return Blank(); } }
        internal static Bitmap F_camera { get { return Blank(); } }
        internal static Bitmap F_pdf { get { return Blank(); } }
        internal static Bitmap F_next { get { return Blank(); } }
        internal static Bitmap F_excel { get { return Blank(); } }
        internal static Bitmap F_PC { get { return Blank(); } }
        internal static Bitmap F_right { get { return Blank(); } }
        internal static Bitmap F_left { get { return Blank(); } }
        internal static Bitmap F_checkAll { get { return Blank(); } }
        internal static Bitmap F_unCheckAll { get { return Blank(); } }
        internal static Bitmap F_custom { get { return Blank(); } }
        internal static Bitmap F_save { get { return Blank(); } }
        internal static Bitmap F_lock { get { return Blank(); } }

        /// <summary>
        /// NewImage and AddImage both give the Add bitmap, CalculatorImage gives Edit and
        /// CollapseImage gives Compress.
        /// </summary>
        internal static Image RefreshImage() { return Refresh; }
        internal static Image HelpImage() { return Help; }
        internal static Image CollapseImage() { return Compress; }
        internal static Image ExpandImage() { return Expand; }
        internal static Image AutoSizeImage() { return AutoSize; }
        internal static Image NewImage() { return Add; }
        internal static Image AddImage() { return Add; }
        internal static Image EditImage() { return Edit; }
        internal static Image CalculatorImage() { return Edit; }
        internal static Image MarketImage() { return Search; }
        internal static Image ChartImage() { return News; }
        internal static Image CalendarImage() { return Browser; }
        /// <summary>
        /// Print, print preview, page setup and PDF export all take the Print bitmap.
        /// </summary>
        internal static Image PrintImage() { return Print; }
        internal static Image PrintPreviewImage() { return Print; }
        internal static Image PrinterSettingImage() { return Print; }
        internal static Image PdfExportImage() { return Print; }
    }
}
