using System.Globalization;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A text box that takes a number: digits, with a decimal separator where HasDecimal is set
    /// and a minus sign where AcceptNegative is set.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public bool AcceptNegative { get; set; }
        public bool HasDecimal { get; set; }
        public string Format { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            string key = e.KeyChar.ToString();
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && !(this.HasDecimal && key == format.NumberDecimalSeparator)
                && !(this.AcceptNegative && key == format.NegativeSign);
            base.OnKeyPress(e);
        }

        public double GetValue()
        {
            double value;
            double.TryParse(this.Text, out value);
            return value;
        }
    }
}
