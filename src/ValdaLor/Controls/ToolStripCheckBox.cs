/*
 * Hosts a CheckBox with a transparent background on a tool strip, and forwards its checked state
 * and its state changes through the host item.
 */
using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A check box on a tool strip.
    /// </summary>
    public class ToolStripCheckBox : ToolStripControlHost
    {
        /// <summary>
        /// The inner box's CheckedChanged is raised again with the host item as sender, so handlers
        /// see the ToolStripCheckBox rather than the hosted control.
        /// </summary>
        public ToolStripCheckBox() : base(new CheckBox { BackColor = System.Drawing.Color.Transparent })
        {
            ((CheckBox)this.Control).CheckedChanged += delegate(object sender, EventArgs e) { if (this.CheckedChanged != null) this.CheckedChanged(this, e); };
        }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return ((CheckBox)this.Control).Checked; }
            set { ((CheckBox)this.Control).Checked = value; }
        }

        public CheckState CheckState
        {
            get { return ((CheckBox)this.Control).CheckState; }
            set { ((CheckBox)this.Control).CheckState = value; }
        }
    }
}
