using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    public static class ControlTools
    {
        public static void SetFormFont(Form form)
        {
            if (Utils.DisplayData.SoftwareFont != null)
                form.Font = Utils.DisplayData.SoftwareFont;
        }

        public static System.Drawing.Font GetSoftwareFont()
        {
            return Utils.DisplayData.SoftwareFont;
        }

        // The large toolbar images are shown at the small size.
        public static void SetToolStripImage(ToolStrip toolStrip)
        {
            toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
        }

        // Whether the signed-in user may not use the menu item or button of this name: no user of
        // this program is restricted.
        public static bool BlockMenu(string name)
        {
            return false;
        }

        public static void ListAutoSizeColumns(ListView listView)
        {
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
    }
}
