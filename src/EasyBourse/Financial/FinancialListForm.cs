/*
 * A Windows Forms list window for one kind of financial document, chosen by the DocTypes value
 * passed to the constructor. The constructor renames the window and columns, hides toolbar buttons
 * and removes list columns to suit that kind and the running software. Each activation calls
 * RetrieveData, which builds a SELECT from string-table fragments and DocumentString, limits it to
 * the two date pickers, and caches the rows in arrItem with their summed value in totalValue.
 * SearchData filters that cache in memory without touching the database. Add, edit, delete and
 * group-add reload the list after a confirmed change, while print, SMS and import pass the
 * selected IDs or the document kind to other forms.
 */
using AppData;
using DocumentImport;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Formatters;
using StringResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace EasyBourse.Financial
{
    public class FinancialListForm : LocalForm
    {
        #region Variable
        /// <summary>
        /// Cache of every row from the last RetrieveData call. SearchData rebuilds the visible list
        /// from this cache, so filtering never queries the database again.
        /// </summary>
        List<ListViewItem> arrItem = new List<ListViewItem>();
        /// <summary>
        /// Sum of the Value field over all cached rows. SearchData reuses it when the search box is
        /// empty instead of adding the rows up again.
        /// </summary>
        double totalValue = 0;

        /// <summary>
        /// Overwritten by the constructor before any query runs. RetrieveData, SortColumnStr and
        /// the shortcut checks all branch on it.
        /// </summary>
        DocTypes DocumentType = DocTypes.Received;
        /// <summary>
        /// Besides serving as a caption, this text is spliced into every SQL string built here (the
        /// SELECT list, the DELETE and the SMS query) and is passed to the import wizards. Each
        /// constructor case must therefore set a value those queries accept, not just a display
        /// title.
        /// </summary>
        string DocumentString = "مبالغ دریافت شده از اشخاص";
        int oID = 0;
        string oTitle = "";
        /// <summary>
        /// Appended as-is between the FROM fragment and the ORDER BY in RetrieveData. Nothing in
        /// this class assigns it, so it stays empty.
        /// </summary>
        string DefDetails = "";
        /// <summary>
        /// Reused across SMS sends. SmsButton_Click clears it first so that each send holds only
        /// the current selection.
        /// </summary>
        List<SMSMessage> smsMessages = new List<SMSMessage>();
        #endregion

        #region Constructor
        /// <summary>
        /// docType picks the document kind, and that choice drives titles, icons, visible buttons
        /// and which list columns survive. id and title are only stored here.
        /// </summary>
        public FinancialListForm(DocTypes docType, int id, string title)
        {
            // Must run first, because every later step reads or changes controls and columns that
            // it creates.
            InitializeComponent();

            ControlTools.SetFormFont(this);           
            // Setting 1 selects the large toolbar images. The Received, Fund and Income cases
            // check the same setting again to choose the large bill image.
            if (Utils.DisplayData.ToolbarImageSize == 1)
            { ControlTools.SetToolStripImage(mainToolStrip); }            
            DocumentType = docType;
            oID = id;
            oTitle = title;
            
            Utils.EditListViewCurrency(ref listView);
            // Every case sets the caption, DocumentString, column headers and icon, then removes
            // columns. The columns left must match the number of values RetrieveData writes per
            // row for that type, because the list shows TempStr slots in column order.
            switch (DocumentType)
            {
                case DocTypes.Received:
                    this.Text = "مبالغ دریافت شده از اشخاص";
                    DocumentString = "مبالغ دریافت شده از اشخاص";
                    listView.Columns[0].Text = "تاریخ دریافت";
                    listView.Columns[4].Text = "مجموع مبلغ دریافت شده";
                    this.Icon = global::EasyBourse.Properties.Resources.Received;
                    this.billButton.Image = global::EasyBourse.Properties.Resources.GetBill;
                    if (Utils.DisplayData.ToolbarImageSize == 1) this.billButton.Image = global::EasyBourse.Properties.Resources.GetBillBig;
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == Constants.Softwares.Loan)
                    {
                        // The designer creates nine columns (indices 0 to 8), so this drops the
                        // last one. Finance and Loan then show eight columns, filled by the eight
                        // values RetrieveData writes for non-Creditor, non-Debtor rows.
                        listView.Columns.RemoveAt(8);
                        billButton.Visible = billButton.Enabled = false;
                    }
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Bourse)
                    {
                        // Replaces this wording in the form's texts for the Bourse software only.
                        // The list items are loaded later, so they are not affected.
                        Utils.TextReplace(this, "دریافت شده", "وصول شده");
                        Utils.TextReplace(this, StringTable.Get(159568), "فروشنده");
                        printDocButton.Visible = printDocButton.Enabled = false;
                        billButton.Visible = billButton.Enabled = false;
                        listView.Columns.RemoveAt(8);
                    }
                    // Runs after the software checks, so a blocked menu hides the bill button even
                    // where those checks left it visible.
                    if (ControlTools.BlockMenu("ReceiveItem")) billButton.Visible = billButton.Enabled = false;
                    break;
                case DocTypes.Pay:
                    this.Text = "مبالغ پرداخت شده به اشخاص";
                    DocumentString = "مبالغ پرداخت شده به اشخاص";
                    listView.Columns[0].Text = "تاریخ پرداخت";
                    listView.Columns[4].Text = "مجموع مبلغ پرداخت شده";
                    this.Icon = global::EasyBourse.Properties.Resources.Pay;
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == Constants.Softwares.Loan)
                    {
                        listView.Columns.RemoveAt(8);
                        billButton.Visible = billButton.Enabled = false;
                    }
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Bourse)
                    {
                        Utils.TextReplace(this, "پرداخت شده", "خريداري شده");
                        Utils.TextReplace(this, StringTable.Get(159568), "فروشنده");
                        printDocButton.Visible = printDocButton.Enabled = false;
                        billButton.Visible = billButton.Enabled = false;
                        listView.Columns.RemoveAt(8);
                    }
                    if (ControlTools.BlockMenu("PayItem")) billButton.Visible = billButton.Enabled = false;
                    break;
                case DocTypes.Fund:
                    this.Text = "أسناد قبض";
                    DocumentString = "أسناد قبض";
                    listView.Columns[0].Text = "تاریخ ثبت";
                    listView.Columns[4].Text = "مجموع مبلغ دریافت شده";
                    this.Icon = global::EasyBourse.Properties.Resources.Received;
                    this.billButton.Image = global::EasyBourse.Properties.Resources.GetBill;

                    if (Utils.DisplayData.ToolbarImageSize == 1) this.billButton.Image = global::EasyBourse.Properties.Resources.GetBillBig;
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == Constants.Softwares.Loan)
                    {
                        billButton.Visible = billButton.Enabled = false;
                    }
                    // Unlike Received and Pay, this removes the ninth column for every software.
                    listView.Columns.RemoveAt(8);
                    if (ControlTools.BlockMenu("ReceiveItem")) billButton.Visible = billButton.Enabled = false;
                    break;
                case DocTypes.Harvest:
                    this.Text = "أسناد صرف";
                    DocumentString = "أسناد صرف";
                    listView.Columns[0].Text = "تاريخ";
                    listView.Columns[4].Text = "مجموع مبلغ پرداخت شده";
                    this.Icon = global::EasyBourse.Properties.Resources.Pay;
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == Constants.Softwares.Loan)
                    {
                        billButton.Visible = billButton.Enabled = false;
                    }

                    listView.Columns.RemoveAt(8);
                    if (ControlTools.BlockMenu("PayItem")) billButton.Visible = billButton.Enabled = false;
                    break;
                case DocTypes.Income:
                    this.Text = "حساب درآمد";
                    DocumentString = "حسابهای درآمدی";
                    listView.Columns[0].Text = "تاریخ";
                    listView.Columns[1].Text = "نوع درآمد";
                    listView.Columns[4].Text = "مجموع مبلغ دریافت شده";
                    this.Icon = global::EasyBourse.Properties.Resources.Income;
                    this.billButton.Image = global::EasyBourse.Properties.Resources.GetBill;
                    if (Utils.DisplayData.ToolbarImageSize == 1) this.billButton.Image = global::EasyBourse.Properties.Resources.GetBillBig;
                    // The Ctrl+G, Ctrl+X and Ctrl+M handlers skip Income and Cost by the same
                    // rule, so hiding these buttons also matches the keyboard behaviour.
                    smsButton.Visible = groupAddButton.Visible = importButton.Visible = false;
                    smsButton.Enabled = groupAddButton.Enabled = importButton.Enabled = false;
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == Constants.Softwares.Loan)
                    {
                        billButton.Visible = billButton.Enabled = false;
                    }
                    listView.Columns.RemoveAt(8);
                    if (ControlTools.BlockMenu("ReceiveItem")) billButton.Visible = billButton.Enabled = false;
                    break;
                case DocTypes.Cost:
                    this.Text = "حساب هزینه";
                    DocumentString = "حسابهای هزینه";
                    listView.Columns[0].Text = "تاریخ";
                    listView.Columns[1].Text = "نوع هزینه";
                    listView.Columns[4].Text = "مجموع مبلغ پرداخت شده";
                    this.Icon = global::EasyBourse.Properties.Resources.Cost;
                    smsButton.Visible = groupAddButton.Visible = importButton.Visible = false;
                    smsButton.Enabled = groupAddButton.Enabled = importButton.Enabled = false;
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == Constants.Softwares.Loan)
                    {
                        billButton.Visible = billButton.Enabled = false;
                    }
                    listView.Columns.RemoveAt(8);
                    if (ControlTools.BlockMenu("PayItem")) billButton.Visible = billButton.Enabled = false;
                    break;
                case DocTypes.Creditor:
                    this.Text = "حسابهای بستانکاری";
                    DocumentString = "حسابهای بستانکاری";
                    listView.Columns[0].Text = "قرارداد ایجاد بدهکاری";
                    
                    this.Icon = global::EasyBourse.Properties.Resources.Creditor;
                    printA5Button.Visible = printThermalButton.Visible = billButton.Visible = false;
                    printA5Button.Enabled = printThermalButton.Enabled = billButton.Enabled = false;
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == Constants.Softwares.Loan)
                    {
                        billButton.Visible = billButton.Enabled = false;
                    }
                    // Worked trace from columns 0 to 8: removing at 4 drops original 4, removing
                    // at 4 again drops original 5, and removing at 5 twice drops originals 7 and
                    // 8. That leaves originals 0, 1, 2, 3 and 6, which matches the five values
                    // RetrieveData writes for Creditor and Debtor.
                    listView.Columns.RemoveAt(4);
                    listView.Columns.RemoveAt(4);
                    listView.Columns.RemoveAt(5);
                    listView.Columns.RemoveAt(5);
                    break;
                case DocTypes.Debtor:
                    this.Text = "حسابهای بدهکاری";
                    DocumentString = "حسابهای بدهکاری";
                    listView.Columns[0].Text = "قرارداد ایجاد طلب";

                    this.Icon = global::EasyBourse.Properties.Resources.Debtor;
                    printA5Button.Visible = printThermalButton.Visible = billButton.Visible = false;
                    printA5Button.Enabled = printThermalButton.Enabled = billButton.Enabled = false;
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == Constants.Softwares.Loan)
                    {
                        billButton.Visible = billButton.Enabled = false;
                    }
                    // The same four removals as Creditor, leaving five columns for the five values
                    // each row gets.
                    listView.Columns.RemoveAt(4);
                    listView.Columns.RemoveAt(4);
                    listView.Columns.RemoveAt(5);
                    listView.Columns.RemoveAt(5);
                    break;
                case DocTypes.Wage:
                    this.Text = "دستمزد بنود";
                    DocumentString = "دستمزد بنود";
                    listView.Columns[0].Text = "تاریخ تنظیم";
                    listView.Columns[4].Text = "مجموع مبلغ پرداخت شده";
                    this.Icon = global::EasyBourse.Properties.Resources.Pay;

                    // Leaves eight columns. The Salary branch below removes two more, and original
                    // columns 4 and 5 go because Salary rows skip the account type and account
                    // title values.
                    listView.Columns.RemoveAt(8);

                    // Under Salary and SalaryPlus this list only shows rows, so every print, SMS,
                    // bill and import action is hidden and disabled.
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Salary || AppState.AppContext.CurrentSoftware == Constants.Softwares.SalaryPlus)
                    {
                        billButton.Visible = billButton.Enabled = false;
                        smsButton.Visible = smsButton.Enabled = false;
                        printDocButton.Visible = printDocButton.Enabled = false;
                        printA5Button.Visible = printA5Button.Enabled = false;
                        printThermalButton.Visible = printThermalButton.Enabled = false;
                        importButton.Visible = importButton.Enabled = false;

                        listView.Columns.RemoveAt(4);
                        listView.Columns.RemoveAt(4);
                    }
                    if (ControlTools.BlockMenu("PayItem")) billButton.Visible = billButton.Enabled = false;
                    break;
            }                            
        }

        #endregion        

        #region Methods        
        /// <summary>
        /// Load runs before the first Activated event, so the pickers hold their defaults before
        /// FormActivated triggers the first query. Example: on the 10th, the range is the 3rd to
        /// the 10th.
        /// </summary>
        private void FormLoad(object sender, EventArgs e)
        {
            // Index 0 makes PeriodComboBox_SelectedIndexChanged leave the dates alone, so the
            // seven-day default set below is kept.
            periodComboBox.SelectedIndex = 0;
            PersianCalendarStart.Value = DateTime.Today.AddDays(-7);
            PersianCalendarEnd.Value = DateTime.Today;
            // Setting 1 switches both pickers away from the Persian calendar format.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                PersianCalendarStart.UsePersianFormat = false;
                PersianCalendarEnd.UsePersianFormat = false;
            }
        }     
        /// <summary>
        /// Reloads everything. It clears the list, the cache and the total, runs the date-filtered
        /// query, and then rebuilds the status labels, disables the row buttons, shows or hides the
        /// search button, and reapplies any search text.
        /// </summary>
        private void RetrieveData()
        {
            // The list is hidden while it is refilled and shown again after the status labels are
            // set.
            listView.Visible = false;
            listView.Items.Clear();
            arrItem.Clear();
            totalValue = 0;
            Utils.OpenConnection();
            // SortColumnStr supplies the select list, so it must include every field read in the
            // loop below: ID, Serial, Date, Value, Description, and, depending on the type,
            // AccountCode, AccountTitle and Receptor.
            var selectQueryString = "SELECT " + SortColumnStr() + StringTable.Get(580452) + DefDetails + " Order By Expr1";
            // Limits rows to those whose Date lies between the two picker values.
            var dacCmd = Utils.GetDateCmd(selectQueryString, "Date", PersianCalendarStart.Value, PersianCalendarEnd.Value);
            OleDbDataReader ItemReader = dacCmd.ExecuteReader();
            int i;
            string[] TempStr;
            while (ItemReader.Read())
            {
                i = 0;
                // The array is sized by the number of columns left, not the number of values
                // written. Slots that are never filled stay null, for example the ninth column of
                // Received when the software is not Finance, Loan or Bourse.
                TempStr = new string[listView.Columns.Count];
                TempStr[i++] = ItemReader["ID"].ToString();
                TempStr[i++] = ItemReader["Serial"].ToString();
                TempStr[i++] = Formatting.ToPersianDateString(DateTime.Parse(ItemReader["Date"].ToString()));
                TempStr[i++] = Utils.ToNumberStringList(double.Parse(ItemReader["Value"].ToString()), true);
                // Account fields are written only outside Salary and SalaryPlus and for types
                // other than Creditor and Debtor. This is how the constructor's column removals
                // keep columns and values aligned.
                if (AppState.AppContext.CurrentSoftware != Constants.Softwares.Salary && AppState.AppContext.CurrentSoftware != Constants.Softwares.SalaryPlus && DocumentType != DocTypes.Creditor && DocumentType != DocTypes.Debtor)
                {                    
                    TempStr[i++] = GetAccountTypeTitle(ItemReader["AccountCode"].ToString());
                    TempStr[i++] = ItemReader["AccountTitle"].ToString();
                }
                // Line breaks are flattened to spaces so a multi-line description fits on one list
                // row.
                TempStr[i++] = ItemReader["Description"].ToString().Replace(Environment.NewLine, " ");
                if (DocumentType != DocTypes.Creditor && DocumentType != DocTypes.Debtor)
                {
                    TempStr[i++] = ItemReader["Receptor"].ToString();
                }
                // The numeric ID is stored as the Tag. The edit, delete, print and SMS handlers
                // read it back from the selected items.
                var TempLVI = new ListViewItem(TempStr) { Tag = (int)ItemReader["ID"] };
                arrItem.Add(TempLVI);
                listView.Items.Add(TempLVI);
                // Parses the raw field again rather than the formatted text in slot 3, so the
                // total is not affected by number formatting.
                totalValue += double.Parse(ItemReader["Value"].ToString());
            }
            ItemReader.Close();
            ConnectionHolder.Connection.Close();
            totalLabel.Text = "مجموع مبلغ جستجوی شده : " + Utils.ToNumberStringList(totalValue, true) + " " + CurrencyLabel.Currency;
            countLabel.Text = listView.Items.Count.ToString();
            // Clearing the items drops any selection, so every per-row button is disabled until
            // List_SelectedIndexChanged runs again.
            deleteButton.Enabled = editButton.Enabled = smsButton.Enabled = printA5Button.Enabled = printThermalButton.Enabled = printDocButton.Enabled = billButton.Enabled = false;
            listView.Visible = true;
            // When the row count exceeds a positive SearchCount, typing no longer filters (see
            // SearchTextBox_TextChanged), so the search button and hint appear instead. Example: a
            // limit of 500 and 800 rows shows the button, while 300 rows or a limit of 0 hides it.
            if (Utils.DisplayData.SearchCount > 0 && arrItem.Count > Utils.DisplayData.SearchCount)
            { searchHintLabel.Visible = searchButton.Visible = true; }
            else
            { searchHintLabel.Visible = searchButton.Visible = false; }
            // Reapplies the current search text to the fresh cache, so a reload keeps the user's
            // filter.
            if (!string.IsNullOrEmpty(searchTextBox.Text)) SearchData();
            if (Utils.DisplayData.AutoSizeList != 2) ControlTools.ListAutoSizeColumns(listView);
        }
        /// <summary>
        /// Returns the text placed between SELECT and the rest of RetrieveData's query. Each branch
        /// alternates string-table fragments with DocumentString, and an unlisted type yields an
        /// empty string.
        /// </summary>
        private string SortColumnStr()
        {
            var sortStr = "";
            switch (DocumentType)
            {
                case DocTypes.Received:
                case DocTypes.Pay:
                    sortStr = StringTable.Get(675440) + DocumentString + StringTable.Get(675518) + DocumentString + StringTable.Get(675806) + DocumentString + StringTable.Get(675912) + DocumentString + StringTable.Get(676022) + DocumentString + StringTable.Get(676262) + DocumentString + StringTable.Get(676366) + DocumentString + StringTable.Get(582796) + DocumentString + StringTable.Get(582854) + DocumentString + StringTable.Get(676646);
                    // For Finance, Loan and Bourse, two fragments of the built text are swapped
                    // for others. Other software keeps the text as built.
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == Constants.Softwares.Loan || AppState.AppContext.CurrentSoftware == Constants.Softwares.Bourse) sortStr = sortStr.Replace(StringTable.Get(676722), StringTable.Get(676746)).Replace(StringTable.Get(676780), StringTable.Get(676800));
                    break;
                case DocTypes.Fund:
                case DocTypes.Harvest:
                    sortStr = StringTable.Get(675440) + DocumentString + StringTable.Get(675518) + DocumentString + StringTable.Get(675806) + DocumentString + StringTable.Get(675912) + DocumentString + StringTable.Get(676022) + DocumentString + StringTable.Get(676262) + DocumentString + StringTable.Get(676830) + DocumentString + StringTable.Get(582796) + DocumentString + StringTable.Get(582854) + DocumentString + StringTable.Get(676646);
                    break;
                case DocTypes.Income:
                case DocTypes.Cost:
                    // Income and Cost use their own, longer fragment sequence, which repeats
                    // DocumentString many more times than the other types.
                    sortStr = StringTable.Get(675440) + DocumentString + StringTable.Get(677128) + DocumentString + StringTable.Get(677224) + DocumentString + StringTable.Get(677246) + DocumentString + StringTable.Get(675806) + DocumentString + StringTable.Get(675912) + DocumentString + StringTable.Get(676022) + DocumentString + StringTable.Get(676262) + DocumentString + StringTable.Get(676830) + DocumentString + StringTable.Get(582796) + DocumentString + StringTable.Get(677358) + DocumentString + StringTable.Get(677444) + DocumentString + StringTable.Get(677472) + DocumentString + StringTable.Get(677486) + DocumentString + StringTable.Get(677224) + DocumentString + StringTable.Get(677508);
                    break;
                case DocTypes.Creditor:
                case DocTypes.Debtor:
                    sortStr = StringTable.Get(675440) + DocumentString + StringTable.Get(675518) + DocumentString + StringTable.Get(675806) + DocumentString + StringTable.Get(675912) + DocumentString + StringTable.Get(677526) + DocumentString + StringTable.Get(581142) + DocumentString + StringTable.Get(676646);
                    break;
                case DocTypes.Wage:
                    // The Salary branch leaves out fragments that the other Wage branch includes,
                    // in line with RetrieveData writing no account values under Salary.
                    if (AppState.AppContext.CurrentSoftware == Constants.Softwares.Salary || AppState.AppContext.CurrentSoftware == Constants.Softwares.SalaryPlus)
                        sortStr = StringTable.Get(675440) + DocumentString + StringTable.Get(675518) + DocumentString + StringTable.Get(675806) + DocumentString + StringTable.Get(675912) + DocumentString + StringTable.Get(676262) + DocumentString + StringTable.Get(677912) + DocumentString + StringTable.Get(581142) + DocumentString + StringTable.Get(676646);
                    else
                        sortStr = StringTable.Get(675440) + DocumentString + StringTable.Get(675518) + DocumentString + StringTable.Get(675806) + DocumentString + StringTable.Get(675912) + DocumentString + StringTable.Get(676022) + DocumentString + StringTable.Get(676262) + DocumentString + StringTable.Get(676830) + DocumentString + StringTable.Get(582796) + DocumentString + StringTable.Get(582854) + DocumentString + StringTable.Get(676646);
                    break;
            }            
            return sortStr;
        }
        /// <summary>
        /// Maps four account codes to display titles and returns an empty string for any other
        /// code. Example: "424" gives StringTable.Get(159580), the same text
        /// List_SelectedIndexChanged compares against to enable the bill button.
        /// </summary>
        private string GetAccountTypeTitle(string accountCode)
        {
            if (accountCode == "432") return "فعالیتهای بهره برداری";
            if (accountCode == "431") return StringTable.Get(159568);
            if (accountCode == "424") return StringTable.Get(159580);
            if (accountCode == "405") return "فعالیتهای دیگر";
            return "";
        }
        private void List_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The comparer is created on the first header click and only updated on later clicks,
            // so it keeps whatever state it holds between clicks.
            if (listView.ListViewItemSorter == null)
            {
                listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)listView.ListViewItemSorter).UpdateComparer(e.Column);
            }
            listView.Sort();
        }
        private void AddButton_Click(object sender, EventArgs e)
        {
            // Starts with the receive form, and only Pay replaces it. Every type other than Pay
            // therefore opens ReceiveAddForm.
            Form newFrm_Frm = new ReceiveAddForm(0);
            switch (DocumentType)
            {
                case DocTypes.Received:
                    newFrm_Frm = new ReceiveAddForm(0);
                    break;
                case DocTypes.Pay:
                    newFrm_Frm = new PayAddForm(0);
                    break;
            }
            // The list is reloaded only when the dialog reports OK, so a cancelled dialog leaves
            // the cache untouched.
            if (newFrm_Frm.ShowDialog() == DialogResult.OK)
            {
                RetrieveData();
            }
        }
        private void EditButton_Click(object sender, EventArgs e)
        {
            // Needs at least one selected row. The button is enabled only with a selection, and
            // Ctrl+E is guarded the same way. This handler is also wired to the list's
            // DoubleClick.
            var selectedId = (int)listView.SelectedItems[0].Tag;
            // As in AddButton_Click, only Pay changes the form from ReceiveAddForm.
            Form newFrm = new ReceiveAddForm(selectedId);
            switch (DocumentType)
            {
                case DocTypes.Received:
                    newFrm = new ReceiveAddForm(selectedId);
                    break;
                case DocTypes.Pay:
                    newFrm = new PayAddForm(selectedId);
                    break;
            }
            if (newFrm.ShowDialog() == DialogResult.OK)
            {
                RetrieveData();
            }
        }
        /// <summary>
        /// Deletes every selected row, not just the first, after a single Yes/No confirmation.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("آیا می خواهید این مورد حذف شود؟", "توجه", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                // One connection is opened for the whole loop and closed before RetrieveData,
                // which opens its own.
                Utils.OpenConnection();
                for (int i = 0; i < listView.SelectedItems.Count; i++)
                {
                    var SelectedID = (int)listView.SelectedItems[i].Tag;
                    // Each row's statement is built from DocumentString and the integer from the
                    // row Tag.
                    var deleteQuery = "DELETE FROM " + DocumentString + " WHERE " + DocumentString + " HB8 = " + SelectedID.ToString();
                    ConnectionHolder.ExecuteCommand(deleteQuery);
                }
                ConnectionHolder.Connection.Close();
                RetrieveData();

            }
        }
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            // Live filtering happens only when SearchCount is 0 or the cache is no larger than it.
            // Otherwise the filter is applied by the search button or by the next reload.
            if (Utils.DisplayData.SearchCount > 0 && arrItem.Count > Utils.DisplayData.SearchCount) return;
            SearchData();
        }
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            // The box is cleared before the reload, as F5 does, so the reload shows the whole list
            // however many rows it has.
            searchTextBox.Text = "";
            RetrieveData();
        }
        private void PeriodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 keeps the dates already in the pickers. Other indices let Utils.SetDates
            // fill both ends. The list is not reloaded here, so the new range takes effect on the
            // next refresh, F5 press or activation.
            if (periodComboBox.SelectedIndex > 0)
            {
                DateTime? fromDate = DateTime.Today;
                DateTime? toDate = DateTime.Today;
                Utils.SetDates(periodComboBox.SelectedIndex, ref fromDate, ref toDate);
                PersianCalendarStart.Value = fromDate;
                PersianCalendarEnd.Value = toDate;
            }
        }
        private void PrintA5Button_Click(object sender, EventArgs e)
        {
            // Uses only the first selected row, even when several are selected.
            var selectedId = (int)listView.SelectedItems[0].Tag;
            // The print form receives the document kind mapped from DocumentType, not the DocTypes
            // value itself.
            new FinancialPrintForm(selectedId, PrintTypes.A5, ConnectionHolder.GetDocumentKind(DocumentType)).ShowDialog();
        }
        private void PrintThermalButton_Click(object sender, EventArgs e)
        {
            var selectedId = (int)listView.SelectedItems[0].Tag;
            new FinancialPrintForm(selectedId, PrintTypes.Thermal, ConnectionHolder.GetDocumentKind(DocumentType)).ShowDialog();
        }
        /// <summary>
        /// The designer sets KeyPreview, so the form sees these keys before the focused control
        /// does. The shortcuts call the handlers directly and check only the conditions written
        /// here, not the Visible or Enabled state set by the constructor.
        /// </summary>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {            
            if (e.KeyCode == Keys.F5)
            {
                searchTextBox.Text = "";
                RetrieveData();                            
            }            
            if (e.Control && e.KeyCode == Keys.N) { AddButton_Click(sender, e); }
            if (e.Control && e.KeyCode == Keys.G)
            {
                if (DocumentType != DocTypes.Cost && DocumentType != DocTypes.Income) { GroupAddButton_Click(sender, e); }
            }
            if (e.Control && e.KeyCode == Keys.X)
            {
                if (DocumentType != DocTypes.Cost && DocumentType != DocTypes.Income) { ImportButton_Click(sender, e); }
            }
            if (e.Control && e.KeyCode == Keys.F) { searchTextBox.Focus(); }
            // Every shortcut below acts on the selected rows, so they are grouped behind this
            // check to keep the handlers from reading an empty selection.
            if (listView.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E) { EditButton_Click(sender, e); }
                if (e.Control && e.KeyCode == Keys.D) { DeleteButton_Click(sender, e); }
                if (e.Control && e.KeyCode == Keys.P)
                {
                    if (DocumentType != DocTypes.Creditor && DocumentType != DocTypes.Debtor) PrintA5Button_Click(sender, e);
                }
                if (e.Control && e.KeyCode == Keys.Q)
                {
                    if (DocumentType != DocTypes.Creditor && DocumentType != DocTypes.Debtor) PrintThermalButton_Click(sender, e);
                }
                if (e.Control && e.KeyCode == Keys.R)
                {
                    // Ctrl+R is blocked only under Bourse, where the constructor hides the
                    // document print button for Received and Pay.
                    if (AppState.AppContext.CurrentSoftware != Constants.Softwares.Bourse) PrintDocButton_Click(sender, e);
                }
                if (e.Control && e.KeyCode == Keys.M)
                {
                    if (DocumentType != DocTypes.Cost && DocumentType != DocTypes.Income) SmsButton_Click(sender, e);
                }
                if (e.Control && e.KeyCode == Keys.C)
                {
                    if (DocumentType != DocTypes.Creditor && DocumentType != DocTypes.Debtor) BillButton_Click(sender, e);
                }
            }
        }
        private void GroupAddButton_Click(object sender, EventArgs e)
        {
            // Same selection as AddButton_Click: only Pay switches to the pay group form.
            Form newFrm_Frm = new ReceiveAddGroupForm();
            switch (DocumentType)
            {
                case DocTypes.Received:
                    newFrm_Frm = new ReceiveAddGroupForm();
                    break;
                case DocTypes.Pay:
                    newFrm_Frm = new PayAddGroupForm();
                    break;
            }
            if (newFrm_Frm.ShowDialog() == DialogResult.OK)
            {
                RetrieveData();
            }
        }
        /// <summary>
        /// Builds one SMSMessage per selected row and opens the sending form. The template text
        /// comes from the SMS section whose ID matches the one ConnectionHolder gives for this
        /// document type.
        /// </summary>
        private void SmsButton_Click(object sender, EventArgs e)
        {
            var smsSection = Array.Find(AppState.AppContext.SmsSections, section => section.ID == ConnectionHolder.GetSmsSectionId(DocumentType));
            smsMessages.Clear();
            string condition = "";
            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                // Joins one condition per selected row ID, each followed by the same string-table
                // fragment.
                condition += DocumentString + " HB8 = " + listView.SelectedItems[i].Tag + StringTable.Get(87676);
            }
            // Drops the last three characters of the joined text, which come from the fragment
            // appended after the final ID. The result is used as the query's WHERE tail.
            condition = condition.Substring(0, condition.Length - 3);
            Utils.OpenConnection();
            var selectQueryString = StringTable.Get(678224) + DocumentString + StringTable.Get(157834) + DocumentString + StringTable.Get(157888) + DocumentString + StringTable.Get(157906) + DocumentString + StringTable.Get(678554) + DocumentString + StringTable.Get(582796) + DocumentString + StringTable.Get(582854) + DocumentString + StringTable.Get(678820) + condition;
            // Creditor and Debtor use a different, shorter select list with the same condition.
            if (DocumentType == DocTypes.Creditor || DocumentType == DocTypes.Debtor) selectQueryString = StringTable.Get(678224) + DocumentString + StringTable.Get(157834) + DocumentString + StringTable.Get(157888) + DocumentString + StringTable.Get(678944) + DocumentString + StringTable.Get(679164) + DocumentString + StringTable.Get(678820) + condition;
            var dacCmd = new OleDbCommand(selectQueryString, ConnectionHolder.Connection);
            OleDbDataReader ItemReader = dacCmd.ExecuteReader();
            while (ItemReader.Read())
            {
                // A row with no phone number still produces a message, but with empty text, so the
                // sending form gets one entry per returned row.
                if (ItemReader["PhoneNumber"].ToString() == "")
                {
                    smsMessages.Add(new SMSMessage(ItemReader["DefText"].ToString().Trim(), ItemReader["PhoneNumber"].ToString(), ""));
                }
                else
                {
                    // Fills the section's template by replacing each placeholder with a row field.
                    // Dates are shown in Persian format and the amount goes through
                    // ToNumberString.
                    var sumText = smsSection.Text;
                    sumText = sumText.Replace(StringTable.Get(120448), ItemReader[StringTable.Get(120466)].ToString());
                    sumText = sumText.Replace(StringTable.Get(120476), ItemReader[StringTable.Get(120490)].ToString());
                    sumText = sumText.Replace(StringTable.Get(120514), ItemReader[StringTable.Get(120546)].ToString());
                    sumText = sumText.Replace(StringTable.Get(120578), Formatting.ToPersianDateString((DateTime)ItemReader[DocumentString + StringTable.Get(489992)]));
                    sumText = sumText.Replace(StringTable.Get(120616), Utils.ToNumberString(double.Parse(ItemReader[DocumentString + StringTable.Get(362980)].ToString()), true));
                    sumText = sumText.Replace(StringTable.Get(120710), ItemReader[DocumentString + StringTable.Get(490050)].ToString());
                    // Creditor and Debtor skip this replacement and the one on the Receptor-style
                    // field below, so those placeholders stay in their text unchanged.
                    if (DocumentType != DocTypes.Creditor && DocumentType != DocTypes.Debtor) sumText = sumText.Replace(StringTable.Get(679228), ItemReader[StringTable.Get(159812)].ToString());
                    // This placeholder always takes the day the message is built, not a date from
                    // the row.
                    sumText = sumText.Replace(StringTable.Get(120752), Formatting.ToPersianDateString(DateTime.Today));
                    if (DocumentType != DocTypes.Creditor && DocumentType != DocTypes.Debtor) sumText = sumText.Replace(StringTable.Get(679252), ItemReader[DocumentString + StringTable.Get(679284)].ToString());
                    smsMessages.Add(new SMSMessage(ItemReader["DefText"].ToString().Trim(), ItemReader["PhoneNumber"].ToString(), Formatting.PrepareSmsText(sumText)));
                }
            }
            ItemReader.Close();
            ConnectionHolder.Connection.Close();
            new EasyBourse.Tools.SMSSendingForm(smsMessages).ShowDialog();
        }
        private void PrintDocButton_Click(object sender, EventArgs e)
        {
            var selectedId = (int)listView.SelectedItems[0].Tag;
            new EasyBourse.Report.DocPrintForm(selectedId, DocumentType, PrintTypes.A5).ShowDialog();
        }
        private void SearchButton_Click(object sender, EventArgs e)
        {
            // Hidden while SearchData refills it and shown again afterwards, the same pattern
            // RetrieveData uses.
            listView.Visible = false;
            SearchData();
            listView.Visible = true;
        }
        /// <summary>
        /// Rebuilds the visible list from arrItem and recomputes the count and total for what is
        /// shown. Each pass also disables the row buttons, because clearing the items drops the
        /// selection.
        /// </summary>
        private void SearchData()
        {            
            var ValueTotal = 0D;
            double tempValue = 0;
            listView.Items.Clear();
            // The query and every cell go through the same PersianToArabicString conversion, so
            // both are compared in one form. The test is a case-sensitive substring match.
            var searchText = Formatting.PersianToArabicString(searchTextBox.Text);
            if (string.IsNullOrEmpty(searchText))
            {
                // An empty query restores every cached row and the cached total, without parsing
                // any text.
                listView.Items.AddRange(arrItem.ToArray());
                ValueTotal = totalValue;
            }
            else
            {
                foreach (var ListItem in arrItem)
                {
                    for (var i = 0; i < ListItem.SubItems.Count; i++)
                    {
                        if (Formatting.PersianToArabicString(ListItem.SubItems[i].Text).Contains(searchText))
                        {
                            listView.Items.Add(ListItem);
                            // Reads the formatted amount in slot 3. A row whose text does not
                            // parse adds nothing. Example: matching rows that parse as 1000 and
                            // 250 give a total of 1250.
                            if (double.TryParse(ListItem.SubItems[3].Text, out tempValue))
                            {
                                ValueTotal += tempValue;
                            }
                            // Stops at the first matching cell, so a row that matches in several
                            // columns is added and counted once.
                            break;
                        }
                    }
                }
            }
            totalLabel.Text = "مجموع مبلغ جستجوی شده : " + Utils.ToNumberStringList(ValueTotal, true) + " " + CurrencyLabel.Currency;
            countLabel.Text = listView.Items.Count.ToString();
            deleteButton.Enabled = editButton.Enabled = smsButton.Enabled = printA5Button.Enabled = printThermalButton.Enabled = printDocButton.Enabled = billButton.Enabled = false;
        }        
        private void ToggleToolbarButton_Click(object sender, EventArgs e)
        {
            // The arrow image follows the toolbar's state: down when hidden, up when shown.
            if (mainToolStrip.Visible)
            {
                mainToolStrip.Visible = false;
                toggleToolbarButton.Image = global::EasyBourse.Properties.Resources.Arrow_Down;
            }
            else
            {
                mainToolStrip.Visible = true;
                toggleToolbarButton.Image = global::EasyBourse.Properties.Resources.Arrow_Up;
            }
        }
        private void AutoSizeButton_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(listView);
        }
        private void BillButton_Click(object sender, EventArgs e){ }
        /// <summary>
        /// Reloads on every activation, including the first one after Load and each return from a
        /// dialog or another window. This is also why the Add and Edit reloads run alongside a
        /// reload on refocus.
        /// </summary>
        private void FormActivated(object sender, EventArgs e)
        {
            RetrieveData();
        }
        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With a selection, the row buttons are enabled. The bill button is enabled when the
            // first selected row's account type title (slot 4) equals the title
            // GetAccountTypeTitle gives for code "424".
            if (listView.SelectedItems.Count > 0)
            {
                deleteButton.Enabled = editButton.Enabled = smsButton.Enabled = printA5Button.Enabled = printThermalButton.Enabled = printDocButton.Enabled = true;
                if (listView.SelectedItems[0].SubItems[4].Text == StringTable.Get(159580))
                    billButton.Enabled = true;
            }
            else
            {
                deleteButton.Enabled = editButton.Enabled = smsButton.Enabled = printA5Button.Enabled = printThermalButton.Enabled = printDocButton.Enabled = billButton.Enabled = false;
            }
        }
        private void ImportButton_Click(object sender, EventArgs e) { 
            // Creditor and Debtor get the simple wizard and every other type gets the full one.
            // Both receive DocumentString and the DocTypes value.
            if(DocumentType==DocTypes.Creditor || DocumentType==DocTypes.Debtor)
            {
                DocumentImporter.ShowSimpleImportWizard(DocumentString, DocumentType);
            }
            else
            {
                DocumentImporter.ShowFullImportWizard(DocumentString, DocumentType);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Holds designer components so that Dispose can release them along with the form.
        /// </summary>
        private IContainer components = null;
        private StatusStrip statusStrip;
        private ToolStrip mainToolStrip;
        private ToolStripButton addButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        /// <summary>
        /// The designer gives it nine columns. The constructor then removes some per document type,
        /// and the remaining columns are filled in order from each row's TempStr.
        /// </summary>
        private ListView listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ToolStripStatusLabel countTitleLabel;
        private ColumnHeader columnHeader4;
        private ToolStripStatusLabel countLabel;
        private ToolStrip searchToolStrip;
        private ToolStripLabel searchLabel;
        private ToolStripTextBox searchTextBox;
        private ToolStripButton refreshButton;
        private ColumnHeader columnHeader5;
        private ToolStripLabel fromDateLabel;
        private ToolStripLabel toDateLabel;
        private ColumnHeader columnHeader7;
        private ToolStripLabel periodLabel;
        private ToolStripComboBox periodComboBox;
        private ColumnHeader columnHeader6;
        private ToolStripButton printA5Button;
        private ToolStripButton printThermalButton;
        /// <summary>
        /// Start of the date range passed to Utils.GetDateCmd. FormLoad sets it to seven days ago
        /// and the period box may replace it.
        /// </summary>
        private ValdaLor.ToolStripEasyDateTime PersianCalendarStart;
        /// <summary>
        /// End of the date range, set to today by FormLoad.
        /// </summary>
        private ValdaLor.ToolStripEasyDateTime PersianCalendarEnd;
        private ToolStripStatusLabel separatorLabel;
        private ToolStripStatusLabel totalLabel;
        private ToolStripButton groupAddButton;
        private ToolStripButton smsButton;
        private ToolStripButton printDocButton;
        private ToolStripButton searchButton;
        private ToolStripLabel searchHintLabel;
        private ToolStripButton toggleToolbarButton;
        private ToolStripButton autoSizeButton;
        private ToolStripButton billButton;
        private ColumnHeader columnHeader8;
        private ToolStripStatusLabel hiddenSeparatorLabel;
        private ToolStripStatusLabel hiddenLabel;
        private ToolStripButton importButton;
        private ColumnHeader columnHeader9;

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nine-column list, the search strip with the date pickers and an eight-entry
        /// period box, the main toolbar and the status strip. It wires Load, Activated and KeyDown
        /// with KeyPreview on, and routes the list's DoubleClick to EditButton_Click. Edit, delete,
        /// print, SMS and bill start disabled, and the search button and hint start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FinancialListForm));
            this.listView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.searchToolStrip = new ToolStrip();
            this.searchLabel = new ToolStripLabel();
            this.searchTextBox = new ToolStripTextBox();
            this.searchButton = new ToolStripButton();
            this.searchHintLabel = new ToolStripLabel();
            this.fromDateLabel = new ToolStripLabel();
            this.PersianCalendarStart = new ValdaLor.ToolStripEasyDateTime();
            this.toDateLabel = new ToolStripLabel();
            this.PersianCalendarEnd = new ValdaLor.ToolStripEasyDateTime();
            this.periodLabel = new ToolStripLabel();
            this.periodComboBox = new ToolStripComboBox();
            this.refreshButton = new ToolStripButton();
            this.toggleToolbarButton = new ToolStripButton();
            this.autoSizeButton = new ToolStripButton();
            this.mainToolStrip = new ToolStrip();
            this.addButton = new ToolStripButton();
            this.editButton = new ToolStripButton();
            this.deleteButton = new ToolStripButton();
            this.printA5Button = new ToolStripButton();
            this.printThermalButton = new ToolStripButton();
            this.printDocButton = new ToolStripButton();
            this.smsButton = new ToolStripButton();
            this.groupAddButton = new ToolStripButton();
            this.importButton = new ToolStripButton();
            this.billButton = new ToolStripButton();
            this.statusStrip = new StatusStrip();
            this.countTitleLabel = new ToolStripStatusLabel();
            this.countLabel = new ToolStripStatusLabel();
            this.separatorLabel = new ToolStripStatusLabel();
            this.totalLabel = new ToolStripStatusLabel();
            this.hiddenSeparatorLabel = new ToolStripStatusLabel();
            this.hiddenLabel = new ToolStripStatusLabel();
            this.searchToolStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listView.Dock = DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new Point(0, 94);
            this.listView.Name = StringTable.Get(473736);
            this.listView.RightToLeftLayout = true;
            this.listView.Size = new Size(1206, 294);
            this.listView.TabIndex = 2;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = View.Details;
            this.listView.ColumnClick += new ColumnClickEventHandler(this.List_ColumnClick);
            this.listView.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
            this.listView.DoubleClick += new EventHandler(this.EditButton_Click);
            // 
            // columnHeaders
            // 
            this.columnHeader1.Text = "تاریخ دریافت";
            this.columnHeader1.Width = 80;
            this.columnHeader2.Text = StringTable.Get(476144);
            this.columnHeader2.Width = 130;
            this.columnHeader3.Text = StringTable.Get(8594);
            this.columnHeader3.Width = 110;
            this.columnHeader4.Text = StringTable.Get(575926);
            this.columnHeader4.Width = 120;
            this.columnHeader5.Text = "مجموع مبلغ دریافت شده";
            this.columnHeader5.Width = 100;
            this.columnHeader6.Text = StringTable.Get(158760);
            this.columnHeader6.Width = 100;
            this.columnHeader7.Text = StringTable.Get(154104);
            this.columnHeader7.Width = 300;
            this.columnHeader8.Text = StringTable.Get(158780);
            this.columnHeader8.Width = 120;
            this.columnHeader9.Text = StringTable.Get(679302);
            this.columnHeader9.Width = 100;
            // 
            // searchToolStrip
            // 
            this.searchToolStrip.Font = new Font(StringTable.Get(3110), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.searchToolStrip.Items.AddRange(new ToolStripItem[] {
            this.searchLabel,
            this.searchTextBox,
            this.searchButton,
            this.searchHintLabel,
            this.fromDateLabel,
            this.PersianCalendarStart,
            this.toDateLabel,
            this.PersianCalendarEnd,
            this.periodLabel,
            this.periodComboBox,
            this.refreshButton,
            this.toggleToolbarButton,
            this.autoSizeButton});
            this.searchToolStrip.Location = new Point(0, 69);
            this.searchToolStrip.Name = StringTable.Get(474816);
            this.searchToolStrip.Size = new Size(1206, 25);
            this.searchToolStrip.TabIndex = 4;
            this.searchToolStrip.Text = StringTable.Get(474816);
            // 
            // searchLabel
            // 
            this.searchLabel.Font = new Font(StringTable.Get(3110), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.searchLabel.Name = StringTable.Get(474840);
            this.searchLabel.Size = new Size(49, 22);
            this.searchLabel.Text = StringTable.Get(70408);
            // 
            // searchTextBox
            // 
            this.searchTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.searchTextBox.Font = new Font(StringTable.Get(3110), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.searchTextBox.Name = StringTable.Get(474888);
            this.searchTextBox.Size = new Size(100, 25);
            this.searchTextBox.TextChanged += new EventHandler(this.SearchTextBox_TextChanged);
            // 
            // searchButton
            // 
            this.searchButton.Image = global::EasyBourse.Properties.Resources.Search;
            this.searchButton.ImageTransparentColor = Color.Magenta;
            this.searchButton.Name = StringTable.Get(474910);
            this.searchButton.Size = new Size(65, 22);
            this.searchButton.Text = StringTable.Get(474874);
            this.searchButton.Visible = false;
            this.searchButton.Click += new EventHandler(this.SearchButton_Click);
            // 
            // searchHintLabel
            // 
            this.searchHintLabel.Name = StringTable.Get(474932);
            this.searchHintLabel.Size = new Size(20, 22);
            this.searchHintLabel.Text = StringTable.Get(474954);
            this.searchHintLabel.Visible = false;
            // 
            // fromDateLabel
            // 
            this.fromDateLabel.Name = StringTable.Get(474964);
            this.fromDateLabel.Size = new Size(44, 22);
            this.fromDateLabel.Text = StringTable.Get(474998);
            // 
            // PersianCalendarStart
            // 
            this.PersianCalendarStart.BackColor = SystemColors.Window;
            this.PersianCalendarStart.CalendarRightToLeft = RightToLeft.Yes;
            this.PersianCalendarStart.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.PersianCalendarStart.Font = new Font(StringTable.Get(3110), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.PersianCalendarStart.ForeColor = SystemColors.WindowText;
            this.PersianCalendarStart.Name = StringTable.Get(475040);
            this.PersianCalendarStart.RightToLeft = RightToLeft.No;
            this.PersianCalendarStart.Size = new Size(100, 22);
            this.PersianCalendarStart.UsePersianFormat = true;
            // 
            // toDateLabel
            // 
            this.toDateLabel.Name = StringTable.Get(475064);
            this.toDateLabel.Size = new Size(44, 22);
            this.toDateLabel.Text = StringTable.Get(475098);
            // 
            // PersianCalendarEnd
            // 
            this.PersianCalendarEnd.BackColor = SystemColors.Window;
            this.PersianCalendarEnd.CalendarRightToLeft = RightToLeft.Yes;
            this.PersianCalendarEnd.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.PersianCalendarEnd.Font = new Font(StringTable.Get(3110), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.PersianCalendarEnd.ForeColor = SystemColors.WindowText;
            this.PersianCalendarEnd.Name = StringTable.Get(475140);
            this.PersianCalendarEnd.RightToLeft = RightToLeft.No;
            this.PersianCalendarEnd.Size = new Size(100, 22);
            this.PersianCalendarEnd.UsePersianFormat = true;
            // 
            // periodLabel
            // 
            this.periodLabel.Name = StringTable.Get(475160);
            this.periodLabel.Size = new Size(61, 22);
            this.periodLabel.Text = StringTable.Get(475194);
            // 
            // periodComboBox
            // 
            this.periodComboBox.AutoSize = false;
            this.periodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.periodComboBox.FlatStyle = FlatStyle.Standard;
            this.periodComboBox.Font = new Font(StringTable.Get(3110), 9F);
            this.periodComboBox.Items.AddRange(new object[] {
            StringTable.Get(475244),
            StringTable.Get(475260),
            StringTable.Get(475280),
            StringTable.Get(475302),
            StringTable.Get(475322),
            StringTable.Get(475020),
            StringTable.Get(475120),
            StringTable.Get(475342)});
            this.periodComboBox.Name = StringTable.Get(475366);
            this.periodComboBox.Size = new Size(80, 22);
            this.periodComboBox.SelectedIndexChanged += new EventHandler(this.PeriodComboBox_SelectedIndexChanged);
            // 
            // refreshButton
            // 
            this.refreshButton.Image = global::EasyBourse.Properties.Resources.Refresh;
            this.refreshButton.ImageTransparentColor = Color.Magenta;
            this.refreshButton.Name = StringTable.Get(459792);
            this.refreshButton.Size = new Size(91, 22);
            this.refreshButton.Text = StringTable.Get(475402);
            this.refreshButton.ToolTipText = StringTable.Get(475430);
            this.refreshButton.Click += new EventHandler(this.RefreshButton_Click);
            // 
            // toggleToolbarButton
            // 
            this.toggleToolbarButton.Alignment = ToolStripItemAlignment.Right;
            this.toggleToolbarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toggleToolbarButton.Image = global::EasyBourse.Properties.Resources.Arrow_Up;
            this.toggleToolbarButton.ImageScaling = ToolStripItemImageScaling.None;
            this.toggleToolbarButton.ImageTransparentColor = Color.Magenta;
            this.toggleToolbarButton.Name = StringTable.Get(466756);
            this.toggleToolbarButton.Size = new Size(23, 22);
            this.toggleToolbarButton.Click += new EventHandler(this.ToggleToolbarButton_Click);
            // 
            // autoSizeButton
            // 
            this.autoSizeButton.Alignment = ToolStripItemAlignment.Right;
            this.autoSizeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.autoSizeButton.Image = global::EasyBourse.Properties.Resources.AutoSize;
            this.autoSizeButton.ImageScaling = ToolStripItemImageScaling.None;
            this.autoSizeButton.ImageTransparentColor = Color.Magenta;
            this.autoSizeButton.Name = StringTable.Get(475468);
            this.autoSizeButton.Size = new Size(23, 22);
            this.autoSizeButton.Text = StringTable.Get(475518);
            this.autoSizeButton.Click += new EventHandler(this.AutoSizeButton_Click);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Font = new Font(StringTable.Get(3110), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mainToolStrip.ImageScalingSize = new Size(48, 48);
            this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
            this.addButton,
            this.editButton,
            this.deleteButton,
            this.printA5Button,
            this.printThermalButton,
            this.printDocButton,
            this.smsButton,
            this.groupAddButton,
            this.importButton,
            this.billButton});
            this.mainToolStrip.Location = new Point(0, 0);
            this.mainToolStrip.Name = StringTable.Get(459722);
            this.mainToolStrip.Size = new Size(1206, 69);
            this.mainToolStrip.TabIndex = 1;
            this.mainToolStrip.Text = StringTable.Get(459722);
            // 
            // addButton
            // 
            this.addButton.Image = global::EasyBourse.Properties.Resources.Add;
            this.addButton.ImageScaling = ToolStripItemImageScaling.None;
            this.addButton.ImageTransparentColor = Color.Magenta;
            this.addButton.Name = StringTable.Get(474338);
            this.addButton.Size = new Size(52, 66);
            this.addButton.Text = StringTable.Get(474378);
            this.addButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.addButton.ToolTipText = StringTable.Get(627406);
            this.addButton.Click += new EventHandler(this.AddButton_Click);
            // 
            // editButton
            // 
            this.editButton.Enabled = false;
            this.editButton.Image = global::EasyBourse.Properties.Resources.Edit;
            this.editButton.ImageScaling = ToolStripItemImageScaling.None;
            this.editButton.ImageTransparentColor = Color.Magenta;
            this.editButton.Name = StringTable.Get(474424);
            this.editButton.Size = new Size(52, 66);
            this.editButton.Text = StringTable.Get(474466);
            this.editButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.editButton.ToolTipText = StringTable.Get(627436);
            this.editButton.Click += new EventHandler(this.EditButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Image = global::EasyBourse.Properties.Resources.Delete;
            this.deleteButton.ImageScaling = ToolStripItemImageScaling.None;
            this.deleteButton.ImageTransparentColor = Color.Magenta;
            this.deleteButton.Name = StringTable.Get(474520);
            this.deleteButton.Size = new Size(52, 66);
            this.deleteButton.Text = StringTable.Get(474566);
            this.deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.deleteButton.ToolTipText = StringTable.Get(627470);
            this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
            // 
            // printA5Button
            // 
            this.printA5Button.Enabled = false;
            this.printA5Button.Image = global::EasyBourse.Properties.Resources.Print;
            this.printA5Button.ImageScaling = ToolStripItemImageScaling.None;
            this.printA5Button.ImageTransparentColor = Color.Magenta;
            this.printA5Button.Name = StringTable.Get(671130);
            this.printA5Button.Size = new Size(52, 66);
            this.printA5Button.Text = StringTable.Get(486398);
            this.printA5Button.TextImageRelation = TextImageRelation.ImageAboveText;
            this.printA5Button.ToolTipText = StringTable.Get(486408);
            this.printA5Button.Click += new EventHandler(this.PrintA5Button_Click);
            // 
            // printThermalButton
            // 
            this.printThermalButton.Enabled = false;
            this.printThermalButton.Image = global::EasyBourse.Properties.Resources.PrintThermal;
            this.printThermalButton.ImageScaling = ToolStripItemImageScaling.None;
            this.printThermalButton.ImageTransparentColor = Color.Magenta;
            this.printThermalButton.Name = StringTable.Get(679322);
            this.printThermalButton.Size = new Size(72, 66);
            this.printThermalButton.Text = StringTable.Get(679374);
            this.printThermalButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.printThermalButton.ToolTipText = StringTable.Get(679398);
            this.printThermalButton.Click += new EventHandler(this.PrintThermalButton_Click);
            // 
            // printDocButton
            // 
            this.printDocButton.Enabled = false;
            this.printDocButton.Image = global::EasyBourse.Properties.Resources.PrintDoc;
            this.printDocButton.ImageScaling = ToolStripItemImageScaling.None;
            this.printDocButton.ImageTransparentColor = Color.Magenta;
            this.printDocButton.Name = StringTable.Get(679440);
            this.printDocButton.Size = new Size(60, 66);
            this.printDocButton.Text = StringTable.Get(679490);
            this.printDocButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.printDocButton.ToolTipText = StringTable.Get(679508);
            this.printDocButton.Click += new EventHandler(this.PrintDocButton_Click);
            // 
            // smsButton
            // 
            this.smsButton.Enabled = false;
            this.smsButton.Image = global::EasyBourse.Properties.Resources.SMS;
            this.smsButton.ImageScaling = ToolStripItemImageScaling.None;
            this.smsButton.ImageTransparentColor = Color.Magenta;
            this.smsButton.Name = StringTable.Get(679544);
            this.smsButton.Size = new Size(75, 66);
            this.smsButton.Text = StringTable.Get(464542);
            this.smsButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.smsButton.ToolTipText = StringTable.Get(679584);
            this.smsButton.Click += new EventHandler(this.SmsButton_Click);
            // 
            // groupAddButton
            // 
            this.groupAddButton.Image = global::EasyBourse.Properties.Resources.Add;
            this.groupAddButton.ImageScaling = ToolStripItemImageScaling.None;
            this.groupAddButton.ImageTransparentColor = Color.Magenta;
            this.groupAddButton.Name = StringTable.Get(679628);
            this.groupAddButton.Size = new Size(69, 66);
            this.groupAddButton.Text = StringTable.Get(383802);
            this.groupAddButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.groupAddButton.ToolTipText = StringTable.Get(679678);
            this.groupAddButton.Click += new EventHandler(this.GroupAddButton_Click);
            // 
            // importButton
            // 
            this.importButton.Image = global::EasyBourse.Properties.Resources.Import;
            this.importButton.ImageScaling = ToolStripItemImageScaling.None;
            this.importButton.ImageTransparentColor = Color.Magenta;
            this.importButton.Name = StringTable.Get(479608);
            this.importButton.Size = new Size(77, 66);
            this.importButton.Text = StringTable.Get(383846);
            this.importButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.importButton.ToolTipText = StringTable.Get(479652);
            this.importButton.Click += new EventHandler(this.ImportButton_Click);
            // 
            // billButton
            // 
            this.billButton.Enabled = false;
            this.billButton.Image = global::EasyBourse.Properties.Resources.Bill;
            this.billButton.ImageScaling = ToolStripItemImageScaling.None;
            this.billButton.ImageTransparentColor = Color.Magenta;
            this.billButton.Name = StringTable.Get(679718);
            this.billButton.Size = new Size(52, 66);
            this.billButton.Text = StringTable.Get(679766);
            this.billButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.billButton.ToolTipText = StringTable.Get(679780);
            this.billButton.Click += new EventHandler(this.BillButton_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new Font(StringTable.Get(3110), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.countTitleLabel,
            this.countLabel,
            this.separatorLabel,
            this.totalLabel,
            this.hiddenSeparatorLabel,
            this.hiddenLabel});
            this.statusStrip.Location = new Point(0, 388);
            this.statusStrip.Name = StringTable.Get(12160);
            this.statusStrip.Size = new Size(1206, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = StringTable.Get(12160);
            // 
            // countTitleLabel
            // 
            this.countTitleLabel.Name = StringTable.Get(26354);
            this.countTitleLabel.Size = new Size(77, 17);
            this.countTitleLabel.Text = StringTable.Get(473708);
            // 
            // countLabel
            // 
            this.countLabel.Name = StringTable.Get(26478);
            this.countLabel.Size = new Size(0, 17);
            // 
            // separatorLabel
            // 
            this.separatorLabel.Name = StringTable.Get(459562);
            this.separatorLabel.Size = new Size(12, 17);
            this.separatorLabel.Text = StringTable.Get(70594);
            // 
            // totalLabel
            // 
            this.totalLabel.Name = StringTable.Get(662266);
            this.totalLabel.Size = new Size(52, 17);
            this.totalLabel.Text = StringTable.Get(662282);
            // 
            // hiddenSeparatorLabel
            // 
            this.hiddenSeparatorLabel.Name = StringTable.Get(27496);
            this.hiddenSeparatorLabel.Size = new Size(12, 17);
            this.hiddenSeparatorLabel.Text = StringTable.Get(70594);
            this.hiddenSeparatorLabel.Visible = false;
            // 
            // hiddenLabel
            // 
            this.hiddenLabel.Name = StringTable.Get(679812);
            this.hiddenLabel.Size = new Size(24, 17);
            this.hiddenLabel.Text = StringTable.Get(679830);
            this.hiddenLabel.Visible = false;
            // 
            // FinancialListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1206, 410);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.searchToolStrip);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((Icon)(resources.GetObject(StringTable.Get(27300))));
            this.KeyPreview = true;
            this.Name = StringTable.Get(679840);
            this.Text = "مبالغ دریافت شده از اشخاص";
            this.Activated += new EventHandler(this.FormActivated);
            this.Load += new EventHandler(this.FormLoad);
            this.KeyDown += new KeyEventHandler(this.FormKeyDown);
            this.searchToolStrip.ResumeLayout(false);
            this.searchToolStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
