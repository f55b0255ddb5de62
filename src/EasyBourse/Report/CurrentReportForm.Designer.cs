#region

using System.Windows.Forms;
using ValdaLor.Controls;

#endregion

namespace EasyBourse.Report
{
    partial class CurrentReportForm
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed;
        ///     otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurrentReportForm));
            this.pbPageSetup = new System.Windows.Forms.ToolStripButton();
            this.pbPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.pbPrint = new System.Windows.Forms.ToolStripButton();
            this.pbToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.comboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.pbToHtml = new System.Windows.Forms.ToolStripButton();
            this.pbToExcel = new System.Windows.Forms.ToolStripButton();
            this.pbToPdf = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pbToolStrip2 = new System.Windows.Forms.ToolStrip();
            this.pbFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cmbIndustryId = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cmbSubCategoryIsicId = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.cmbSubIsicId = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.saderatChecbox = new ValdaLor.Controls.ToolStripCheckBox();
            this.checkdiagram = new ValdaLor.Controls.ToolStripCheckBox();
            this.wayButton = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureButton2 = new System.Windows.Forms.Button();
            this.sortcomboBox1 = new System.Windows.Forms.ComboBox();
            this.sortcomboBox2 = new System.Windows.Forms.ComboBox();
            this.pictureButton1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.wayCompute = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.SelectAllbut = new System.Windows.Forms.ToolStripButton();
            this.NoneSelectbut = new System.Windows.Forms.ToolStripButton();
            this.CustomSelectbut = new System.Windows.Forms.ToolStripButton();
            this.CustomSortbut = new System.Windows.Forms.ToolStripButton();
            this.pictureButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbToolStrip1.SuspendLayout();
            this.pbToolStrip2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.wayButton.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbPageSetup
            // 
            this.pbPageSetup.Image = global::EasyBourse.Properties.Resources.F_pdf;
            this.pbPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pbPageSetup.Name = "pbPageSetup";
            this.pbPageSetup.Size = new System.Drawing.Size(101, 22);
            this.pbPageSetup.Text = "تنظیم صفحه";
            this.pbPageSetup.Click += new System.EventHandler(this.PageSetupButton_Click);
            // 
            // pbPrintPreview
            // 
            this.pbPrintPreview.Image = global::EasyBourse.Properties.Resources.F_camera;
            this.pbPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pbPrintPreview.Name = "pbPrintPreview";
            this.pbPrintPreview.Size = new System.Drawing.Size(87, 22);
            this.pbPrintPreview.Text = "پیش نمایش";
            this.pbPrintPreview.ToolTipText = "پیش نمایش";
            this.pbPrintPreview.Click += new System.EventHandler(this.PrintPreviewButton_Click);
            // 
            // pbPrint
            // 
            this.pbPrint.Image = global::EasyBourse.Properties.Resources.F_print;
            this.pbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pbPrint.Name = "pbPrint";
            this.pbPrint.Size = new System.Drawing.Size(49, 22);
            this.pbPrint.Text = "چاپ";
            this.pbPrint.ToolTipText = "چاپ";
            this.pbPrint.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // pbToolStrip1
            // 
            this.pbToolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pbPrint,
            this.pbPrintPreview,
            this.pbPageSetup,
            this.toolStripSeparator1,
            this.comboBox1,
            this.pbToHtml,
            this.pbToExcel,
            this.pbToPdf,
            this.pictureButton3});
            this.pbToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.pbToolStrip1.Name = "pbToolStrip1";
            this.pbToolStrip1.Size = new System.Drawing.Size(1002, 25);
            this.pbToolStrip1.TabIndex = 7;
            this.pbToolStrip1.Text = "pbToolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.comboBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.Items.AddRange(new object[] {
            "عمودی",
            "افقی"});
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(75, 25);
            // 
            // pbToHtml
            // 
            this.pbToHtml.Image = global::EasyBourse.Properties.Resources.F_next;
            this.pbToHtml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pbToHtml.Name = "pbToHtml";
            this.pbToHtml.Size = new System.Drawing.Size(60, 22);
            this.pbToHtml.Text = "تحلیل";
            this.pbToHtml.ToolTipText = "تحلیل";
            this.pbToHtml.Click += new System.EventHandler(this.btShow_Click);
            // 
            // pbToExcel
            // 
            this.pbToExcel.Image = global::EasyBourse.Properties.Resources.F_excel;
            this.pbToExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pbToExcel.Name = "pbToExcel";
            this.pbToExcel.Size = new System.Drawing.Size(102, 22);
            this.pbToExcel.Text = "بحالت فایل اکسل";
            this.pbToExcel.ToolTipText = "بحالت فایل  اکسل";
            this.pbToExcel.Click += new System.EventHandler(this.ToExcel_Click);
            // 
            // pbToPdf
            // 
            this.pbToPdf.Image = global::EasyBourse.Properties.Resources.F_PC;
            this.pbToPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pbToPdf.Name = "pbToPdf";
            this.pbToPdf.Size = new System.Drawing.Size(92, 22);
            this.pbToPdf.Text = "بحالت فایل پی دی اف";
            this.pbToPdf.ToolTipText = "بحالت فایل  پی دی اف";
            this.pbToPdf.Click += new System.EventHandler(this.ToPdf_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "گزارش";
            this.saveFileDialog1.Filter = "Microsoft Office Excel File |*.xls";
            // 
            // pbToolStrip2
            // 
            this.pbToolStrip2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pbFilter,
            this.toolStripLabel1,
            this.cmbIndustryId,
            this.toolStripLabel2,
            this.cmbSubCategoryIsicId,
            this.toolStripLabel3,
            this.cmbSubIsicId,
            this.saderatChecbox,
            this.checkdiagram});
            this.pbToolStrip2.Location = new System.Drawing.Point(0, 25);
            this.pbToolStrip2.Name = "pbToolStrip2";
            this.pbToolStrip2.Size = new System.Drawing.Size(1002, 25);
            this.pbToolStrip2.TabIndex = 9;
            this.pbToolStrip2.Text = "pbToolStrip2";
            // 
            // pbFilter
            // 
            this.pbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pbFilter.Image = global::EasyBourse.Properties.Resources.F_right;
            this.pbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pbFilter.Name = "pbFilter";
            this.pbFilter.Size = new System.Drawing.Size(23, 22);
            this.pbFilter.Click += new System.EventHandler(this.pbFilter_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel1.Text = "صنعت :";
            // 
            // cmbIndustryId
            // 
            this.cmbIndustryId.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbIndustryId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIndustryId.HighlightMatches = false;
            this.cmbIndustryId.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbIndustryId.Name = "cmbIndustryId";
            this.cmbIndustryId.Size = new System.Drawing.Size(140, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel2.Text = "حوزه :";
            // 
            // cmbSubCategoryIsicId
            // 
            this.cmbSubCategoryIsicId.DropDownWidth = 250;
            this.cmbSubCategoryIsicId.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbSubCategoryIsicId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSubCategoryIsicId.HighlightMatches = false;
            this.cmbSubCategoryIsicId.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbSubCategoryIsicId.Name = "cmbSubCategoryIsicId";
            this.cmbSubCategoryIsicId.Size = new System.Drawing.Size(140, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(31, 22);
            this.toolStripLabel3.Text = "گروه";
            // 
            // cmbSubIsicId
            // 
            this.cmbSubIsicId.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbSubIsicId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSubIsicId.HighlightMatches = false;
            this.cmbSubIsicId.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbSubIsicId.Name = "cmbSubIsicId";
            this.cmbSubIsicId.Size = new System.Drawing.Size(140, 25);
            // 
            // saderatChecbox
            // 
            this.saderatChecbox.BackColor = System.Drawing.Color.Transparent;
            this.saderatChecbox.Checked = false;
            this.saderatChecbox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.saderatChecbox.Font = new System.Drawing.Font("Arial", 9F);
            this.saderatChecbox.Name = "saderatChecbox";
            this.saderatChecbox.Size = new System.Drawing.Size(114, 22);
            this.saderatChecbox.Text = "محاسبات صادرات";
            // 
            // checkdiagram
            // 
            this.checkdiagram.BackColor = System.Drawing.Color.Transparent;
            this.checkdiagram.Checked = false;
            this.checkdiagram.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkdiagram.Font = new System.Drawing.Font("Arial", 9F);
            this.checkdiagram.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.checkdiagram.Name = "checkdiagram";
            this.checkdiagram.Size = new System.Drawing.Size(82, 22);
            this.checkdiagram.Text = "همراه نمودار";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.checkedListBox1);
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.wayButton);
            this.splitContainer1.Panel1.Controls.Add(this.wayCompute);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1002, 350);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 14;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            "ردیف",
            "معرف اصلی",
            "معرف فرعی",
            "نام",
            "نام فارسی",
            "تعداد سهام پایانی",
            "تعداد تقریبی سهام پایانی",
            "حجم معاملات پایانی",
            "درصد حجم معاملات پایانی",
            "قیمت متوسط پایانی",
            "تغییرات حجم معاملات پایانی",
            "حجم معاملات پایانی با تنظیم صندوق",
            "میانگین هندسی حجم معاملات پایانی"});
            this.checkedListBox1.Location = new System.Drawing.Point(0, 171);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(200, 157);
            this.checkedListBox1.TabIndex = 10;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(798, 350);
            this.webBrowser1.TabIndex = 9;
            // 
            // wayButton
            // 
            this.wayButton.AutoSize = true;
            this.wayButton.Controls.Add(this.tableLayoutPanel1);
            this.wayButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.wayButton.Location = new System.Drawing.Point(0, 60);
            this.wayButton.Name = "wayButton";
            this.wayButton.Size = new System.Drawing.Size(200, 111);
            this.wayButton.TabIndex = 38;
            this.wayButton.TabStop = false;
            this.wayButton.Text = "روش استخراج";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.pictureButton2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.sortcomboBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.sortcomboBox2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureButton1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(194, 91);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // pictureButton2
            // 
            this.pictureButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureButton2.Image = global::EasyBourse.Properties.Resources.asc;
            this.pictureButton2.Location = new System.Drawing.Point(1, 59);
            this.pictureButton2.Margin = new System.Windows.Forms.Padding(1);
            this.pictureButton2.Name = "pictureButton2";
            this.pictureButton2.Size = new System.Drawing.Size(48, 28);
            this.pictureButton2.TabIndex = 32;
            this.pictureButton2.UseVisualStyleBackColor = true;
            this.pictureButton2.Click += new System.EventHandler(this.pictureButton2_Click);
            // 
            // sortcomboBox1
            // 
            this.sortcomboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sortcomboBox1.DropDownHeight = 300;
            this.sortcomboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortcomboBox1.DropDownWidth = 142;
            this.sortcomboBox1.FormattingEnabled = true;
            this.sortcomboBox1.IntegralHeight = false;
            this.sortcomboBox1.Location = new System.Drawing.Point(51, 29);
            this.sortcomboBox1.Margin = new System.Windows.Forms.Padding(1);
            this.sortcomboBox1.Name = "sortcomboBox1";
            this.sortcomboBox1.Size = new System.Drawing.Size(142, 22);
            this.sortcomboBox1.TabIndex = 30;
            // 
            // sortcomboBox2
            // 
            this.sortcomboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sortcomboBox2.DropDownHeight = 300;
            this.sortcomboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortcomboBox2.FormattingEnabled = true;
            this.sortcomboBox2.IntegralHeight = false;
            this.sortcomboBox2.Location = new System.Drawing.Point(51, 59);
            this.sortcomboBox2.Margin = new System.Windows.Forms.Padding(1);
            this.sortcomboBox2.Name = "sortcomboBox2";
            this.sortcomboBox2.Size = new System.Drawing.Size(142, 22);
            this.sortcomboBox2.TabIndex = 29;
            // 
            // pictureButton1
            // 
            this.pictureButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureButton1.Image = global::EasyBourse.Properties.Resources.asc;
            this.pictureButton1.Location = new System.Drawing.Point(1, 29);
            this.pictureButton1.Margin = new System.Windows.Forms.Padding(1);
            this.pictureButton1.Name = "pictureButton1";
            this.pictureButton1.Size = new System.Drawing.Size(48, 28);
            this.pictureButton1.TabIndex = 31;
            this.pictureButton1.UseVisualStyleBackColor = true;
            this.pictureButton1.Click += new System.EventHandler(this.ChangeButtonSort1_Image);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(53, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 25);
            this.label1.TabIndex = 34;
            this.label1.Text = "ترتیب نخست";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(1, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 23);
            this.label2.TabIndex = 35;
            this.label2.Text = "نوع ترتیب";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wayCompute
            // 
            this.wayCompute.Dock = System.Windows.Forms.DockStyle.Top;
            this.wayCompute.Image = global::EasyBourse.Properties.Resources.F_lock;
            this.wayCompute.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wayCompute.Location = new System.Drawing.Point(0, 0);
            this.wayCompute.Name = "wayCompute";
            this.wayCompute.Size = new System.Drawing.Size(200, 60);
            this.wayCompute.TabIndex = 37;
            this.wayCompute.Text = "روش محاسبات";
            this.wayCompute.UseVisualStyleBackColor = true;
            this.wayCompute.Click += new System.EventHandler(this.btShow_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectAllbut,
            this.NoneSelectbut,
            this.CustomSelectbut,
            this.CustomSortbut});
            this.statusStrip1.Location = new System.Drawing.Point(0, 328);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(200, 22);
            this.statusStrip1.TabIndex = 39;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // SelectAllbut
            // 
            this.SelectAllbut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SelectAllbut.Image = global::EasyBourse.Properties.Resources.F_checkAll;
            this.SelectAllbut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SelectAllbut.Name = "SelectAllbut";
            this.SelectAllbut.Size = new System.Drawing.Size(23, 20);
            this.SelectAllbut.ToolTipText = "نمایش همه ستونها";
            this.SelectAllbut.Click += new System.EventHandler(this.SelectAllbut_Click);
            // 
            // NoneSelectbut
            // 
            this.NoneSelectbut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NoneSelectbut.Image = global::EasyBourse.Properties.Resources.F_unCheckAll;
            this.NoneSelectbut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NoneSelectbut.Name = "NoneSelectbut";
            this.NoneSelectbut.Size = new System.Drawing.Size(23, 20);
            this.NoneSelectbut.ToolTipText = "عدم نمایش هیچ ستونی";
            this.NoneSelectbut.Click += new System.EventHandler(this.NoneSelectbut_Click);
            // 
            // CustomSelectbut
            // 
            this.CustomSelectbut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CustomSelectbut.Image = global::EasyBourse.Properties.Resources.F_custom;
            this.CustomSelectbut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CustomSelectbut.Name = "CustomSelectbut";
            this.CustomSelectbut.Size = new System.Drawing.Size(23, 20);
            this.CustomSelectbut.ToolTipText = "نمایش شخصی سازی شدة ستونها";
            this.CustomSelectbut.Click += new System.EventHandler(this.CustomSelectbut_Click);
            // 
            // CustomSortbut
            // 
            this.CustomSortbut.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.CustomSortbut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CustomSortbut.Image = global::EasyBourse.Properties.Resources.F_save;
            this.CustomSortbut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CustomSortbut.Name = "CustomSortbut";
            this.CustomSortbut.Size = new System.Drawing.Size(23, 20);
            this.CustomSortbut.ToolTipText = "ذخیره ترتیب و نمایش ستونهای فوق";
            this.CustomSortbut.Click += new System.EventHandler(this.CustomSortbut_Click);
            // 
            // pictureButton3
            // 
            this.pictureButton3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pictureButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pictureButton3.Image = global::EasyBourse.Properties.Resources.asc;
            this.pictureButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pictureButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pictureButton3.Name = "pictureButton3";
            this.pictureButton3.Size = new System.Drawing.Size(23, 22);
            this.pictureButton3.Click += new System.EventHandler(this.pictureButton3_Click);
            // 
            // CurrentReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 400);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pbToolStrip2);
            this.Controls.Add(this.pbToolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CurrentReportForm";
            this.Text = "جدول داده ها";
            this.Load += new System.EventHandler(this.CurrentReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CurrentReport_KeyDown);
            this.pbToolStrip1.ResumeLayout(false);
            this.pbToolStrip1.PerformLayout();
            this.pbToolStrip2.ResumeLayout(false);
            this.pbToolStrip2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.wayButton.ResumeLayout(false);
            this.wayButton.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStripButton pbPageSetup;
        private ToolStripButton pbPrintPreview;
        private ToolStripButton pbPrint;
        private ToolStrip pbToolStrip1;
        private ToolStripButton pbToHtml;
        private ToolStripButton pbToExcel;
        private ToolStripButton pbToPdf;
        private ToolStrip pbToolStrip2;
        private ToolStripLabel toolStripLabel1;
        private EasyCompletionToolStripComboBox cmbIndustryId;
        private ToolStripLabel toolStripLabel2;
        private EasyCompletionToolStripComboBox cmbSubCategoryIsicId;
        private ToolStripLabel toolStripLabel3;
        private EasyCompletionToolStripComboBox cmbSubIsicId;
        private SplitContainer splitContainer1;
        private CheckedListBox checkedListBox1;
        private WebBrowser webBrowser1;
        private ToolStripCheckBox saderatChecbox;
        private SaveFileDialog saveFileDialog1;
        private ToolStripCheckBox checkdiagram;
        private GroupBox wayButton;
        private TableLayoutPanel tableLayoutPanel1;
        private Button pictureButton2;
        private ComboBox sortcomboBox1;
        private ComboBox sortcomboBox2;
        private Button pictureButton1;
        private Label label1;
        private Label label2;
        private Button wayCompute;
        private StatusStrip statusStrip1;
        private ToolStripButton pictureButton3;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox comboBox1;
        private ToolStripButton pbFilter;
        private ToolStripButton SelectAllbut;
        private ToolStripButton NoneSelectbut;
        private ToolStripButton CustomSelectbut;
        private ToolStripButton CustomSortbut;
    }
}
