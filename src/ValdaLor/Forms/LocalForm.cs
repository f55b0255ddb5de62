using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Base of the program's forms: right to left, in the program's font.
    /// </summary>
    public class LocalForm : Form
    {
        public LocalForm()
        {
            this.RightToLeft = RightToLeft.Yes;
            if (Utils.DisplayData.SoftwareFont != null)
                this.Font = Utils.DisplayData.SoftwareFont;
        }
    }

    /// <summary>
    /// Base of the program's list screens.
    /// </summary>
    public class LocalSoftForm : LocalForm
    {
    }
}
