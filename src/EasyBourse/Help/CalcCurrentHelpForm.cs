using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyBourse.Help
{
    /// <summary>
    /// Tells how the list of sell slips works out its figures with the settings in force: the
    /// cost method and what the sell percentage is worked out from.
    /// </summary>
    public class CalcCurrentHelpForm : LocalForm
    {
        private static readonly string[] Methods = {
            "بهای فروش از نخستین خریدها برداشته می‌شود (FIFO): خریدها به ترتیب تاریخ، هر کدام تا جایی که تعداد فروش پوشش داده شود، و از آخرین خرید به نسبت تعداد.",
            "بهای فروش از میانگین خریدها است: جمع بهای خریدها بخش بر جمع تعداد آن‌ها، ضرب در تعداد فروش.",
            "بهای فروش از آخرین خریدها برداشته می‌شود (LIFO): خریدها از تازه‌ترین به قدیمی‌ترین، هر کدام تا جایی که تعداد فروش پوشش داده شود." };

        public CalcCurrentHelpForm(int method, int percentBase)
        {
            this.Text = "راهنمای محاسبه";
            this.ClientSize = new Size(420, 220);
            string text = (method >= 0 && method < Methods.Length ? Methods[method] : "روش محاسبه‌ی بها تعیین نشده است؛ بها صفر است.")
                + "\r\n\r\n" + (percentBase == 0 ? "درصد فروش از قیمت فروش نسبت به قیمت روز نماد است." : "درصد فروش از مبلغ نهایی فروش هر سهم نسبت به قیمت روز نماد است.")
                + "\r\n\r\nسود هر حواله: جمع فروش منهای بها؛ درصد سود: سود بخش بر بها.";
            this.Controls.Add(new Label { Name = "helpLabel", Text = text, Dock = DockStyle.Fill, Padding = new Padding(10) });
        }
    }

    /// <summary>
    /// The calculation help of the portfolio status list: the settings' first cost method.
    /// </summary>
    public class CalcBourseHelpForm : CalcCurrentHelpForm
    {
        public CalcBourseHelpForm() : base(0, 0)
        {
        }
    }
}
