using System;
using System.Data.OleDb;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using AppData;
using EasyBourse.Properties;
using Formatters;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyBourse.Financial
{
    /// <summary>
    /// The print of one money document: a payment (table BS_Transaction) for Pay, a receipt
    /// (BS_Receive) for Received. Its person, account, amount, date, voucher number and description
    /// are shown as HTML laid out for an A5 page or a narrow thermal slip, and printed, previewed
    /// or set up through the browser's own dialogs.
    /// </summary>
    public class FinancialPrintForm : LocalForm
    {
        private int id;
        private PrintTypes printType;
        private DocTypes kind;
        private WebBrowser browser;

        public FinancialPrintForm(int id, PrintTypes printType, DocTypes kind)
        {
            this.id = id;
            this.printType = printType;
            this.kind = kind;
            this.Text = "پیش نمایش چاپ";
            this.Size = printType == PrintTypes.Thermal ? new Size(400, 500) : new Size(650, 550);
            ToolStrip toolStrip = new ToolStrip { Name = "toolStrip" };
            toolStrip.Items.Add(new ToolStripButton("چاپ", Resources.PrintImage(), delegate { this.browser.ShowPrintDialog(); }) { Name = "printButton" });
            toolStrip.Items.Add(new ToolStripButton("پیش نمایش", Resources.PrintPreviewImage(), delegate { this.browser.ShowPrintPreviewDialog(); }) { Name = "previewButton" });
            toolStrip.Items.Add(new ToolStripButton("تنظیم صفحه", Resources.PrinterSettingImage(), delegate { this.browser.ShowPageSetupDialog(); }) { Name = "pageSetupButton" });
            this.browser = new WebBrowser { Name = "browser", Dock = DockStyle.Fill };
            this.Controls.Add(this.browser);
            this.Controls.Add(toolStrip);
            this.Load += new EventHandler(this.FinancialPrintForm_Load);
        }

        private void FinancialPrintForm_Load(object sender, EventArgs e)
        {
            bool pay = this.kind == DocTypes.Pay;
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT * FROM " + (pay ? "BS_Transaction" : "BS_Receive") + " WHERE [ID] = @ID", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@ID", this.id);
            OleDbDataReader reader = command.ExecuteReader();
            reader.Read();
            string[,] fields = {
                { "شماره سند", reader["VoucherNumber"].ToString() },
                { "تاریخ", Formatting.ToPersianDateString((DateTime)reader["RegDate"]) },
                { pay ? "پرداخت به" : "دریافت از", reader["Person"].ToString() },
                { pay ? "از حساب" : "به حساب", reader["AccountName"].ToString() },
                { "مبلغ", Utils.ToNumberString((double)reader["Amount"], true) + " " + CurrencyLabel.Currency },
                { "بابت", reader["Description"].ToString() } };
            reader.Close();
            ConnectionHolder.Connection.Close();
            // An A5 page is 148 mm wide, 128 mm within 10 mm margins; a thermal slip's paper is 80 mm
            // wide, of which about 72 mm is printed.
            string html = "<html dir=\"rtl\"><head><meta charset=\"utf-8\"></head><body style=\"font-family: Tahoma; "
                + (this.printType == PrintTypes.Thermal ? "width: 72mm; font-size: 9pt" : "width: 128mm; font-size: 12pt") + "\">"
                + "<h3 style=\"text-align: center\">" + (pay ? "رسید پرداخت" : "رسید دریافت") + "</h3><table width=\"100%\">";
            for (int i = 0; i < fields.GetLength(0); i++)
                html += "<tr><td>" + fields[i, 0] + "</td><td>" + SecurityElement.Escape(fields[i, 1]) + "</td></tr>";
            this.browser.DocumentText = html + "</table></body></html>";
        }
    }
}
