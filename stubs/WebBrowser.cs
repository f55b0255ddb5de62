// Stand-in for Windows Forms' WebBrowser, which has no engine under Mono (Navigate does nothing and
// DocumentText stays empty): Navigate downloads the page with WebClient off the UI thread, then sets
// DocumentText on the UI thread; the document is shown and printed as plain text (tags stripped,
// table cells tab-separated).
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
    public class WebBrowser : Control
    {
        private string documentText = "";
        private TextBox view = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private PrintDocument printDocument = new PrintDocument();
        private string[] printLines;
        private int printedLines;

        public WebBrowser()
        {
            this.Controls.Add(this.view);
            this.printDocument.BeginPrint += delegate
            {
                this.printLines = this.view.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                this.printedLines = 0;
            };
            this.printDocument.PrintPage += this.PrintPage;
        }

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public string DocumentText
        {
            get { return this.documentText; }
            set { this.ShowDocument(value, new Uri("about:blank")); }
        }

        // The completion comes back on the thread that called, the UI thread. A page that cannot be
        // had shows the error, as a browser does.
        public void Navigate(string urlString)
        {
            WebClient client = new WebClient { Encoding = Encoding.UTF8 };
            client.DownloadStringCompleted += delegate(object sender, DownloadStringCompletedEventArgs e)
            {
                client.Dispose();
                this.ShowDocument(e.Error == null ? e.Result : e.Error.Message, new Uri(urlString));
            };
            client.DownloadStringAsync(new Uri(urlString));
        }

        public void ShowPrintDialog()
        {
            using (PrintDialog dialog = new PrintDialog { Document = this.printDocument, UseEXDialog = true })
                if (dialog.ShowDialog() == DialogResult.OK)
                    this.printDocument.Print();
        }

        public void ShowPrintPreviewDialog()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = this.printDocument })
                dialog.ShowDialog();
        }

        public void ShowPageSetupDialog()
        {
            using (PageSetupDialog dialog = new PageSetupDialog { Document = this.printDocument })
                dialog.ShowDialog();
        }

        // Under Mono the text box takes its docked size only when laid out once it has a window.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.PerformLayout();
        }

        private void ShowDocument(string text, Uri url)
        {
            this.documentText = text ?? "";
            this.view.Text = PlainText(this.documentText);
            if (this.DocumentCompleted != null)
                this.DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(url));
        }

        // Table cells end with a tab; rows, line breaks and blocks with a new line; other tags go.
        private static string PlainText(string html)
        {
            string text = Regex.Replace(html, @"<(script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</(tr|p|div|li|table|h\d)\s*>", "\r\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", "");
            text = Regex.Replace(text, @" *([\t\r\n]) *", "$1");
            return WebUtility.HtmlDecode(text).Trim();
        }

        // As many lines of the text as fit on each page.
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            StringFormat format = new StringFormat();
            format.SetTabStops(0, new float[] { 100 });
            float lineHeight = this.Font.GetHeight(e.Graphics);
            float y = e.MarginBounds.Top;
            while (this.printedLines < this.printLines.Length && y + lineHeight <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(this.printLines[this.printedLines++], this.Font, Brushes.Black, e.MarginBounds.Left, y, format);
                y += lineHeight;
            }
            e.HasMorePages = this.printedLines < this.printLines.Length;
        }
    }
}
