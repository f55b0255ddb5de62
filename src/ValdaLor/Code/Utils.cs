using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using AppData;
using AppState;
using MiniExcelLibs;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    public static class Utils
    {
        public static DisplayData DisplayData = new DisplayData();

        public static void InitSoftwareFonts()
        {
            DisplayData.SoftwareFont = new Font("Tahoma", 8.25F);
        }

        public static void OpenConnection()
        {
            if (ConnectionHolder.Connection.State != ConnectionState.Open)
                ConnectionHolder.Connection.Open();
        }

        // Whether the exchange's price site answers: a connection to its host is opened.
        public static bool IsConnectedToInternet()
        {
            Uri site = new Uri(AppSettings.PriceSite);
            try
            {
                using (TcpClient client = new TcpClient())
                    return client.ConnectAsync(site.Host, site.Port).Wait(5000);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // The values that every form reads, set once the user has signed in.
        public static void InitValues()
        {
            AppState.AppContext.CurrentSoftware = Constants.Softwares.Bourse;
            AppState.AppContext.LoadSmsSections();
        }

        // The column captions name the currency that amounts are shown in.
        public static void EditListViewCurrency(ref ListView listView)
        {
            foreach (ColumnHeader column in listView.Columns)
                column.Text = column.Text.Replace("تومان", CurrencyLabel.Currency).Replace("ریال", CurrencyLabel.Currency);
        }

        // The captions of a checked list name the currency that amounts are shown in.
        public static void EditCheckedListCurrency(ref CheckedListBox list)
        {
            for (int i = 0; i < list.Items.Count; i++)
                list.Items[i] = list.Items[i].ToString().Replace("تومان", CurrencyLabel.Currency).Replace("ریال", CurrencyLabel.Currency);
        }

        // Replaces a text in the captions of a form and all it holds: controls, tool-strip items
        // and their tips, and list columns. An empty text is found nowhere.
        public static void TextReplace(Control control, string find, string replace)
        {
            if (find == "")
                return;
            control.Text = control.Text.Replace(find, replace);
            ToolStrip toolStrip = control as ToolStrip;
            if (toolStrip != null)
                foreach (ToolStripItem item in toolStrip.Items)
                {
                    if (item.Text != null)
                        item.Text = item.Text.Replace(find, replace);
                    if (item.ToolTipText != null)
                        item.ToolTipText = item.ToolTipText.Replace(find, replace);
                }
            ListView listView = control as ListView;
            if (listView != null)
                foreach (ColumnHeader column in listView.Columns)
                    column.Text = column.Text.Replace(find, replace);
            foreach (Control child in control.Controls)
                TextReplace(child, find, replace);
        }

        // A number with its thousands grouped, with up to two decimals when decimals is set.
        public static string ToNumberStringList(double value, bool decimals)
        {
            return value.ToString(decimals ? "#,0.##" : "#,0");
        }

        public static string ToNumberString(double value, bool decimals)
        {
            return ToNumberStringList(value, decimals);
        }

        // The dates of a period of the lists' period box: 1 today, 2 to 6 the last 7, 30, 90, 180
        // and 365 days, 7 all dates.
        public static void SetDates(int period, ref DateTime? from, ref DateTime? to)
        {
            int[] days = { 0, 0, 7, 30, 90, 180, 365 };
            from = period < days.Length ? DateTime.Today.AddDays(-days[period]) : (DateTime?)null;
            to = period < days.Length ? DateTime.Today : (DateTime?)null;
        }

        // The sql as a command on the program's connection, its rows limited to the dates from and
        // to (either may be null) of the date column.
        public static OleDbCommand GetDateCmd(string sql, string dateColumn, DateTime? from, DateTime? to)
        {
            int order = sql.LastIndexOf(" Order By ", StringComparison.OrdinalIgnoreCase);
            if (order < 0)
                order = sql.Length;
            string condition = "";
            if (from != null)
                condition += " AND [" + dateColumn + "] >= @From";
            if (to != null)
                condition += " AND [" + dateColumn + "] < @To";
            if (condition != "")
                condition = (sql.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase) >= 0 ? condition : " WHERE" + condition.Substring(4));
            OleDbCommand command = new OleDbCommand(sql.Substring(0, order) + condition + sql.Substring(order), ConnectionHolder.Connection);
            if (from != null)
                command.Parameters.AddWithValue("@From", from.Value.Date);
            if (to != null)
                command.Parameters.AddWithValue("@To", to.Value.Date.AddDays(1));
            return command;
        }

        // An Excel workbook (.xlsx, whatever the file's extension) of one sheet: the columns' heads
        // in its first row, then the rows. Cells are keyed by their place, so that two columns of
        // one head keep both.
        public static void ExportExcel(string fileName, List<string> columns, List<string[]> rows)
        {
            IEnumerable<Dictionary<string, object>> sheet = new string[][] { columns.ToArray() }.Concat(rows)
                .Select(row => row.Select((text, i) => new { text, i }).ToDictionary(cell => "C" + cell.i, cell => (object)cell.text));
            MiniExcel.SaveAs(fileName, sheet, printHeader: false, excelType: ExcelType.XLSX, overwriteFile: true);
        }

        // A PDF of the browser's document as text (its tags taken out), to a file chosen in a save
        // dialog: A4 pages of its lines, right-aligned, in DejaVu Sans (Debian's fonts-dejavu-core).
        // PDF text runs left to right, so each line is written reversed, with its brackets turned
        // and its runs of digits and Latin letters put back in order; Persian letters stand unjoined.
        public static void ExportPdf(WebBrowser browser)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = "pdf files (*.pdf)|*.pdf" };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddTrueTypeFont(File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"));
            PdfPageBuilder page = null;
            double y = 0;
            // The document's text: styles and tags taken out, cells apart, a line for each row,
            // paragraph or break.
            string document = Regex.Replace(browser.DocumentText, @"<(script|style)\b.*?</\1\s*>|\s+", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            document = Regex.Replace(Regex.Replace(document, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase), @"<br\s*/?>|</(tr|p|div|li|h\d)\s*>", "\n", RegexOptions.IgnoreCase);
            foreach (string line in System.Net.WebUtility.HtmlDecode(Regex.Replace(document, "<[^>]*>", "")).Split('\n'))
            {
                if (y < 40)
                {
                    page = builder.AddPage(PageSize.A4);
                    y = page.PageSize.Height - 50;
                }
                string text = new string(line.Trim().Replace("\t", "    ").Reverse().Select(c => c == '(' ? ')' : c == ')' ? '(' : c).ToArray());
                text = Regex.Replace(text, @"[0-9A-Za-z][0-9A-Za-z.,:/ -]*[0-9A-Za-z]|[0-9A-Za-z]", run => new string(run.Value.Reverse().ToArray()));
                IReadOnlyList<Letter> letters = page.MeasureText(text, 10, new PdfPoint(0, y), font);
                page.AddText(text, 10, new PdfPoint(page.PageSize.Width - 40 - (letters.Count == 0 ? 0 : letters[letters.Count - 1].EndBaseLine.X), y), font);
                y -= 14;
            }
            File.WriteAllBytes(dialog.FileName, builder.Build());
        }
    }
}
