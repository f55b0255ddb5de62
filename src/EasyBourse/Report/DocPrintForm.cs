/*
 * Shows one accounting document as an HTML page in a WebBrowser, from which the user can print,
 * preview, set up the page or export to PDF. The constructor stores the document id, document type
 * and paper type. Load wires the paper combo and key handlers, then calls GetDocData. GetDocData
 * runs the command built by GetSQL, turns each reader row into two opposite ledger lines, totals
 * the amounts and passes everything to ReportRenderer.GetDocPrint. Changing the paper size runs
 * the query again and rebuilds the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyBourse.Properties;

namespace EasyBourse.Report
{
	/// <summary>
	/// The form shows and exports a single document, chosen by id and type when it is constructed.
	/// </summary>
	public class DocPrintForm : LocalForm
	{
		// Fields
		private List<string> ColHead;
		/// <summary>
		/// Each row is six display strings in ColHead order, and each reader row adds two of them.
		/// </summary>
		private List<string[]> Data;
		private IContainer components;
		private int DocID;
		private List<string[]> ExcelData;
		private PrintTypes PrintType;
		private ToolStripButton ToolStrip_Print;
		private ToolStripButton ToolStrip_PrintPreview;
		private ToolStripButton ToolStrip_PrinterSetting;
		private ToolStrip ToolStrip_Report;
		private ToolStripSeparator ToolStrip_Separator_1;
		private ToolStripComboBox ToolStrip_SelectPrintType;
		private SaveFileDialog Dialog_Excel;
		private WebBrowser Doc_Print;
		private ToolStripButton ToolStrip_ExcelExport;
		/// <summary>
		/// Chooses which stored procedure GetSQL calls.
		/// </summary>
		private DocTypes DocType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocPrintForm(int id, DocTypes dt, PrintTypes pt)
		{
			this.components = null;
			InitializeComponent();
			ControlTools.SetFormFont(this);
			this.DocID = id;
			this.DocType = dt;
			this.PrintType = pt;
			// The combo index is set here, before Load attaches its SelectedIndexChanged handler,
			// so this choice does not start an extra query.
			switch (this.PrintType)
			{
				case PrintTypes.A4:
					this.ToolStrip_SelectPrintType.SelectedIndex = 0;
					return;

				case PrintTypes.A5:
					this.ToolStrip_SelectPrintType.SelectedIndex = 1;
					return;

				case PrintTypes.Thermal:
					// For thermal paper the form gets a fixed 550x500 size. The combo stays hidden
					// with no selection (index -1), which GetDocData treats as A4.
					base.Size = new Size(550, 500);
					this.ToolStrip_SelectPrintType.Visible = false;
					this.ToolStrip_ExcelExport.Text = "خروجی Pdf";
					return;
			}
		}
		/// <summary>
		/// The handlers are attached only now, so the index set in the constructor raises no event,
		/// and GetDocData fills the preview once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DocPrintForm_Load(object sender, EventArgs e)
		{
			this.ToolStrip_SelectPrintType.SelectedIndexChanged += new EventHandler(this.ToolStrip_SelectPrintType_SelectedIndexChanged);
			this.Doc_Print.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Doc_Print_PreviewKeyDown);
			this.GetDocData();
		}
		/// <summary>
		/// The keys are handled on the browser itself. Escape closes the form, Ctrl+P opens the
		/// print dialog, Ctrl+Q opens print preview and Ctrl+T exports to PDF.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Doc_Print_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				base.Close();
			else if (e.Control && (e.KeyCode == Keys.P))
				Doc_Print.ShowPrintDialog();
			else if (e.Control && (e.KeyCode == Keys.Q))
				Doc_Print.ShowPrintPreviewDialog();
			else if (e.Control && (e.KeyCode == Keys.T))
				Doc_Pdf_Click (sender, e);
		}
		/// <summary>
		/// Reloads the document the same way a change of paper type does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectPrintType_Changed(object sender, EventArgs e)
		{
			this.GetDocData();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolStrip_Print_Click(object sender, EventArgs e)
		{
			Doc_Print.ShowPrintDialog();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolStrip_PrintPreview_Click(object sender, EventArgs e)
		{
			Doc_Print.ShowPrintPreviewDialog();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolStrip_PrinterSetting_Click(object sender, EventArgs e)
		{
			// Opens the browser's page setup dialog for margins and paper.
			Doc_Print.ShowPageSetupDialog();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolStrip_SelectPrintType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.GetDocData();
		}
		/// <summary>
		/// Rebuilds the whole preview from the database and is called again on every paper-type
		/// change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GetDocData()
		{
			// Only index 1 (A5) gives false. Index 0 (A4) and -1 (the thermal case, nothing
			// selected) both render the A4 layout.
			bool A4 = this.ToolStrip_SelectPrintType.SelectedIndex != 1;

			// New lists on each call stop a reload from appending to the rows of the previous one.
			this.ColHead = new List<string>();
			this.Data = new List<string[]>();
			this.ExcelData = new List<string[]>();

			string Header = Resources.Doc_Print_Header;
			string[] Footer = new string[] { "جمع کل", "", "" };

			// The shared connection opened here is closed after the reader, at the end of the
			// loop.
			Utils.OpenConnection();
			string sql = this.GetSQL();
			OleDbCommand comm = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
			OleDbDataReader dr = comm.ExecuteReader();
			// Each reader row adds its Amount once, even though it yields a debit line and a
			// credit line, so both columns add up to this value.
			double D_Total = 0;
			this.ColHead.Add("تاریخ سند");
			ColHead.Add("شماره سند");
			ColHead.Add("کد حساب");
			ColHead.Add("شرح");
			ColHead.Add("مدیون(" + CurrencyLabel.Currency + ")");
			ColHead.Add("بستانکار(" + CurrencyLabel.Currency + ")");
			// Each row with a non-empty SubAccountFullCode overwrites this text. An
			// AccountFullName is added after " - ". A row with code X and name N gives "حساب X -
			// N", and a later row with only a name adds " - name" to that text.
			String DescribeTotalBuySell = "";
			while (dr.Read())
			{
				// Decides which column the row's Amount goes into on its first line.
				bool IsDebtor = ReportValues.IsDebtor(int.Parse(dr["SubAccountCode"].ToString()));

				if(dr["SubAccountFullCode"].ToString()!="")
				{
					DescribeTotalBuySell = "حساب " + dr["SubAccountFullCode"].ToString();
				}
				if(dr["AccountFullName"].ToString()!="")
				{
					if(DescribeTotalBuySell!="")
					{
						DescribeTotalBuySell += "" + " - ";
					}
					DescribeTotalBuySell = DescribeTotalBuySell + "" + dr["AccountFullName"].ToString();
				}


				string[] strArray;
				string[] strArray2;
				string[] item = new string[6];
				item[0] = Formatters.Formatting.ToPersianDateString(DateTime.Parse(dr["DocDate"].ToString()));
				item[1] = ReportValues.GetSubAccountTitle(int.Parse(dr["SubAccountCode"].ToString()), int.Parse(dr["AccountCode"].ToString()));
				item[2] = dr["SubAccountFullCode"].ToString();
				item[3] = dr["RowRemarks"].ToString();
				// Debtor case, with Amount 1000: the first line (RowRemarks) shows 0 debit and
				// 1000 credit, and the second line (CostTitle) shows 1000 debit and 0 credit.
				if (IsDebtor)
				{
					item[4] = Utils.ToNumberString(0, true);
					item[5] = Utils.ToNumberString(double.Parse(dr["Amount"].ToString()), true);
					strArray = new string[] { item[0], item[1], item[2], item[3], item[4], item[5] };
					this.Data.Add(strArray);
					// A new array keeps the second line from sharing storage with the row just
					// added.
					item = new string[6];
					item[0] = Formatters.Formatting.ToPersianDateString(DateTime.Parse(dr["DocDate"].ToString()));
					item[1] = ReportValues.GetSubAccountTitle(int.Parse(dr["SubAccountCode"].ToString()), int.Parse(dr["AccountCode"].ToString()));
					item[2] = dr["SubAccountFullCode"].ToString();
					item[3] = dr["CostTitle"].ToString();
					item[4] = Utils.ToNumberString(double.Parse(dr["Amount"].ToString()), true);
					item[5] = Utils.ToNumberString(0, true);
					strArray2 = new string[] { item[0], item[1], item[2], item[3], item[4], item[5] };
					this.Data.Add(strArray2);
					D_Total += double.Parse(dr["Amount"].ToString());
				}
				else
				{
					// The mirror case: the first line carries the debit and the CostTitle line
					// carries the credit.
					item[4] = Utils.ToNumberString(double.Parse(dr["Amount"].ToString()), true);
					item[5] = Utils.ToNumberString(0, true);
					strArray = new string[] { item[0], item[1], item[2], item[3], item[4], item[5] };
					this.Data.Add(strArray);
					item = new string[6];
					item[0] = Formatters.Formatting.ToPersianDateString(DateTime.Parse(dr["DocDate"].ToString()));
					item[1] = ReportValues.GetSubAccountTitle(int.Parse(dr["SubAccountCode"].ToString()), int.Parse(dr["AccountCode"].ToString()));
					item[2] = dr["SubAccountFullCode"].ToString();
					item[3] = dr["CostTitle"].ToString();
					item[4] = Utils.ToNumberString(0, true);
					item[5] = Utils.ToNumberString(double.Parse(dr["Amount"].ToString()), true);
					strArray2 = new string[] { item[0], item[1], item[2], item[3], item[4], item[5] };
					this.Data.Add(strArray2);
					D_Total += double.Parse(dr["Amount"].ToString());
				}
			}

			// The reader is closed before the connection it depends on.
			dr.Close();
			AppData.ConnectionHolder.Connection.Close();
			// The total is written in words with the currency label. Both number columns show
			// D_Total, because every row added the same amount to each side.
			Footer[0] = "جمع کل : "+ Formatters.Formatting.NumberToWords(D_Total) + " " + CurrencyLabel.Currency;
			Footer[1] = Footer[2] = Utils.ToNumberString(D_Total, true);
			this.Doc_Print.Refresh();
			this.Doc_Print.DocumentText = ReportRenderer.GetDocPrint(Header, this.ColHead, this.Data, Footer, A4, DescribeTotalBuySell);
		}
		/// <summary>
		/// Builds an "exec" command by appending DocID to the procedure for the current DocType.
		/// Some types also pass Utils.DisplayData.CompanyType before the id. A DocType with no case
		/// returns an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSQL()
		{
			string  sql = "";
			switch (this.DocType)
			{
				case DocTypes.BuyFactor:
					sql = "exec spReport_Doc_Buy " + this.DocID;
					break;

				case DocTypes.SellFactor:
					sql = "exec spReport_Doc_Sell " + this.DocID;
					break;

				case DocTypes.BackFactor:
					sql = "exec spReport_Doc_BackFactor " + this.DocID;
					break;

				case DocTypes.Received:
					sql = "exec spReport_Doc_Received " + this.DocID;
					break;

				case DocTypes.Pay:
					sql = "exec spReport_Doc_Pay " + this.DocID;
					break;

				case DocTypes.Cost:
					sql = "exec spReport_Doc_Document_Cost " + this.DocID;
					break;

				case DocTypes.Creditor:
					sql = "exec spReport_Doc_Document_Walidan " + Utils.DisplayData.CompanyType + "," + this.DocID;
					break;

				case DocTypes.Debtor:
					sql = "exec spReport_Doc_Document_Walideen " + Utils.DisplayData.CompanyType + "," + this.DocID;
					break;

				case DocTypes.Income:
					sql = "exec spReport_Doc_Document_Income " + this.DocID;
					break;

				case DocTypes.Loan:
					sql = "exec spReport_Doc_Document_Loan " + this.DocID;
					break;

				// With id 7 and CompanyType 2 this gives "exec spReport_Doc_Document_Loan 7,2,7".
				case DocTypes.LoanDetail:
					sql = "exec spReport_Doc_Document_Loan " + this.DocID;
					sql = sql + "," + Utils.DisplayData.CompanyType + "," + this.DocID;
					break;

				case DocTypes.Transfer:
					sql = "exec spReport_Doc_Document_Transfer " + this.DocID;
					break;

				case DocTypes.Dealing:
					sql = "exec spReport_Doc_Document_Dealing " + this.DocID;
					break;

				case DocTypes.BuyCheck:
					sql = "exec spReport_Doc_Document_BuyCheck " + this.DocID;
					break;

				case DocTypes.SellCheck:
					sql = "exec spReport_Doc_Document_SellCheck " + this.DocID;
					break;

				case DocTypes.Fund:
					sql = "exec spReport_Doc_Document_Fund " + this.DocID;
					break;

				case DocTypes.Harvest:
					sql = "exec spReport_Doc_Document_Harvest " + this.DocID;
					break;

				case DocTypes.ReturnFactor:
					sql = "exec spReport_Doc_Document_ReturnFactor " + this.DocID;
					break;

				case DocTypes.Salary:
					sql = "exec spReport_Doc_Document_Salary_New " + Utils.DisplayData.CompanyType + "," + this.DocID;
					break;

				case DocTypes.Wage:
					sql = "exec spReport_Doc_Document_Wage " + this.DocID;
					break;
			}
			return sql;
		}
		/// <summary>
		/// Refuses when nothing has been rendered or there are no column headings. Otherwise it
		/// asks for a file name and writes ColHead and ExcelData through Utils.ExportExcel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolStrip_ExcelExport_Click(object sender, EventArgs e)
		{
			if ((this.Doc_Print.DocumentText == "") || (this.ColHead.Count == 0))
			{
				MessageBoxFa.Show("اطلاعاتی برای ایجاد فایل اکسل موجود نمی باشد", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
			}
			else if (this.Dialog_Excel.ShowDialog() == DialogResult.OK)
			{
				Utils.ExportExcel(this.Dialog_Excel.FileName, this.ColHead, this.ExcelData);
			}
		}
		/// <summary>
		/// Reached from the toolbar button and from Ctrl+T. It refuses only when the browser holds
		/// no document, and otherwise hands the browser to Utils.ExportPdf.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Doc_Pdf_Click(object sender, EventArgs e)
		{
			if(Doc_Print.DocumentText == "")
				MessageBoxFa.Show("اطلاعاتی برای ایجاد فایل پی دی اف موجود نمی باشد", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
			else Utils.ExportPdf(Doc_Print);
		}
		/// <summary>
		/// Disposes the designer component container when there is one, then the base form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the toolbar in the order settings, preview, print, separator, paper combo, export
		/// button, and wires the export button to Doc_Pdf_Click. The browser fills the space below
		/// the toolbar, and the Load handler is attached here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(DocPrintForm));
			this.ToolStrip_Print = new ToolStripButton();
			this.ToolStrip_PrintPreview = new ToolStripButton();
			this.ToolStrip_PrinterSetting = new ToolStripButton();
			this.ToolStrip_Report = new ToolStrip();
			this.ToolStrip_Separator_1 = new ToolStripSeparator();
			this.ToolStrip_SelectPrintType = new ToolStripComboBox();
			this.ToolStrip_ExcelExport = new ToolStripButton();
			this.Dialog_Excel = new SaveFileDialog();
			this.Doc_Print = new WebBrowser();
			this.ToolStrip_Report.SuspendLayout();
			base.SuspendLayout();
			this.ToolStrip_Print.Image = Resources.PrintImage();
			this.ToolStrip_Print.ImageTransparentColor = Color.Magenta;
			this.ToolStrip_Print.Name = "ToolStrip_Print";
			this.ToolStrip_Print.Size = new Size(0x65, 0x16);
			this.ToolStrip_Print.Text = "چاپ (Ctrl+P)";
			this.ToolStrip_Print.Click += new EventHandler(this.ToolStrip_Print_Click);
			this.ToolStrip_PrintPreview.Image = Resources.PrintPreviewImage();
			this.ToolStrip_PrintPreview.ImageTransparentColor = Color.Magenta;
			this.ToolStrip_PrintPreview.Name = "ToolStrip_PrintPreview";
			this.ToolStrip_PrintPreview.Size = new Size(0x57, 0x16);
			this.ToolStrip_PrintPreview.Text = "پیش نمایش";
			this.ToolStrip_PrintPreview.ToolTipText = "پیش نمایش چاپ (Ctrl+Q)";
			this.ToolStrip_PrintPreview.Click += new EventHandler(this.ToolStrip_PrintPreview_Click);
			this.ToolStrip_PrinterSetting.Image = Resources.PrinterSettingImage();
			this.ToolStrip_PrinterSetting.ImageTransparentColor = Color.Magenta;
			this.ToolStrip_PrinterSetting.Name = "ToolStrip_PrinterSetting";
			this.ToolStrip_PrinterSetting.Size = new Size(0x31, 0x16);
			this.ToolStrip_PrinterSetting.Text = "تنظیم";
			this.ToolStrip_PrinterSetting.ToolTipText = "تنظیمات چاپگر";
			this.ToolStrip_PrinterSetting.Click += new EventHandler(this.ToolStrip_PrinterSetting_Click);
			this.ToolStrip_Report.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.ToolStrip_Report.Items.AddRange(new ToolStripItem[] { this.ToolStrip_PrinterSetting, this.ToolStrip_PrintPreview, this.ToolStrip_Print, this.ToolStrip_Separator_1, this.ToolStrip_SelectPrintType, this.ToolStrip_ExcelExport });
			this.ToolStrip_Report.Location = new Point(0, 0);
			this.ToolStrip_Report.Name = "ToolStrip_Report";
			this.ToolStrip_Report.Size = new Size(0x26b, 0x19);
			this.ToolStrip_Report.TabIndex = 7;
			this.ToolStrip_Report.Text = "ToolStrip_Report";
			this.ToolStrip_Separator_1.Name = "ToolStrip_Separator_1";
			this.ToolStrip_Separator_1.Size = new Size(6, 0x19);
			this.ToolStrip_SelectPrintType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ToolStrip_SelectPrintType.FlatStyle = FlatStyle.Standard;
			this.ToolStrip_SelectPrintType.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.ToolStrip_SelectPrintType.Items.AddRange(new object[] { "A4", "A5" });
			this.ToolStrip_SelectPrintType.Name = "ToolStrip_SelectPrintType";
			this.ToolStrip_SelectPrintType.Size = new Size(0x4b, 0x19);
			this.ToolStrip_ExcelExport.Image = Resources.PdfExportImage();
			this.ToolStrip_ExcelExport.ImageTransparentColor = Color.Magenta;
			this.ToolStrip_ExcelExport.Name = "ToolStrip_ExcelExport";
			this.ToolStrip_ExcelExport.Size = new Size(0x5c, 0x16);
			this.ToolStrip_ExcelExport.Text = "خروجی Pdf";
			this.ToolStrip_ExcelExport.ToolTipText = "خروجی سند بصورت Pdf";
			this.ToolStrip_ExcelExport.Click += new EventHandler(this.Doc_Pdf_Click);
			this.Dialog_Excel.FileName = "فانکشن";
			this.Dialog_Excel.Filter = "pdf files (*.pdf)|*.pdf";
			this.Doc_Print.Dock = DockStyle.Fill;
			this.Doc_Print.Location = new Point(0, 0x19);
			this.Doc_Print.MinimumSize = new Size(20, 20);
			this.Doc_Print.Name = "Doc_Print";
			this.Doc_Print.Size = new Size(0x26b, 0x182);
			this.Doc_Print.TabIndex = 11;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(0x26b, 0x19b);
			base.Controls.Add(this.Doc_Print);
			base.Controls.Add(this.ToolStrip_Report);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "DocPrintForm";
			this.Text = "پیش نمایش چاپ سند";
			base.Load += new EventHandler(this.DocPrintForm_Load);
			this.ToolStrip_Report.ResumeLayout(false);
			this.ToolStrip_Report.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
