/*
 * Gives the dialogs of several folders one shared layout. Each caption/control pair goes on its
 * own row, with OK and Cancel below, and the client size follows the row count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyBourse.Factor
{
    /// <summary>
    /// Lays out a dialog of this folder: one captioned control a row, right to left, with the
    /// OK and Cancel buttons under them.
    /// </summary>
    internal static class DialogForms
    {
        /// <summary>
        /// captions must have at least as many entries as controls, or indexing it throws.
        /// </summary>
        public static void Layout(Form form, string[] captions, Control[] controls, EventHandler okClick)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
            for (int i = 0; i < controls.Length; i++)
            {
                // Rows are 30 px apart. The caption sits at x 250, 3 px lower than its control at
                // x 20, so the two texts line up.
                form.Controls.Add(new Label { Text = captions[i], Location = new Point(250, 18 + 30 * i), AutoSize = true });
                controls[i].Location = new Point(20, 15 + 30 * i);
                controls[i].Width = 220;
                form.Controls.Add(controls[i]);
            }
            // With seven controls, top is 235 and the client area is 360 × 275.
            int top = 25 + 30 * controls.Length;
            Button okButton = new Button { Name = "okButton", Text = "تأیید", Location = new Point(20, top) };
            Button cancelButton = new Button { Name = "cancelButton", Text = "انصراف", Location = new Point(110, top), DialogResult = DialogResult.Cancel };
            form.Controls.Add(okButton);
            form.Controls.Add(cancelButton);
            // With a handler, OK does not close the form by itself; the handler sets DialogResult.
            // Without one, OK just closes with OK.
            if (okClick != null)
                okButton.Click += okClick;
            else
                okButton.DialogResult = DialogResult.OK;
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
            form.ClientSize = new Size(360, top + 40);
        }
    }
}
