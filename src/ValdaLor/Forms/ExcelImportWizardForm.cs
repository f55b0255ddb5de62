/*
 * Builds the import dialog from an ExcelData and runs one import per chosen file. fieldsListView
 * rows stay index-aligned with data.Fields and the columns of data.Schema, and resultListView has
 * one column per field. Import reads the first sheet into memory, matches headers to fields,
 * builds rows through ReadRow and ConvertCell, hands them to the callback, then ShowResults lists
 * them with counts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ExcelDataReader;
using Formatters;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Imports the rows of an Excel file (.xlsx or .xls, read with ExcelDataReader): the first
    /// sheet's first row names the columns, each field takes the column headed by one of its names,
    /// each cell is converted to its field's type, and the rows go to the import callback at once.
    /// Each row's result and the counts are shown.
    /// </summary>
    public class ExcelImportWizardForm : LocalForm
    {
        private ExcelData data;
        /// <summary>
        /// Passed unchanged as the callback's second argument on every import.
        /// </summary>
        private bool flag;
        private Label fileLabel;
        private ListView fieldsListView;
        private ListView resultListView;
        private Label countsLabel;

        public ExcelImportWizardForm(ExcelData data, bool flag)
        {
            this.data = data;
            this.flag = flag;
            this.Text = "ورود از فایل اکسل";
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = this.ShowInTaskbar = false;
            this.ClientSize = new Size(860, 520);

            Button openButton = new Button { Name = "openButton", Text = "انتخاب فایل...", Location = new Point(10, 8), Width = 110, Anchor = AnchorStyles.Top | AnchorStyles.Left };
            openButton.Click += new EventHandler(this.openButton_Click);
            this.fileLabel = new Label { Name = "fileLabel", Text = "سرستون‌های برگه‌ی نخست باید از این نام‌ها باشند:", Location = new Point(130, 12), Width = 720, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            Panel topPanel = new Panel { Dock = DockStyle.Top, Height = 40 };
            topPanel.Controls.Add(openButton);
            topPanel.Controls.Add(this.fileLabel);

            this.fieldsListView = new ListView { Name = "fieldsListView", Dock = DockStyle.Top, Height = 170, View = View.Details, FullRowSelect = true, GridLines = true, RightToLeftLayout = true };
            this.fieldsListView.Columns.Add("نام ستون", 130);
            this.fieldsListView.Columns.Add("نام دیگر", 90);
            this.fieldsListView.Columns.Add("اجباری", 50);
            this.fieldsListView.Columns.Add("ستون در برگه", 90);
            this.fieldsListView.Columns.Add("توضیح", 480);
            // Row k describes field k; its fourth sub-item stays blank until an import fills in
            // the matched sheet column. Schema must have at least as many columns as there are
            // fields.
            for (int k = 0; k < data.Fields.Count; k++)
                this.fieldsListView.Items.Add(new ListViewItem(new string[] { data.Fields[k].Name, data.Schema[1, k], data.Fields[k].Optional ? "" : "بله", "", data.Fields[k].Description }));

            // This column order (row number, each field in field order, then result and
            // description) is the sub-item order that ShowResults adds.
            this.resultListView = new ListView { Name = "resultListView", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true, RightToLeftLayout = true };
            this.resultListView.Columns.Add("ردیف", 45);
            foreach (ExcelField field in data.Fields)
                this.resultListView.Columns.Add(field.Name, 75);
            this.resultListView.Columns.Add("نتیجه", 60);
            this.resultListView.Columns.Add("توضیح", 200);

            Button closeButton = new Button { Name = "closeButton", Text = "بستن", Location = new Point(10, 8), Anchor = AnchorStyles.Top | AnchorStyles.Left, DialogResult = DialogResult.Cancel };
            this.countsLabel = new Label { Name = "countsLabel", Location = new Point(100, 12), Width = 750, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            Panel bottomPanel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            bottomPanel.Controls.Add(closeButton);
            bottomPanel.Controls.Add(this.countsLabel);
            this.CancelButton = closeButton;

            // Docked controls are laid out from the end of the collection backwards, so the panels
            // and the field list take their strips first and the result list fills the rest.
            this.Controls.AddRange(new Control[] { this.resultListView, this.fieldsListView, topPanel, bottomPanel });
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "فایل اکسل (*.xlsx;*.xls)|*.xlsx;*.xls" };
            if (dialog.ShowDialog(this) == DialogResult.OK)
                this.Import(dialog.FileName);
        }

        // Reads the file's first sheet, hands its rows to the import callback once, and shows each
        // row's result.
        internal void Import(string path)
        {
            // The sheet is copied out while the file is open, so header matching and row reading
            // below work on memory only.
            List<object[]> sheet = new List<object[]>();
            try
            {
                using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    while (reader.Read())
                    {
                        object[] cells = new object[reader.FieldCount];
                        for (int i = 0; i < cells.Length; i++)
                            cells[i] = reader.GetValue(i);
                        sheet.Add(cells);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure to open or read the file ends here, before the label or either list
                // changes.
                MessageBoxFa.Show("فایل خوانده نشد:\n" + ex.Message, this.Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            this.fileLabel.Text = path;

            // The column of each field: the first whose header is one of the field's names.
            int[] columns = new int[this.data.Fields.Count];
            List<string> missing = new List<string>();
            for (int k = 0; k < columns.Length; k++)
            {
                columns[k] = -1;
                // An empty sheet leaves every column at -1. Matching stops at the first header
                // that fits, so a later duplicate header is ignored.
                for (int c = 0; sheet.Count > 0 && c < sheet[0].Length && columns[k] < 0; c++)
                    if (SameName(CellText(sheet[0][c]), this.data.Schema[0, k]) || SameName(CellText(sheet[0][c]), this.data.Schema[1, k]))
                        columns[k] = c;
                // Shown one-based: a match in the sheet's first column reads 1.
                this.fieldsListView.Items[k].SubItems[3].Text = columns[k] < 0 ? "" : (columns[k] + 1).ToString();
                // Only required fields block the import. An unmatched optional field keeps -1,
                // which Cell turns into an empty cell for every row.
                if (columns[k] < 0 && !this.data.Fields[k].Optional)
                    missing.Add(this.data.Fields[k].Name);
            }
            if (missing.Count > 0)
            {
                MessageBoxFa.Show("این ستون‌ها در برگه نیستند: " + string.Join("، ", missing), this.Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            List<ExcelRow> rows = new List<ExcelRow>();
            // Row 0 is the header; SourceRow is r + 1, so the first data row is reported as row 2.
            for (int r = 1; r < sheet.Count; r++)
            {
                // A row is skipped, and never shown, when every mapped cell is blank; cells in
                // columns that no field uses do not count.
                bool empty = true;
                foreach (int c in columns)
                    if (CellText(Cell(sheet[r], c)) != "")
                        empty = false;
                if (!empty)
                    rows.Add(this.ReadRow(sheet[r], columns, r + 1));
            }

            this.Cursor = Cursors.WaitCursor;
            // The callback receives invalid rows too, and sets the AddResult values that
            // ShowResults reads. The results are listed whether or not it reports success.
            bool done = this.data.ImportCallback(rows, this.flag);
            this.Cursor = Cursors.Default;
            if (!done)
                MessageBoxFa.Show("ورود سطرها انجام نشد.", this.Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            this.ShowResults(rows);
        }

        // A row's values, one a field; an empty required cell or a cell that does not convert
        // makes the row invalid, and its reason is kept in Desc.
        private ExcelRow ReadRow(object[] cells, int[] columns, int number)
        {
            ExcelRow row = new ExcelRow { SourceRow = number, Values = new object[columns.Length] };
            List<string> reasons = new List<string>();
            for (int k = 0; k < columns.Length; k++)
            {
                ExcelField field = this.data.Fields[k];
                object cell = Cell(cells, columns[k]);
                // A blank required cell adds a reason. A blank optional cell gets its type's
                // default (DateTime.MinValue, 0.0 or an empty string) without calling the
                // converter.
                if (CellText(cell) == "")
                {
                    if (!field.Optional)
                        reasons.Add("«" + field.Name + "» خالی است");
                    else
                        row.Values[k] = field.DataType == ExcelDataType.Date ? (object)DateTime.MinValue : field.DataType == ExcelDataType.Double ? (object)0.0 : "";
                    continue;
                }
                try
                {
                    // Any exception from a converter or a parse marks only this field, and its
                    // value stays null. The loop goes on, so one row can collect several reasons.
                    row.Values[k] = ConvertCell(field, cell);
                }
                catch (Exception)
                {
                    reasons.Add("«" + field.Name + "» درست نیست: " + CellText(cell));
                }
            }
            row.IsValid = reasons.Count == 0;
            row.Desc = string.Join("؛ ", reasons);
            return row;
        }

        private static object Cell(object[] cells, int column)
        {
            // An unmatched column (-1) or a row shorter than the header gives null, which CellText
            // reads as empty.
            return column >= 0 && column < cells.Length ? cells[column] : null;
        }

        // A cell as text: a number without ".0", exponent or group separators.
        private static string CellText(object cell)
        {
            // Numbers print with up to fifteen decimals and no grouping, so 1234.0 becomes "1234"
            // and 0.5 stays "0.5".
            if (cell is double)
                return ((double)cell).ToString("0.###############", CultureInfo.InvariantCulture);
            return Convert.ToString(cell, CultureInfo.InvariantCulture).Trim();
        }

        private static bool SameName(string header, string name)
        {
            // A blank header never matches, so an empty schema name cannot claim an empty header.
            // Both sides pass through the same Formatting conversion before a case-insensitive
            // ordinal compare.
            return header != "" && string.Equals(Formatting.PersianToArabicString(header), Formatting.PersianToArabicString(name.Trim()), StringComparison.OrdinalIgnoreCase);
        }

        // A cell as the field's type: the converter's result, a DateTime, a double or the text.
        private static object ConvertCell(ExcelField field, object cell)
        {
            // A converter takes precedence over DataType and gets the cell's text, not its typed
            // value.
            if (field.Converter != null)
                return field.Converter(CellText(cell));
            if (field.DataType == ExcelDataType.Date)
            {
                if (cell is DateTime)
                    return cell;
                if (cell is double)
                    return DateTime.FromOADate((double)cell);
                // year/month/day; a year below 1700 is a Solar (Persian) year.
                string[] parts = Digits(CellText(cell)).Split('/', '-');
                // Text dates need exactly three parts after the digits are normalised. Wrong part
                // counts, non-numeric parts and impossible dates all throw, and ReadRow catches
                // them.
                if (parts.Length != 3)
                    throw new FormatException();
                int year = int.Parse(parts[0]), month = int.Parse(parts[1]), day = int.Parse(parts[2]);
                // The year alone picks the calendar: 1400 is below 1700 and is read as Solar,
                // while 2000 is read as Gregorian.
                return year < 1700 ? new PersianCalendar().ToDateTime(year, month, day, 0, 0, 0, 0) : new DateTime(year, month, day);
            }
            if (field.DataType == ExcelDataType.Double)
            {
                if (cell is double)
                    return cell;
                // Invariant parsing with group separators allowed: "1,250.5" gives 1250.5, and
                // "۱۲٫۵" becomes "12.5" through Digits first.
                return double.Parse(Digits(CellText(cell)), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
            }
            return CellText(cell);
        }

        // Persian and Arabic digits and separators as the invariant ones.
        private static string Digits(string text)
        {
            StringBuilder result = new StringBuilder();
            // Each Persian or Arabic-Indic digit maps by its offset from that script's zero, so
            // '۷' becomes '7'. The Arabic decimal and thousands marks become '.' and ','.
            foreach (char c in text)
                result.Append(c >= '۰' && c <= '۹' ? (char)('0' + c - '۰') : c >= '٠' && c <= '٩' ? (char)('0' + c - '٠') : c == '٫' ? '.' : c == '٬' ? ',' : c);
            return result.ToString();
        }

        private void ShowResults(List<ExcelRow> rows)
        {
            int saved = 0, failed = 0, invalid = 0;
            this.resultListView.Items.Clear();
            foreach (ExcelRow row in rows)
            {
                ListViewItem item = new ListViewItem(row.SourceRow.ToString());
                // MinValue dates, which are the blank-optional default, show as empty. Other dates
                // show as the first ten characters of their Solar string, and null shows as empty.
                foreach (object value in row.Values)
                    item.SubItems.Add(value is DateTime && (DateTime)value != DateTime.MinValue ? Formatting.DateToSolarString((DateTime)value).Substring(0, 10) : value is DateTime ? "" : Convert.ToString(value));
                // Invalidity outranks AddResult. A valid row that the callback left at None gets a
                // blank result and is not counted, so the three counts may sum to less than the
                // rows shown.
                string result = !row.IsValid ? "نامعتبر" : row.AddResult == AddDBResult.Insert ? "ثبت شد" : row.AddResult == AddDBResult.Fail ? "ثبت نشد" : "";
                item.SubItems.Add(result);
                item.SubItems.Add(row.Desc);
                this.resultListView.Items.Add(item);
                if (!row.IsValid) invalid++;
                else if (row.AddResult == AddDBResult.Insert) saved++;
                else if (row.AddResult == AddDBResult.Fail) failed++;
            }
            this.countsLabel.Text = "ثبت شده: " + saved + "    ثبت نشده: " + failed + "    نامعتبر: " + invalid;
        }
    }
}
