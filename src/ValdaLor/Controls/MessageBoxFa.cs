/*
 * Shows a modal right-to-left message dialog and returns which button closed it. Show builds the
 * form, waits on ShowDialog and then reads the private result field. The constructor presets that
 * field and each button's click handler overwrites it. The form is disposed once the result has
 * been read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public enum MessageBoxFaButtons { OK, YesNo }

    public enum MessageBoxFaIcon { Error, Information, Question }

    public enum MBFDialogResult { OK, Yes, No }

    /// <summary>
    /// The program's message box: right to left, with Persian buttons.
    /// </summary>
    public class MessageBoxFa : Form
    {
        private MBFDialogResult result;

        /// <summary>
        /// The layout is measured from the label's preferred size, which wraps at 400 pixels. For
        /// text 150 wide and 13 high, the width is 226, the label sits at x 10, the icon at x 180,
        /// the buttons at y 66, and the client area is 226 by 106.
        /// </summary>
        private MessageBoxFa(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            this.Text = caption;
            this.RightToLeft = RightToLeft.Yes;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = this.MaximizeBox = this.ShowInTaskbar = false;
            Label message = new Label { Name = "messageLabel", Text = text, AutoSize = true, MaximumSize = new Size(400, 0) };
            int width = Math.Max(message.PreferredSize.Width + 76, 200);
            int height = Math.Max(message.PreferredSize.Height, 36) + 20;
            message.Location = new Point(width - 66 - message.PreferredSize.Width, 20);
            PictureBox picture = new PictureBox { Size = new Size(36, 36), SizeMode = PictureBoxSizeMode.CenterImage, Location = new Point(width - 46, 10) };
            picture.Image = (icon == MessageBoxFaIcon.Error ? SystemIcons.Error : icon == MessageBoxFaIcon.Question ? SystemIcons.Question : SystemIcons.Information).ToBitmap();
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, Location = new Point(10, height + 10) };
            this.ClientSize = new Size(width, height + 50);
            this.Controls.AddRange(new Control[] { picture, message, buttonPanel });
            if (buttons == MessageBoxFaButtons.YesNo)
            {
                // Preset so that closing the dialog without a button, for example by its close
                // box, reads as No; the single-button case below likewise reads as OK.
                this.result = MBFDialogResult.No;
                buttonPanel.Controls.Add(this.AddButton("بله", MBFDialogResult.Yes));
                buttonPanel.Controls.Add(this.AddButton("خیر", MBFDialogResult.No));
            }
            else
            {
                this.result = MBFDialogResult.OK;
                buttonPanel.Controls.Add(this.AddButton("تأیید", MBFDialogResult.OK));
            }
        }

        private Button AddButton(string text, MBFDialogResult buttonResult)
        {
            // Every button closes the dialog with OK; the answer itself travels through the click
            // handler into result, not through the form's DialogResult.
            Button button = new Button { Text = text, DialogResult = DialogResult.OK };
            button.Click += delegate { this.result = buttonResult; };
            return button;
        }

        public static MBFDialogResult Show(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            using (MessageBoxFa box = new MessageBoxFa(text, caption, buttons, icon))
            {
                box.ShowDialog();
                return box.result;
            }
        }
    }
}
