using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using AppData;
using EasyBourse.Financial;
using EasyBourse.Report;
using ValdaLor.Code;
using ValdaLor.Controls;
using Xunit;

namespace Portfolio.Tests
{
    // The prints of a payment and a receipt, with the browser's print dialogs, and the exports to
    // Excel and PDF.
    public class PrintTests
    {
        public PrintTests()
        {
            TestDatabase.Create();
            Utils.OpenConnection();
            ConnectionHolder.ExecuteCommand("INSERT INTO BS_Transaction ([ID], RegDate, PersonID, Person, Amount, Description, Kind, AccountID, AccountName, UserID, VoucherNumber) VALUES (1, #03/20/2024#, 1, 'Sara', 1250000, 'fee', 2, 2, 'Broker', 1, 'V-7')");
            ConnectionHolder.ExecuteCommand("INSERT INTO BS_Receive (RegDate, PersonID, Person, Amount, Description, Kind, AccountID, AccountName, UserID, VoucherNumber) VALUES (#03/21/2024#, 3, 'Omid', 700, 'refund', 1, 0, 'سرمایه', 1, 'R-1')");
            ConnectionHolder.Connection.Close();
        }

        // Runs an action and answers each window it opens once (none: the window is closed, again
        // while it stays open); the kinds and captions of the windows are returned.
        static List<string> Windows(Action action, Action<Form> answer = null)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList(), seen = new List<Form>();
            List<string> windows = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f)).ToList())
                    {
                        if (!seen.Contains(form))
                            windows.Add(form.GetType().Name + ":" + form.Text);
                        if (answer == null)
                            form.Close();
                        else if (!seen.Contains(form))
                            answer(form);
                        seen.Add(form);
                    }
                };
                timer.Start();
                action();
            }
            return windows;
        }

        static FinancialPrintForm Open(PrintTypes type, DocTypes kind)
        {
            FinancialPrintForm form = new FinancialPrintForm(1, type, kind);
            form.Show();
            return form;
        }

        // The document's HTML, as the list's print button of its kind shows it.
        static string Print(string list, string button)
        {
            string html = null;
            using (ListWindow window = new ListWindow(list))
            {
                window.Select(1);
                Dialogs.Use<FinancialPrintForm>(() => window.Press(button), form =>
                {
                    html = ((dynamic)Dialogs.Find(form, "browser")).DocumentText;
                    form.Close();
                });
            }
            return html;
        }

        [Fact]
        public void DocumentsShowTheirFiguresLaidOutForA5OrThermal()
        {
            foreach (string button in new[] { "printA5Button", "printThermalButton" })
            {
                string html = Print("PayItem", button);
                foreach (string figure in new[] { "رسید پرداخت", "V-7", "1403/01/01", "Sara", "Broker", "1,250,000 " + CurrencyLabel.Currency, "fee", button == "printA5Button" ? "128mm" : "72mm" })
                    Assert.Contains(figure, html);
            }
            string receipt = Print("ReceiveItem", "printA5Button");
            foreach (string figure in new[] { "رسید دریافت", "R-1", "1403/01/02", "Omid", "سرمایه", "700 " + CurrencyLabel.Currency, "refund" })
                Assert.Contains(figure, receipt);
        }

        [Fact]
        public void ToolbarButtonsOpenTheBrowsersPrintDialogs()
        {
            using (FinancialPrintForm form = Open(PrintTypes.A5, DocTypes.Pay))
            {
                ToolStrip toolStrip = (ToolStrip)Dialogs.Find(form, "toolStrip");
                Assert.Contains("DialogForm:Print", Windows(toolStrip.Items["printButton"].PerformClick));
                Assert.Contains(Windows(toolStrip.Items["previewButton"].PerformClick), window => window.StartsWith("PrintPreviewDialog:"));
                // With no printer installed Mono answers page setup with its message box.
                List<string> pageSetup = Windows(toolStrip.Items["pageSetupButton"].PerformClick);
                Assert.Contains(pageSetup, window => window == "DialogForm:Page Setup" || window == "MessageBoxForm:Error");
                Assert.DoesNotContain(pageSetup, window => window == "DialogForm:Print" || window.StartsWith("PrintPreviewDialog:"));
            }
        }

        [Fact]
        public void DocPrintFormsPrintButtonOpensThePrintDialog()
        {
            using (DocPrintForm form = new DocPrintForm(1, DocTypes.Pay, PrintTypes.A5))
                Assert.Contains("DialogForm:Print", Windows(((ToolStrip)Dialogs.Find(form, "ToolStrip_Report")).Items["ToolStrip_Print"].PerformClick));
        }

        [Fact]
        public void ExportExcelWritesAWorkbookOfTheColumnsAndRows()
        {
            string path = Path.Combine(Path.GetTempPath(), "portfolio-test-" + Guid.NewGuid().ToString("N") + ".xlsx");
            Utils.ExportExcel(path, new List<string> { "تاریخ", "مبلغ" }, new List<string[]> { new[] { "1403/01/01", "1,250,000" }, new[] { "1403/01/02", "<700>" } });
            using (ZipArchive workbook = ZipFile.OpenRead(path))
            {
                Assert.NotNull(workbook.GetEntry("xl/workbook.xml"));
                XDocument sheet = XDocument.Load(workbook.GetEntry("xl/worksheets/sheet1.xml").Open());
                Assert.Equal(new[] { "تاریخ", "مبلغ", "1403/01/01", "1,250,000", "1403/01/02", "<700>" }, sheet.Descendants().Where(e => e.Name.LocalName == "v").Select(e => e.Value));
            }
        }

        [Fact]
        public void ExportPdfWritesTheDocumentToTheFileChosen()
        {
            string path = Path.Combine(Path.GetTempPath(), "portfolio-test-" + Guid.NewGuid().ToString("N") + ".pdf");
            using (FinancialPrintForm form = Open(PrintTypes.A5, DocTypes.Pay))
                Windows(() => Utils.ExportPdf((dynamic)Dialogs.Find(form, "browser")), save =>
                {
                    save.Controls.OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && !box.Text.Contains("*.pdf")).Text = path;
                    save.Controls.OfType<Button>().First(button => button.Text == "Save").PerformClick();
                });
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 4));
        }
    }
}
