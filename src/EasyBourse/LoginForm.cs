/*
 * Signs a user in against the Users table. OK looks up an ID matching the trimmed user name and
 * the password as typed. On a match, OK stores User.CurrentUser, which later forms read, and
 * closes with OK. Otherwise it shows an error and keeps the dialog open.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using AppData;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyBourse
{
    /// <summary>
    /// Signs a user in with the user name and password of the Users table.
    /// </summary>
    public class LoginForm : LocalForm
    {
        private TextBox userNameTextBox;
        private TextBox passwordTextBox;
        private Button okButton;
        private Button cancelButton;

        public LoginForm()
        {
            this.Text = AppState.AppSettings.Title;
            this.RightToLeftLayout = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ClientSize = new Size(300, 130);
            this.userNameTextBox = new TextBox { Name = "userNameTextBox", Location = new Point(20, 20), Width = 170 };
            // The password is masked while typed.
            this.passwordTextBox = new TextBox { Name = "passwordTextBox", Location = new Point(20, 50), Width = 170, PasswordChar = '*' };
            this.okButton = new Button { Name = "okButton", Text = "ورود", Location = new Point(20, 90) };
            this.cancelButton = new Button { Name = "cancelButton", Text = "انصراف", Location = new Point(110, 90), DialogResult = DialogResult.Cancel };
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.Controls.AddRange(new Control[] {
                new Label { Text = "نام کاربری", Location = new Point(200, 23), AutoSize = true }, this.userNameTextBox,
                new Label { Text = "رمز عبور", Location = new Point(200, 53), AutoSize = true }, this.passwordTextBox,
                this.okButton, this.cancelButton });
            // Enter presses OK and Esc presses Cancel.
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            // The user name is trimmed but the password is compared exactly as typed.
            OleDbCommand command = new OleDbCommand("SELECT [ID] FROM [Users] WHERE [UserName] = @UserName AND [Password] = @Password", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@UserName", this.userNameTextBox.Text.Trim());
            command.Parameters.AddWithValue("@Password", this.passwordTextBox.Text);
            // ExecuteScalar gives null when no row matches both values.
            object id = command.ExecuteScalar();
            // The connection is closed before the result is checked, so it is closed on both
            // outcomes.
            ConnectionHolder.Connection.Close();
            if (id == null)
            {
                MessageBoxFa.Show("نام کاربری یا رمز عبور نادرست است.", this.Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // ReceiveAddForm later saves this ID as UserID.
            User.CurrentUser = new User((int)id, this.userNameTextBox.Text.Trim());
            this.DialogResult = DialogResult.OK;
        }
    }
}
