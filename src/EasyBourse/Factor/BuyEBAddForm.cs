/*
 * Records a buy slip. The constructor lists the known symbols from BuyGroups into an editable
 * combo box. On OK the typed values are checked, SymbolId finds the symbol's IDGroup (adding the
 * symbol or updating its price of the day), and the slip is inserted into BuyFEs. Both steps share
 * ConnectionHolder.Connection: it is opened through Utils.OpenConnection and closed when each step
 * ends.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using AppData;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyBourse.Factor
{
    /// <summary>
    /// A new buy slip (BuyFEs): the symbol (a new name adds it to BuyGroups), the buyer group and
    /// its mobile, the number of shares, their price and the date; the symbol's price of the day
    /// is kept in BuyGroups.RealPrice.
    /// </summary>
    public class BuyEBAddForm : LocalForm
    {
        /// <summary>
        /// Left at the default editable style, so a name not in the list can be typed and becomes a
        /// new symbol.
        /// </summary>
        private ComboBox symbolComboBox;
        private TextBox realPriceTextBox;
        private TextBox nameTextBox;
        private TextBox mobileTextBox;
        private TextBox numberTextBox;
        private TextBox priceTextBox;
        private DateTimePicker datePicker;

        public BuyEBAddForm(int id, string mode)
        {
            this.Text = "حواله خرید";
            this.symbolComboBox = new ComboBox { Name = "symbolComboBox" };
            this.realPriceTextBox = new TextBox { Name = "realPriceTextBox" };
            this.nameTextBox = new TextBox { Name = "nameTextBox" };
            this.mobileTextBox = new TextBox { Name = "mobileTextBox" };
            this.numberTextBox = new TextBox { Name = "numberTextBox" };
            this.priceTextBox = new TextBox { Name = "priceTextBox" };
            this.datePicker = new DateTimePicker { Name = "datePicker" };
            DialogForms.Layout(this, new string[] { "نماد", "قیمت روز نماد", "گروه خریدار", "موبایل", "تعداد", "قیمت خرید", "تاریخ خرید" },
                new Control[] { this.symbolComboBox, this.realPriceTextBox, this.nameTextBox, this.mobileTextBox, this.numberTextBox, this.priceTextBox, this.datePicker },
                new EventHandler(this.okButton_Click));
            // The connection is closed again as soon as the list is read. Every later database
            // step opens it anew.
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM BuyGroups ORDER BY Name", ConnectionHolder.Connection).ExecuteReader();
            while (reader.Read())
                this.symbolComboBox.Items.Add(reader["Name"].ToString());
            reader.Close();
            ConnectionHolder.Connection.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // realPrice stays 0 when its box is empty. SymbolId takes 0 to mean that no price of
            // the day was given.
            double number, price, realPrice = 0;
            // The symbol, number and price are required. The price of the day is checked only when
            // something is typed in its box.
            if (this.symbolComboBox.Text.Trim() == "" || !double.TryParse(this.numberTextBox.Text, out number) || !double.TryParse(this.priceTextBox.Text, out price)
                || (this.realPriceTextBox.Text != "" && !double.TryParse(this.realPriceTextBox.Text, out realPrice)))
            {
                MessageBoxFa.Show("نماد، تعداد و قیمت خرید را درست وارد کنید.", this.Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.OpenConnection();
            // SymbolId must run before the insert, on the same open connection, because the slip
            // needs the symbol's IDGroup.
            int group = this.SymbolId(this.symbolComboBox.Text.Trim(), realPrice);
            // OleDb binds parameters by position, so the AddWithValue calls follow the order of
            // the placeholders in the SQL.
            OleDbCommand command = new OleDbCommand("INSERT INTO BuyFEs (IDGroup, Name, Mobile, [Number], Price, [Date], BuyDate) VALUES (@IDGroup, @Name, @Mobile, @Number, @Price, @Date, @BuyDate)", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@IDGroup", group);
            command.Parameters.AddWithValue("@Name", this.nameTextBox.Text.Trim());
            command.Parameters.AddWithValue("@Mobile", this.mobileTextBox.Text.Trim());
            command.Parameters.AddWithValue("@Number", number);
            command.Parameters.AddWithValue("@Price", price);
            // Date and BuyDate both get the picked day, with its time of day dropped.
            command.Parameters.AddWithValue("@Date", this.datePicker.Value.Date);
            command.Parameters.AddWithValue("@BuyDate", this.datePicker.Value.Date);
            command.ExecuteNonQuery();
            ConnectionHolder.Connection.Close();
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        // The symbol's id, added to BuyGroups when it is new; a price of the day given is kept.
        private int SymbolId(string name, double realPrice)
        {
            OleDbCommand command = new OleDbCommand("SELECT IDGroup FROM BuyGroups WHERE Name = @Name", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@Name", name);
            // ExecuteScalar returns null when no row has this name, so the symbol is new. It is
            // added with the given price, or with 0 when no price was typed.
            if (command.ExecuteScalar() == null)
            {
                command = new OleDbCommand("INSERT INTO BuyGroups (Name, RealPrice) VALUES (@Name, @RealPrice)", ConnectionHolder.Connection);
                command.Parameters.AddWithValue("@Name", name);
                command.Parameters.AddWithValue("@RealPrice", realPrice);
                command.ExecuteNonQuery();
            }
            else if (realPrice > 0)
            {
                command = new OleDbCommand("UPDATE BuyGroups SET RealPrice = @RealPrice WHERE Name = @Name", ConnectionHolder.Connection);
                command.Parameters.AddWithValue("@RealPrice", realPrice);
                command.Parameters.AddWithValue("@Name", name);
                command.ExecuteNonQuery();
            }
            // The id is read again after any insert, so a newly added symbol also gets its
            // IDGroup. The cast requires the column to come back as an int.
            command = new OleDbCommand("SELECT IDGroup FROM BuyGroups WHERE Name = @Name", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@Name", name);
            return (int)command.ExecuteScalar();
        }
    }
}
