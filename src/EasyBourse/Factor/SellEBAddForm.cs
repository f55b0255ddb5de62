/*
 * Records a sale against one buy slip of a symbol. The constructor looks up an existing sale's
 * symbol and buy slip and fills the two combo boxes with those selected. A change of symbol then
 * reloads that symbol's buy slips. On OK the sale is inserted into CellEBs and its lots are copied
 * into Drivers. All queries go through the shared ConnectionHolder.Connection, opened and closed
 * around each step.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using AppData;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyBourse.Factor
{
    /// <summary>
    /// A new sell slip (CellEBs) of a symbol from one of its buy slips. With a sale given, the
    /// dialog starts from that sale's symbol, buy slip, date and number of shares. The sale's cost
    /// is worked out from its lots (Drivers): the buys of its symbol up to the sale's date, oldest
    /// first, each with its number of shares and what they cost.
    /// </summary>
    public class SellEBAddForm : LocalForm
    {
        /// <summary>
        /// Pairs a row id with its display text. ToString supplies what the combo box shows.
        /// Because Item is a struct, the stored copy and the item being selected compare equal by
        /// their fields.
        /// </summary>
        private struct Item
        {
            public int Id;
            public string Text;
            public override string ToString() { return this.Text; }
        }

        private ComboBox symbolComboBox;
        private ComboBox buyComboBox;
        private DateTimePicker datePicker;
        private TextBox numberTextBox;
        private TextBox priceTextBox;
        private TextBox costTextBox;

        public SellEBAddForm(int id, string title, string date, int cellId, double quantity, string mode)
        {
            this.Text = title == "" ? "حواله فروش" : "حواله فروش - " + title;
            // DropDownList allows only listed entries, so SelectedItem is either null or an Item.
            this.symbolComboBox = new ComboBox { Name = "symbolComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            this.buyComboBox = new ComboBox { Name = "buyComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            this.datePicker = new DateTimePicker { Name = "datePicker" };
            // A positive quantity from the caller pre-fills the number of shares. Zero or less
            // leaves the box empty.
            this.numberTextBox = new TextBox { Name = "numberTextBox", Text = quantity > 0 ? quantity.ToString() : "" };
            this.priceTextBox = new TextBox { Name = "priceTextBox" };
            this.costTextBox = new TextBox { Name = "costTextBox" };
            DialogForms.Layout(this, new string[] { "نماد", "حواله خرید", "تاریخ فروش", "تعداد", "قیمت فروش", "مبلغ نهایی فروش" },
                new Control[] { this.symbolComboBox, this.buyComboBox, this.datePicker, this.numberTextBox, this.priceTextBox, this.costTextBox },
                new EventHandler(this.okButton_Click));
            DateTime saleDate;
            // A date that fails to parse leaves the picker at its default value.
            if (DateTime.TryParse(date, out saleDate))
                this.datePicker.Value = saleDate;
            Utils.OpenConnection();
            int group = 0, buy = 0;
            // When no sale has this IDCell, group and buy stay 0. Then no symbol is selected, and
            // the buy list is filled for group 0.
            OleDbCommand command = new OleDbCommand("SELECT IDGroup, IDBuy FROM CellEBs WHERE IDCell = @IDCell", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@IDCell", cellId);
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                group = (int)reader["IDGroup"];
                buy = (int)reader["IDBuy"];
            }
            reader.Close();
            this.Fill(this.symbolComboBox, "SELECT IDGroup AS ID, Name AS Text FROM BuyGroups ORDER BY Name", 0, group);
            // Access's & builds each entry's text, for example "group 100 @ 2500", from the buy
            // slips of the group ordered by date.
            this.Fill(this.buyComboBox, "SELECT IDBuy AS ID, Name & ' ' & [Number] & ' @ ' & Price AS Text FROM BuyFEs WHERE IDGroup = @IDGroup ORDER BY [Date]", group, buy);
            ConnectionHolder.Connection.Close();
            // Attached only after the first fill. Otherwise selecting the symbol above would
            // refill the buy list with nothing selected and lose the sale's buy slip.
            this.symbolComboBox.SelectedIndexChanged += new EventHandler(this.symbolComboBox_SelectedIndexChanged);
        }

        // Fills a combo box from a query of ID and Text (with the group as its one parameter) and
        // selects the item of the given id.
        private void Fill(ComboBox comboBox, string sql, int group, int selected)
        {
            // Cleared first, so a refill for another symbol does not keep the old entries.
            comboBox.Items.Clear();
            OleDbCommand command = new OleDbCommand(sql, ConnectionHolder.Connection);
            // OleDb binds by position, so this value fills the query's one placeholder whatever
            // its name.
            command.Parameters.AddWithValue("@IDGroup", group);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                Item item;
                item.Id = (int)reader["ID"];
                item.Text = reader["Text"].ToString();
                comboBox.Items.Add(item);
                // An id of 0, or one not in the results, leaves the box with nothing selected.
                if (item.Id == selected)
                    comboBox.SelectedItem = item;
            }
            reader.Close();
        }

        private void symbolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            // Passing 0 leaves no buy slip selected, so the user must pick one for the new symbol.
            this.Fill(this.buyComboBox, "SELECT IDBuy AS ID, Name & ' ' & [Number] & ' @ ' & Price AS Text FROM BuyFEs WHERE IDGroup = @IDGroup ORDER BY [Date]", ((Item)this.symbolComboBox.SelectedItem).Id, 0);
            ConnectionHolder.Connection.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // cost stays 0 when the final-amount box is left empty.
            double number, price, cost = 0;
            if (this.symbolComboBox.SelectedItem == null || this.buyComboBox.SelectedItem == null || !double.TryParse(this.numberTextBox.Text, out number)
                || !double.TryParse(this.priceTextBox.Text, out price) || (this.costTextBox.Text != "" && !double.TryParse(this.costTextBox.Text, out cost)))
            {
                MessageBoxFa.Show("نماد، حواله خرید، تعداد و قیمت فروش را درست وارد کنید.", this.Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            int group = ((Item)this.symbolComboBox.SelectedItem).Id;
            int buy = ((Item)this.buyComboBox.SelectedItem).Id;
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("INSERT INTO CellEBs (IDBuy, IDGroup, [Date], CellDate, NumberEBs, EBPrice, Cost) VALUES (@IDBuy, @IDGroup, @Date, @CellDate, @NumberEBs, @EBPrice, @Cost)", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@IDBuy", buy);
            command.Parameters.AddWithValue("@IDGroup", group);
            command.Parameters.AddWithValue("@Date", this.datePicker.Value.Date);
            command.Parameters.AddWithValue("@CellDate", this.datePicker.Value.Date);
            command.Parameters.AddWithValue("@NumberEBs", number);
            command.Parameters.AddWithValue("@EBPrice", price);
            command.Parameters.AddWithValue("@Cost", cost);
            command.ExecuteNonQuery();
            // The new sale's IDCell is taken as the largest IDCell right after the insert.
            int cell = (int)ConnectionHolder.ExecuteScalar("SELECT MAX(IDCell) FROM CellEBs");
            // Copies one Drivers row for each buy slip of the symbol dated on or before the sale
            // day, oldest first with IDBuy breaking ties. EBPrice holds Number * Price, the lot's
            // whole cost. For example, buys of 100 @ 2000 and 50 @ 2200 before the sale give rows
            // of 200000 and 110000.
            command = new OleDbCommand("INSERT INTO Drivers (IDGroup, IDBuy, IDCell, BuyDate, NumberEBs, EBPrice) SELECT @IDGroup, @IDBuy, @IDCell, [Date], [Number], [Number] * Price FROM BuyFEs WHERE IDGroup = @Group AND [Date] <= @Date ORDER BY [Date], IDBuy", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@IDGroup", group);
            command.Parameters.AddWithValue("@IDBuy", buy);
            command.Parameters.AddWithValue("@IDCell", cell);
            // The group is added twice because it fills two placeholders: the selected value and
            // the WHERE filter. Positional binding needs one value for each.
            command.Parameters.AddWithValue("@Group", group);
            command.Parameters.AddWithValue("@Date", this.datePicker.Value.Date);
            command.ExecuteNonQuery();
            ConnectionHolder.Connection.Close();
            this.DialogResult = DialogResult.OK;
        }
    }
}
