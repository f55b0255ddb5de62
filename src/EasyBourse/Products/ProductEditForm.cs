/*
 * Edits the prices of one sell slip, whose IDCell is kept from the constructor. OK requires all
 * three values to parse. It then updates the sale's sell price and final amount in CellEBs, and
 * writes the buy price to the BuyFEs row the sale points to through its IDBuy.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using AppData;
using EasyBourse.Factor;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyBourse.Products
{
    /// <summary>
    /// Edits a sell slip's prices: its buy slip's price, its sell price and its final amount.
    /// </summary>
    public class ProductEditForm : LocalForm
    {
        private int cellId;
        private TextBox buyPriceTextBox;
        private TextBox sellPriceTextBox;
        private TextBox costTextBox;

        public ProductEditForm(int cellId, string symbol, double buyPrice, double sellPrice, double cost)
        {
            this.cellId = cellId;
            this.Text = "ویرایش حواله - " + symbol;
            // The boxes start with the caller's values in the current culture's number format, so
            // they parse back with the same culture.
            this.buyPriceTextBox = new TextBox { Name = "buyPriceTextBox", Text = buyPrice.ToString() };
            this.sellPriceTextBox = new TextBox { Name = "sellPriceTextBox", Text = sellPrice.ToString() };
            this.costTextBox = new TextBox { Name = "costTextBox", Text = cost.ToString() };
            DialogForms.Layout(this, new string[] { "قیمت خرید", "قیمت فروش", "مبلغ نهایی فروش" },
                new Control[] { this.buyPriceTextBox, this.sellPriceTextBox, this.costTextBox }, new EventHandler(this.okButton_Click));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            double buyPrice, sellPrice, cost;
            // All three values are required and must parse as numbers.
            if (!double.TryParse(this.buyPriceTextBox.Text, out buyPrice) || !double.TryParse(this.sellPriceTextBox.Text, out sellPrice) || !double.TryParse(this.costTextBox.Text, out cost))
            {
                MessageBoxFa.Show("قیمت‌ها و مبلغ را درست وارد کنید.", this.Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.OpenConnection();
            // Parameters are added in placeholder order because OleDb binds them by position.
            OleDbCommand command = new OleDbCommand("UPDATE CellEBs SET EBPrice = @EBPrice, Cost = @Cost WHERE IDCell = @IDCell", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@EBPrice", sellPrice);
            command.Parameters.AddWithValue("@Cost", cost);
            command.Parameters.AddWithValue("@IDCell", this.cellId);
            command.ExecuteNonQuery();
            // The buy price lives on the buy slip, so this change applies to every sell slip whose
            // IDBuy points to that row.
            command = new OleDbCommand("UPDATE BuyFEs SET Price = @Price WHERE IDBuy IN (SELECT IDBuy FROM CellEBs WHERE IDCell = @IDCell)", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@Price", buyPrice);
            command.Parameters.AddWithValue("@IDCell", this.cellId);
            command.ExecuteNonQuery();
            ConnectionHolder.Connection.Close();
            this.DialogResult = DialogResult.OK;
        }
    }
}
