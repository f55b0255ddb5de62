/*
 * Shows one sell slip's figures as six captioned, read-only labels. The per-share average is
 * worked out from the total cost and quantity strings, and the labels are handed to
 * DialogForms.Layout with no handler.
 */
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyBourse.Factor
{
    /// <summary>
    /// Shows a sell slip's average: its cost per share beside its sell price, and its profit.
    /// </summary>
    public class AverageForm : LocalForm
    {
        public AverageForm(string symbol, string quantity, string totalCost, string sellPrice, string profitPercent)
        {
            this.Text = "میانگین - " + symbol;
            // A total cost of "1500000" over a quantity of "1000" gives 1500. Text that is not a
            // number makes double.Parse throw. A quantity of "0" gives Infinity, or NaN when the
            // cost is also 0.
            string average = Utils.ToNumberStringList(double.Parse(totalCost) / double.Parse(quantity), true);
            string[] captions = { "نماد", "تعداد", "بهای تمام شده", "میانگین بهای هر سهم", "قیمت فروش", "درصد سود" };
            string[] values = { symbol, quantity, totalCost, average, sellPrice, profitPercent };
            Control[] labels = new Control[values.Length];
            for (int i = 0; i < values.Length; i++)
                labels[i] = new Label { Name = "valueLabel" + i, Text = values[i] };
            // With a null handler, Layout makes OK close the dialog with DialogResult.OK.
            DialogForms.Layout(this, captions, labels, null);
        }
    }
}
