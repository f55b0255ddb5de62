/*
 * Tests the Excel import wizard on one-sheet workbooks that this file writes as minimal .xlsx
 * packages, with no spreadsheet library. Xlsx lays out the rows and Part writes each package
 * entry. Some tests run the wizard through DocumentImporter or ProductExcelImporter over a fresh
 * test database; another runs it directly over an ExcelData whose callback captures the rows. The
 * tests check how cells are converted, how each row is judged (stored, refused by the store, or
 * invalid with its reason), how document numbers continue, and that a sheet missing a required
 * column is turned away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using AppData;
using AppState;
using B24eRQWRi5B0Insq81;
using DocumentImport;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace Portfolio.Tests
{
    // The Excel import wizard on .xlsx files made here, and the import of Received documents.
    public class ExcelImportTests
    {
        /// <summary>
        /// The name of both the table and the document; its number column is this name followed by
        /// No.
        /// </summary>
        const string Received = "مبالغ دریافت شده از اشخاص";

        // A one-sheet .xlsx: a string cell is an inline string, a double a number, null no cell.
        static string Xlsx(params object[][] rows)
        {
            string path = Path.Combine(Path.GetTempPath(), "portfolio-test-" + Guid.NewGuid().ToString("N") + ".xlsx");
            StringBuilder sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Length; r++)
            {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Each column reference is one letter, so a row can hold at most 26 cells, A
                    // to Z.
                    string cell = (char)('A' + c) + (r + 1).ToString();
                    // Numbers are written in the invariant culture so that '.' is always the
                    // decimal point, whatever the culture of the machine running the test.
                    if (rows[r][c] is double)
                        sheet.Append("<c r=\"" + cell + "\"><v>" + ((double)rows[r][c]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "</v></c>");
                    else if (rows[r][c] != null)
                        sheet.Append("<c r=\"" + cell + "\" t=\"inlineStr\"><is><t>" + SecurityElement.Escape((string)rows[r][c]) + "</t></is></c>");
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                // Only the parts a reader needs: content types, the root relation to the workbook,
                // the workbook with one sheet, and its relation to sheet1.xml.
                Part(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Part(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Part(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Part(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Part(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
            return path;
        }

        static void Part(ZipArchive zip, string name, string xml)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
                writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
        }

        [Fact]
        public void ReceivedDocumentsAreStoredWithRunningNumbersAndEachBadRowShowsItsReason()
        {
            TestDatabase.Create();
            // An upgraded database keeps its document tables: the schema steps run again on it.
            Assert.True(LicenseValidator.CreateMissingTables(DatabaseSession.Connection, AppSettings.SchemaVersion));
            Assert.True(DatabaseSession.AddMissingColumns());
            Utils.InitValues();
            User.CurrentUser = new User(1, "admin");
            // Accounts 1001 and 2001 exist and 9999 does not; their Currency column holds Ali and
            // Bank, which the stored document takes as Account and Grouping.
            TestDatabase.Value("INSERT INTO [Accounts] ([Id], [Currency]) VALUES (@Id, @Currency)", "1001", "Ali");
            TestDatabase.Value("INSERT INTO [Accounts] ([Id], [Currency]) VALUES (@Id, @Currency)", "2001", "Bank");
            // A document numbered 41 already exists, so the new documents get 42 and 43.
            TestDatabase.Value("INSERT INTO [" + Received + "] ([" + Received + "No]) VALUES (@No)", 41);
            // Row 2 is valid with a solar date; row 3 has an unknown account; row 4 has a type the
            // store does not accept; row 5 has no value; row 6 is empty; row 7 has an Excel serial
            // date and a value with a thousands separator.
            string path = Xlsx(
                new object[] { "Account", "Date", "Value", "العملة", "حساب التجميع", "البيان", "الرقم المرجعي" },
                new object[] { 1001.0, "1403/01/15", 1500.0, "فاتح أجنبي", 2001.0, "اجاره", "R1" },
                new object[] { "9999", "2024-04-05", 20.0, "فاتح أجنبي", "2001" },
                new object[] { "1001", "2024-04-05", 30.0, "xyz", "2001" },
                new object[] { "1001", "2024-04-06", null, "فاتح أجنبي", "2001" },
                new object[] { },
                new object[] { "1001", 45390.0, "2,500", "فاتح أجنبي", "2001" });

            List<ListViewItem> shown = null;
            string counts = null;
            Dialogs.Use<ExcelImportWizardForm>(() => DocumentImporter.ShowFullImportWizard(Received, DocTypes.Received), wizard =>
            {
                wizard.Import(path);
                shown = ((ListView)Dialogs.Find(wizard, "resultListView")).Items.Cast<ListViewItem>().ToList();
                counts = Dialogs.Find(wizard, "countsLabel").Text;
                Dialogs.Click(wizard, "closeButton");
            });

            // The list shows sheet row numbers and leaves out the empty row 6.
            Assert.Equal(new[] { "2", "3", "4", "5", "7" }, shown.Select(item => item.Text));
            Assert.Equal(new[] { "ثبت شد", "ثبت نشد", "ثبت نشد", "نامعتبر", "ثبت شد" }, shown.Select(item => item.SubItems[8].Text));
            Assert.Equal("رقم الحساب غير موجود", shown[1].SubItems[9].Text);
            Assert.Equal("رفض الحقل النوع", shown[2].SubItems[9].Text);
            Assert.Equal("«القيمة» خالی است", shown[3].SubItems[9].Text);
            // The list keeps the solar date as written, while the table gets 2024-04-03
            // (1403/01/01 is 2024-03-20, plus 14 days).
            Assert.Equal("1403/01/15", shown[0].SubItems[2].Text);
            // Two stored, two refused by the store, and one invalid before storing.
            Assert.Equal("ثبت شده: 2    ثبت نشده: 2    نامعتبر: 1", counts);

            // The connection is opened again for the reads below and closed at the end.
            Utils.OpenConnection();
            Assert.Equal(3, ConnectionHolder.ExecuteScalar("SELECT COUNT(*) FROM [" + Received + "]"));
            string[] columns = { Received + "No", "Date", "AccountNo", "Account", "Currency", "Type", "GroupingNo", "Grouping", "UserId", "Expl" };
            Assert.Equal(new object[] { 42, new DateTime(2024, 4, 3), 1, "Ali", "اجاره", 2, 2, "Bank", 1, "R1" },
                columns.Select(column => TestDatabase.Value("SELECT [" + column + "] FROM [" + Received + "] WHERE [Value] = @Value", 1500)));
            // Serial 45390 is 98 days after 45292 (2024-01-01), which in leap 2024 is April 8.
            Assert.Equal(43, TestDatabase.Value("SELECT [" + Received + "No] FROM [" + Received + "] WHERE [Value] = @Value", 2500));
            Assert.Equal(new DateTime(2024, 4, 8), TestDatabase.Value("SELECT [Date] FROM [" + Received + "] WHERE [Value] = @Value", 2500));
            ConnectionHolder.Connection.Close();
        }

        // The product import (ProductExcelImporter, of another version: nothing here opens it), on
        // its tables as its SQL names them. Importing again replaces the rows of the first import.
        [Fact]
        public void ProductsImportedAgainReplaceTheFirstImport()
        {
            TestDatabase.Create();
            User.CurrentUser = new User(1, "admin");
            TestDatabase.Value("CREATE TABLE Products ([ProductID] COUNTER PRIMARY KEY, [SubID] LONG, [CodeA] TEXT(50), [CodeParent] LONG, [IDGrp] LONG, [LibGrp] TEXT(50), [LibA] LONG, [DateCours] DATETIME, [Prix] DOUBLE, [Volume] TEXT(50), [R] DOUBLE, [Ratio] DOUBLE, [InstrumentID] LONG, [UserID] LONG, [Type] TEXT(10))");
            TestDatabase.Value("CREATE TABLE ProdGrp ([IDGrp] COUNTER PRIMARY KEY, [LibGrp] TEXT(50), [symbole] TEXT(50))");
            TestDatabase.Value("CREATE TABLE Instruments ([InsID] COUNTER PRIMARY KEY, [symbole] TEXT(50))");
            TestDatabase.Value("INSERT INTO ProdGrp ([LibGrp], [symbole]) VALUES (@LibGrp, @symbole)", "SECTEUR BANQUES", "BQ");
            TestDatabase.Value("INSERT INTO Instruments ([symbole]) VALUES (@symbole)", "Action");
            TestDatabase.Value("INSERT INTO Products ([CodeA], [Type]) VALUES (@CodeA, @Type)", "ATW", "CMP");
            string path = Xlsx(
                new object[] { "Symbole", "Lib_fr", "Date", "Libelle", "R", "Prix", "Volume" },
                new object[] { "BQ", "Action", "2024-04-05", "atw", 100.0, 120.0, "10" });

            // The same sheet is imported twice under subID "1".
            for (int run = 0; run < 2; run++)
                Dialogs.Use<ExcelImportWizardForm>(() => ProductExcelImporter.ShowImportWizard("1"), wizard =>
                {
                    wizard.Import(path);
                    wizard.Close();
                });

            Assert.Equal(2, TestDatabase.Value("SELECT COUNT(*) FROM Products WHERE [SubID] = @SubID", 1));
            // BQ in the sheet matches the ProdGrp row with IDGrp 1, and the product takes that
            // row's LibGrp.
            Assert.Equal("SECTEUR BANQUES", TestDatabase.Value("SELECT [LibGrp] FROM Products WHERE [IDGrp] = @IDGrp", 1));
        }

        [Fact]
        public void CellsAreConvertedToTheFieldTypesAndABadOrMissingCellMakesTheRowInvalid()
        {
            // The first row names the columns, and the second has a blank for each.
            string[,] schema = { { "Code", "Day", "Amount", "Kind", "Note" }, { "", "", "", "", "" } };
            List<ExcelRow> rows = null;
            int calls = 0;
            // The callback receives all rows in one call, valid or not, and counts its calls.
            ExcelData data = new ExcelData(schema, (list, flag) => { rows = list; calls++; return true; });
            data.Fields.Add(new ExcelField("Code", false, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField("Day", false, "", null, ExcelDataType.Date, ""));
            data.Fields.Add(new ExcelField("Amount", false, "", null, ExcelDataType.Double, ""));
            data.Fields.Add(new ExcelField("Kind", false, "", text => { if (text == "bad") throw new ArgumentException(); return "kind " + text; }, ExcelDataType.String, ""));
            // Note, the only field given true, may be empty: its missing cell becomes "" and the
            // row stays valid, while a missing Code makes the row invalid.
            data.Fields.Add(new ExcelField("Note", true, "", null, ExcelDataType.String, ""));
            string path = Xlsx(
                new object[] { " code ", "DAY", "Amount", "Kind", "Note" },
                new object[] { 1234.0, "1403/01/01", "۱٬۲۳۴٫۵", "a", null },
                new object[] { 12.5, 45292.0, 7.0, "b", 5.0 },
                new object[] { "x", "not a date", "many", "bad", "n" },
                new object[] { null, "2024-01-02", 1.0, "c", "n" });

            using (ExcelImportWizardForm wizard = new ExcelImportWizardForm(data, false))
                wizard.Import(path);

            Assert.Equal(1, calls);
            // 1234 becomes the text "1234"; 1403/01/01 becomes 2024-03-20; Persian digits with
            // their separators parse as 1234.5; Kind passes through its converter.
            Assert.Equal(new object[] { "1234", new DateTime(2024, 3, 20), 1234.5, "kind a", "" }, rows[0].Values);
            // Serial 45292 is 2024-01-01, and 5.0 in a text field becomes "5".
            Assert.Equal(new object[] { "12.5", new DateTime(2024, 1, 1), 7.0, "kind b", "5" }, rows[1].Values);
            Assert.True(rows[0].IsValid && rows[1].IsValid);
            Assert.False(rows[2].IsValid);
            // Every bad cell of the row is named in field order, joined by '؛ '; a converter that
            // throws counts as a bad cell.
            Assert.Equal("«Day» درست نیست: not a date؛ «Amount» درست نیست: many؛ «Kind» درست نیست: bad", rows[2].Desc);
            Assert.False(rows[3].IsValid);
            Assert.Equal("«Code» خالی است", rows[3].Desc);
            // SourceRow is the sheet row number, with the header as row 1.
            Assert.Equal(5, rows[3].SourceRow);
        }

        [Fact]
        public void ASheetWithoutARequiredColumnIsNotImported()
        {
            string path = Xlsx(new object[] { "Account", "Date" }, new object[] { "1001", "2024-01-01" });
            List<string> messages = null;
            Dialogs.Use<ExcelImportWizardForm>(() => DocumentImporter.ShowSimpleImportWizard("حسابهای بستانکاری", DocTypes.Creditor), wizard =>
            {
                // Account and Date are present, so the one message names only the missing value
                // column, and no result row is filled.
                messages = Dialogs.Answer(() => wizard.Import(path));
                Assert.Equal(0, ((ListView)Dialogs.Find(wizard, "resultListView")).Items.Count);
                wizard.Close();
            });
            Assert.Equal(new[] { "این ستون‌ها در برگه نیستند: القيمة" }, messages);
        }
    }
}
