/*
 * Records a received amount, new for id 0 or edited otherwise. The constructor lays out the inputs
 * and the validator rules. On Load, people are read from Person into two lists by IsSaham, and an
 * existing row of BS_Receive fills the inputs. OK validates, then inserts or updates the row with
 * the current user's id. The "+" button opens PersonAddForm and reloads the lists.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using AppData;
using EasyBourse.Factor;
using EasyBourse.Framework;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyBourse.Financial
{
    /// <summary>
    /// A received document (table BS_Receive), new (id 0) or edited: as PayAddForm's payment, the
    /// person it is received from, the account it goes to (capital, or an account person), the
    /// amount, date, voucher number and description.
    /// </summary>
    public class ReceiveAddForm : LocalForm
    {
        /// <summary>
        /// A Person row's id and NameFamily. ToString gives the combo box text.
        /// </summary>
        private struct PersonItem
        {
            public int PersonId;
            public string PersonName;
            public override string ToString() { return this.PersonName; }
        }

        private int id;
        /// <summary>
        /// Owns the validator; Dispose releases it.
        /// </summary>
        private IContainer components = new Container();
        private ValidatorExtender validator;
        private EasyCompletionComboBox comboPerson;
        private ComboBox comboKind;
        private ComboBox comboAccount;
        private NumericTextBox textAmount;
        private ValdaLor.EasyDateTime dateReg;
        private TextBox textVoucherNumber;
        private TextBox textDescription;

        public ReceiveAddForm(int id)
        {
            this.id = id;
            this.Text = "دریافت";
            this.validator = new ValidatorExtender(this.components);
            this.comboPerson = new EasyCompletionComboBox { Name = "comboPerson", AccessibleName = "طرف مقابل" };
            this.comboKind = new ComboBox { Name = "comboKind", DropDownStyle = ComboBoxStyle.DropDownList };
            // Index 0 is the capital and index 1 an account person. Kind is saved as the index
            // plus 1.
            this.comboKind.Items.AddRange(new object[] { "سرمایه", "حساب شخص" });
            this.comboAccount = new ComboBox { Name = "comboAccount", AccessibleName = "حساب", DropDownStyle = ComboBoxStyle.DropDownList };
            this.textAmount = new NumericTextBox { Name = "textAmount", AccessibleName = "مبلغ", HasDecimal = true };
            this.dateReg = new ValdaLor.EasyDateTime { Name = "dateReg", AccessibleName = "تاریخ", Value = DateTime.Today };
            this.textVoucherNumber = new TextBox { Name = "textVoucherNumber" };
            this.textDescription = new TextBox { Name = "textDescription" };
            DialogForms.Layout(this, new string[] { "طرف مقابل", "نوع حساب", "حساب", "مبلغ", "تاریخ", "شماره سند", "بابت" },
                new Control[] { this.comboPerson, this.comboKind, this.comboAccount, this.textAmount, this.dateReg, this.textVoucherNumber, this.textDescription },
                new EventHandler(this.buttonOK_Click));
            // Placed beside the first row's control, at the left edge of its caption.
            Button buttonAddPerson = new Button { Name = "buttonAddPerson", Text = "+", Location = new Point(245, 14), Size = new Size(22, 22) };
            buttonAddPerson.Click += new EventHandler(this.buttonAddPerson_Click);
            this.Controls.Add(buttonAddPerson);
            this.validator.SetRequired(this.comboPerson, true);
            this.validator.SetRequired(this.textAmount, true);
            this.validator.SetRequired(this.dateReg, true);
            this.validator.SetRequired(this.comboAccount, true);
            this.validator.ValidatePro += new EventHandler<ValidateProEventArgs>(this.validator_ValidatePro);
            // The account list is usable only for kind 1. The handler is attached before index 0
            // is set, so the list starts disabled.
            this.comboKind.SelectedIndexChanged += delegate { this.comboAccount.Enabled = this.comboKind.SelectedIndex == 1; };
            this.comboKind.SelectedIndex = 0;
            // Loading waits for Load, after the layout and handlers are in place.
            this.Load += new EventHandler(this.ReceiveAddForm_Load);
        }

        private void ReceiveAddForm_Load(object sender, EventArgs e)
        {
            // People are loaded before the document, so the saved names can match list entries.
            this.LoadPersons();
            if (this.id != 0)
                this.LoadDocument();
        }

        private void LoadPersons()
        {
            // Both lists are cleared, so reloading after a person is added does not duplicate
            // entries.
            this.comboPerson.Items.Clear();
            this.comboAccount.Items.Clear();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT [ID], NameFamily, IsSaham FROM Person ORDER BY NameFamily", ConnectionHolder.Connection).ExecuteReader();
            while (reader.Read())
            {
                PersonItem person = new PersonItem { PersonId = (int)reader["ID"], PersonName = reader["NameFamily"].ToString() };
                (reader["IsSaham"].ToString() == "1" ? this.comboAccount : this.comboPerson).Items.Add(person);
            }
            reader.Close();
            ConnectionHolder.Connection.Close();
            // The first account is preselected, so kind 1 always has a choice when any account
            // exists.
            if (this.comboAccount.Items.Count > 0)
                this.comboAccount.SelectedIndex = 0;
        }

        private void LoadDocument()
        {
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT * FROM BS_Receive WHERE [ID] = @ID", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@ID", this.id);
            OleDbDataReader reader = command.ExecuteReader();
            // Read is assumed to find the row for this id.
            reader.Read();
            this.comboPerson.Text = reader["Person"].ToString();
            // A stored Kind of 1 or 2 maps to index 0 or 1. Setting it also runs the handler that
            // enables or disables the account list.
            this.comboKind.SelectedIndex = (int)reader["Kind"] - 1;
            if (this.comboKind.SelectedIndex == 1)
                this.comboAccount.Text = reader["AccountName"].ToString();
            this.textAmount.Text = reader["Amount"].ToString();
            this.dateReg.Value = (DateTime)reader["RegDate"];
            this.textVoucherNumber.Text = reader["VoucherNumber"].ToString();
            this.textDescription.Text = reader["Description"].ToString();
            reader.Close();
            ConnectionHolder.Connection.Close();
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            double amount;
            // The capital takes no account.
            if (e.Control == this.comboAccount && this.comboKind.SelectedIndex == 0)
                e.PerformDefault = false;
            // These checks apply only to non-empty text; empty fields are left to the required
            // rule. A person is valid only when the typed text matches a list entry. The amount
            // must parse as a double, and the date must yield a value.
            if ((e.Control == this.comboPerson && this.comboPerson.Text != "" && this.comboPerson.SelectedIndex == -1)
                || (e.Control == this.textAmount && this.textAmount.Text != "" && !double.TryParse(this.textAmount.Text, out amount))
                || (e.Control == this.dateReg && this.dateReg.Text != "" && this.dateReg.Value == null))
            {
                // Both flags are cleared, so the default check is skipped and the control is
                // reported with this error text.
                e.PerformDefault = e.ValidateOK = false;
                e.ErrorString = "نا معتبر است";
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Validate runs the required rules and validator_ValidatePro. After it passes, the
            // person combo has a selected item.
            if (!this.validator.Validate())
                return;
            PersonItem person = (PersonItem)this.comboPerson.SelectedItem;
            // For the capital, AccountID is 0 and AccountName is a fixed label.
            PersonItem account = this.comboKind.SelectedIndex == 1 ? (PersonItem)this.comboAccount.SelectedItem : new PersonItem { PersonId = 0, PersonName = "سرمایه" };
            Utils.OpenConnection();
            // id 0 inserts a new row; any other id updates that row. Both statements take the same
            // values in the same positions.
            OleDbCommand command = new OleDbCommand(this.id == 0
                ? "INSERT INTO BS_Receive (RegDate, PersonID, Person, Amount, Description, Kind, AccountID, AccountName, UserID, VoucherNumber) VALUES (@RegDate, @PersonID, @Person, @Amount, @Description, @Kind, @AccountID, @AccountName, @UserID, @VoucherNumber)"
                : "UPDATE BS_Receive SET RegDate = @RegDate, PersonID = @PersonID, Person = @Person, Amount = @Amount, Description = @Description, Kind = @Kind, AccountID = @AccountID, AccountName = @AccountName, UserID = @UserID, VoucherNumber = @VoucherNumber WHERE [ID] = @ID", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@RegDate", this.dateReg.Value);
            command.Parameters.AddWithValue("@PersonID", person.PersonId);
            command.Parameters.AddWithValue("@Person", person.PersonName);
            command.Parameters.AddWithValue("@Amount", this.textAmount.GetValue());
            command.Parameters.AddWithValue("@Description", this.textDescription.Text);
            command.Parameters.AddWithValue("@Kind", this.comboKind.SelectedIndex + 1);
            command.Parameters.AddWithValue("@AccountID", account.PersonId);
            command.Parameters.AddWithValue("@AccountName", account.PersonName);
            // CurrentUser is set when LoginForm signs the user in.
            command.Parameters.AddWithValue("@UserID", ValdaLor.Classes.User.CurrentUser.ID);
            command.Parameters.AddWithValue("@VoucherNumber", this.textVoucherNumber.Text);
            // @ID is added last because its placeholder is the last one, in the WHERE clause.
            if (this.id != 0)
                command.Parameters.AddWithValue("@ID", this.id);
            command.ExecuteNonQuery();
            ConnectionHolder.Connection.Close();
            this.DialogResult = DialogResult.OK;
        }

        // The person added is the newest, and is chosen when it is a party to documents.
        private void buttonAddPerson_Click(object sender, EventArgs e)
        {
            // Kind -1 lets the user decide whether the new person is an account.
            if (new PersonAddForm(0, -1).ShowDialog() != DialogResult.OK)
                return;
            this.LoadPersons();
            if (this.comboPerson.Items.Count > 0)
                this.comboPerson.SelectedItem = this.comboPerson.Items.Cast<PersonItem>().OrderBy(person => person.PersonId).Last();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
