/*
 * Checks the HTML that the financial print form shows for one payment and one receipt. The
 * constructor writes a fresh database with a single BS_Transaction row (Sara, 1250000, kind 2) and
 * a single BS_Receive row (Omid, 700, kind 1). Print opens a list window, selects its first row,
 * presses the given print button, and reads the browser control's DocumentText before closing the
 * form.
 */
using System;
using EasyBourse.Financial;
using ValdaLor.Controls;
using Xunit;

namespace Portfolio.Tests
{
    // The prints of a payment and a receipt.
    public class PrintTests
    {
        public PrintTests()
        {
            TestDatabase.Create();
            TestDatabase.Value("INSERT INTO BS_Transaction ([ID], RegDate, PersonID, Person, Amount, Description, Kind, AccountID, AccountName, UserID, VoucherNumber) VALUES (@ID, @RegDate, @PersonID, @Person, @Amount, @Description, @Kind, @AccountID, @AccountName, @UserID, @VoucherNumber)",
                1, new DateTime(2024, 3, 20), 1, "Sara", 1250000, "fee", 2, 2, "Broker", 1, "V-7");
            TestDatabase.Value("INSERT INTO BS_Receive (RegDate, PersonID, Person, Amount, Description, Kind, AccountID, AccountName, UserID, VoucherNumber) VALUES (@RegDate, @PersonID, @Person, @Amount, @Description, @Kind, @AccountID, @AccountName, @UserID, @VoucherNumber)",
                new DateTime(2024, 3, 21), 3, "Omid", 700, "refund", 1, 0, "سرمایه", 1, "R-1");
        }

        // The document's HTML, as the list's print button of its kind shows it.
        static string Print(string list, string button)
        {
            // Stays null if the print form never opens.
            string html = null;
            using (ListWindow window = new ListWindow(list))
            {
                window.Select(1);
                Dialogs.Use<FinancialPrintForm>(() => window.Press(button), form =>
                {
                    // dynamic reaches DocumentText without naming the control's type.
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
                // The amount must appear with thousands separators and a space before the currency
                // label, so 1250000 shows as 1,250,000. The stored date must appear in Persian
                // calendar form. Only the page width differs between the layouts: 128mm for A5 and
                // 72mm for thermal.
                foreach (string figure in new[] { "رسید پرداخت", "V-7", "1403/01/01", "Sara", "Broker", "1,250,000 " + CurrencyLabel.Currency, "fee", button == "printA5Button" ? "128mm" : "72mm" })
                    Assert.Contains(figure, html);
            }
            string receipt = Print("ReceiveItem", "printA5Button");
            // 700 needs no separator, and the receipt is checked only in the A5 layout.
            foreach (string figure in new[] { "رسید دریافت", "R-1", "1403/01/02", "Omid", "سرمایه", "700 " + CurrencyLabel.Currency, "refund" })
                Assert.Contains(figure, receipt);
        }
    }
}
