namespace ValdaLor.Controls
{
    /// <summary>
    /// A label that names the currency that amounts are shown in.
    /// </summary>
    public class CurrencyLabel : System.Windows.Forms.Label
    {
        public static string Currency = "ریال";

        public CurrencyLabel()
        {
            this.Text = Currency;
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Currency; }
        }
    }
}
