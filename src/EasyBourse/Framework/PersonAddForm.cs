/*
 * Adds one row to Person. The constructor lays out the name, company, two mobile numbers and an
 * account check box. The kind argument decides the check box's starting state and whether it can
 * be changed. OK inserts the row and closes with OK, which callers such as ReceiveAddForm use to
 * reload their lists.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using AppData;
using EasyBourse.Factor;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyBourse.Framework
{
    /// <summary>
    /// A new person (table Person): name, company and mobile numbers, and whether the person is an
    /// account (IsSaham 1) or a party to documents (IsSaham 0). With a kind of 0 or 1 the choice
    /// is made by the caller; with -1 the user makes it.
    /// </summary>
    public class PersonAddForm : LocalForm
    {
        private TextBox nameTextBox;
        private TextBox corpNameTextBox;
        private TextBox mobile1TextBox;
        private TextBox mobile2TextBox;
        private CheckBox accountCheckBox;

        public PersonAddForm(int id, int kind)
        {
            this.Text = "شخص تازه";
            this.nameTextBox = new TextBox { Name = "nameTextBox" };
            this.corpNameTextBox = new TextBox { Name = "corpNameTextBox" };
            this.mobile1TextBox = new TextBox { Name = "mobile1TextBox" };
            this.mobile2TextBox = new TextBox { Name = "mobile2TextBox" };
            // Kind 1 starts checked and kind 0 unchecked, and both are locked. Only a negative
            // kind, such as -1, leaves the box free to change.
            this.accountCheckBox = new CheckBox { Name = "accountCheckBox", Text = "حساب", Checked = kind == 1, Enabled = kind < 0 };
            // The check box row has an empty caption because the box shows its own text.
            DialogForms.Layout(this, new string[] { "نام و نام خانوادگی", "نام شرکت", "موبایل", "موبایل دوم", "" },
                new Control[] { this.nameTextBox, this.corpNameTextBox, this.mobile1TextBox, this.mobile2TextBox, this.accountCheckBox }, new EventHandler(this.okButton_Click));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Only the name is required. The company and mobile numbers may stay empty.
            if (this.nameTextBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("نام را وارد کنید.", this.Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.OpenConnection();
            // Surname is always saved empty.
            OleDbCommand command = new OleDbCommand("INSERT INTO Person (NameFamily, CorpName, Mobile1, Mobile2, Surname, IsSaham) VALUES (@NameFamily, @CorpName, @Mobile1, @Mobile2, @Surname, @IsSaham)", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@NameFamily", this.nameTextBox.Text.Trim());
            command.Parameters.AddWithValue("@CorpName", this.corpNameTextBox.Text.Trim());
            command.Parameters.AddWithValue("@Mobile1", this.mobile1TextBox.Text.Trim());
            command.Parameters.AddWithValue("@Mobile2", this.mobile2TextBox.Text.Trim());
            command.Parameters.AddWithValue("@Surname", "");
            // Saved as 1 or 0. ReceiveAddForm.LoadPersons reads "1" as an account.
            command.Parameters.AddWithValue("@IsSaham", this.accountCheckBox.Checked ? 1 : 0);
            command.ExecuteNonQuery();
            ConnectionHolder.Connection.Close();
            this.DialogResult = DialogResult.OK;
        }
    }
}
