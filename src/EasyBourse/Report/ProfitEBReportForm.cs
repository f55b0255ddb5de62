/*
 * A Windows Forms report window that reads profit figures from an OLE DB database and shows them
 * as HTML in an embedded browser, which can then be printed, exported to Excel or saved as PDF.
 * The Load handler fills the filter combos from three queries, checks every column, fills both
 * sort combos and applies the saved sort and hidden columns. The view action then takes one of two
 * paths: ShowDataRows builds one row per record with totals, or ShowDataSheet builds a fixed
 * two-column summary. Every SQL fragment and column key comes from Lang.GetText, and each query
 * run opens and then closes the shared ConnectionHolder connection. The columnsChecked and
 * dataList fields hold the last report and are read by the Excel export.
 */
namespace EasyBourse.Report
{
    using AppData;
    using EasyBourse.Properties;
    using ValdaLor.Classes;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using ReportRendering;
    using SummaryRendering;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProfitEBReportForm : LocalForm
    {
        /// <summary>
        /// Header texts of the last report, in checklist order. Only ShowDataRows and ShowDataSheet
        /// replace it, and the Excel export reads it, so it is null until a report has been built.
        /// </summary>
        private List<string> columnsChecked;
        /// <summary>
        /// Body rows of the last report; each array holds as many cells as columnsChecked has
        /// entries.
        /// </summary>
        private List<string[]> dataList;
        private IContainer components = null;
        private ToolStripButton ToolStripButtonTolStrip;
        private ToolStripButton ToolStripButtonDesigner;
        private ToolStripButton ToolStripButton1TolStrip;
        private ToolStripButton ToolStripButtonDetails;
        private ToolStripButton ToolStripButtonHtml;
        private ToolStrip ToolStripOne;
        private ToolStripSeparator ToolStripSeparator5;
        private ToolStripButton toolStripButtonAdvanced;
        private ToolStripComboBox toolStripComboBoxLine;
        private SaveFileDialog saveFileDialog1;
        private ToolStrip ToolStripFour;
        private ToolStripLabel toolStripLabelMahName;
        private EasyCompletionToolStripComboBox toolStripEditMahName;
        private ToolStripLabel toolStripLabelBrandName;
        private EasyCompletionToolStripComboBox toolStripEditBrandName;
        private ToolStripLabel toolStripLabelCarName;
        private EasyCompletionToolStripComboBox toolStripEditCarName;
        private ToolStripLabel toolStripLabelState;
        private EasyCompletionToolStripComboBox toolStripEditState;
        private SplitContainer splitContainer1;
        private CheckedListBox checkedListBoxColumns;
        private WebBrowser webBrowser1;
        private ToolStripLabel toolStripLabeShowDate;
        private ToolStripComboBox comboBoxTime;
        private ToolStripCheckBox ToolStripCheckBoxShowDetailBuyCar;
        private ToolStripButton ToolStripButtonCollapse;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button button1;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Button button9;
        private Label label21;
        private Label label22;
        private Button button2;
        /// <summary>
        /// Backing values for Level1Ascending and Level2Ascending. They start true to match the asc
        /// image that InitializeComponent puts on button9 and button2.
        /// </summary>
        private bool comboBoxAsc1_Value = true;
        private bool comboBoxAsc2_Value = true;
        private string[] Format1;
        private string[] Format2;
        /// <summary>
        /// Id/name pairs read from the first lookup query in the Load handler. The list itself is
        /// only filled here; the filters read the combo's SelectedItem.
        /// </summary>
        private List<FilterEntry> mah = new List<FilterEntry>();
        /// <summary>
        /// Id/name pairs from the second lookup query in the Load handler.
        /// </summary>
        private List<FilterEntry> brand = new List<FilterEntry>();
        /// <summary>
        /// Id/name pairs from the third lookup query in the Load handler.
        /// </summary>
        private List<FilterEntry> state = new List<FilterEntry>();
        private StatusStrip statusStrip1;
        private ToolStripButton btnSelectAll;
        private ToolStripButton btnDeselectAll;
        private ToolStripButton btnShowCustom;
        private ToolStripButton btnSaveCustom;
        private ToolTip toolTip1;
        private ToolStripCheckBox ToolStripCheckBoxOnlyAmount;
        private ToolStripButton toolStripBtnShowOrHidTool;

        /// <summary>
        /// First-level sort direction. The setter also swaps button9's image (asc when true, desc
        /// when false) and sets a tooltip whose text key is the opposite of the current state.
        /// </summary>
        protected bool Level1Ascending
        {
            get
            {
                return this.comboBoxAsc1_Value;
            }
            set
            {
                this.comboBoxAsc1_Value = value;
                // The image and the tooltip are set on every assignment, so the button always
                // matches the stored flag even when the value does not change.
                this.button9.Image = value ? Resources.asc : Resources.desc;
                this.toolTip1.SetToolTip(button9, value ? Lang.GetText("Displays_descending_Order") : Lang.GetText("Displays_ascending_Order"));
            }
        }

        /// <summary>
        /// Second-level sort direction, shown on button2 in the same way that Level1Ascending is
        /// shown on button9.
        /// </summary>
        protected bool Level2Ascending
        {
            get
            {
                return this.comboBoxAsc2_Value;
            }
            set
            {
                this.comboBoxAsc2_Value = value;
                this.button2.Image = value ? Resources.asc : Resources.desc;
                this.toolTip1.SetToolTip(button2, value ? Lang.GetText("Displays_descending_Order") : Lang.GetText("Displays_ascending_Order"));
            }
        }

        /// <summary>
        /// Fills the two Format arrays with eleven localized texts each, then builds the controls.
        /// The font and checklist calls come after InitializeComponent because they use controls
        /// that it creates.
        /// </summary>
        public ProfitEBReportForm()
        {
            this.Format1 = new string[] { Lang.GetText("SortName0"), Lang.GetText("SortName1"), Lang.GetText("SortName2"), Lang.GetText("SortName3"), Lang.GetText("SortName4"), Lang.GetText("SortName5"), Lang.GetText("SortName6"), Lang.GetText("SortName7"), Lang.GetText("SortName8"), Lang.GetText("SortName9"), Lang.GetText("SortName10") };
            this.Format2 = new string[] { Lang.GetText("SortName0"), Lang.GetText("SortName1"), Lang.GetText("SortName2"), Lang.GetText("SortName3"), Lang.GetText("SortName11"), Lang.GetText("SortName12"), Lang.GetText("SortName13"), Lang.GetText("SortName14"), Lang.GetText("SortName8"), Lang.GetText("SortName9"), Lang.GetText("SortName15") };
            this.components = null;
            this.InitializeComponent();
            ControlTools.SetFormFont(this);
            // The column checklist is passed by reference to a shared utility before any code
            // reads item positions; later code relies on the list holding fourteen entries in a
            // fixed order.
            ValdaLor.Code.Utils.EditCheckedListCurrency(ref this.checkedListBoxColumns);
            this.button1.Font = ControlTools.GetSoftwareFont();
            this.tableLayoutPanel1.Font = ValdaLor.Code.Utils.DisplayData.SoftwareFont;
        }

        /// <summary>
        /// Applies saved preferences once the Load handler has filled both sort combos. With no
        /// saved record, level one uses combo index 1 and level two uses index 2, both ascending. A
        /// saved level name that is not found in its combo keeps that default index, but its saved
        /// direction is still applied. The combos must hold at least three items, or setting index
        /// 2 throws; Load adds eleven.
        /// </summary>
        private void SetCustomSort(CustomSort customSort, List<CustomShow> customShows)
        {
            int comboBoxIndex = 1, comboBoxIndex2 = 2;
            bool comboBoxAscVal = true, comboBoxAscVal2 = true;
            if (customSort != null)
            {
                int index = this.comboBox1.Items.IndexOf(customSort.Level1Name);
                if (index >= 0)
                {
                    comboBoxIndex = index;
                }
                comboBoxAscVal = customSort.Level1Asc;
                index = this.comboBox2.Items.IndexOf(customSort.Level2Name);
                if (index >= 0)
                {
                    comboBoxIndex2 = index;
                }

                comboBoxAscVal2 = customSort.Level2Asc;

                // Saved entries list columns to hide. Each one found in the checklist is
                // unchecked, and names that are not found are skipped.
                if (customSort.UseCustomShow)
                {
                    foreach (CustomShow customShow in customShows)
                    {
                        index = this.checkedListBoxColumns.Items.IndexOf(customShow.ColumnNameFa);
                        if (index >= 0)
                        {
                            this.checkedListBoxColumns.SetItemChecked(index, false);
                        }
                    }
                }
            }
            // The selections are written only after all lookups, so a missing record and a partly
            // matching record both end in a valid selection.
            this.comboBox1.SelectedIndex = comboBoxIndex;
            this.Level1Ascending = comboBoxAscVal;
            this.comboBox2.SelectedIndex = comboBoxIndex2;
            this.Level2Ascending = comboBoxAscVal2;
        }

        /// <summary>
        /// Builds the ORDER BY text from the two sort combos. Each combo's text is cut before its
        /// first " (" when that appears after position 0, then mapped by GetFiled. Example: level
        /// one maps to F1 descending and level two to F2 ascending, giving prefix + "F1 DESC , F2".
        /// When both map to "" the result is "", so the query has no ordering.
        /// </summary>
        private string GetOrderBy()
        {
            string filed1 = this.comboBox1.Text;
            string filed2 = this.comboBox2.Text;
            int num = filed1.IndexOf(" (");
            if (num > 0)
            {
                filed1 = filed1.Substring(0, num);
            }
            num = filed2.IndexOf(" (");
            if (num > 0)
            {
                filed2 = filed2.Substring(0, num);
            }
            string filed1filed = this.GetFiled(filed1);
            string filed2filed = this.GetFiled(filed2);
            // Builds the clause when either level maps to a field. The ", " separator is added
            // only when both do, so a single level never leaves a dangling comma.
            if (!(filed1filed == "") || !(filed2filed == ""))
            {
                string str = Lang.GetText("OrderBy");
                if (filed1filed != "")
                {
                    str = str + filed1filed;
                    if (!this.Level1Ascending)
                    {
                        str += " DESC ";
                    }
                }
                if ((!(filed1filed == "") && !(filed2filed == "")))
                {
                    str = str + ", ";
                }
                if (filed2filed != "")
                {
                    str = str + filed2filed;
                    if (!this.Level2Ascending)
                    {
                        str += " DESC ";
                    }
                }
                return str;
            }
            return "";
        }

        /// <summary>
        /// Same as GetOrderBy but maps names through GetFiledT, used when the currency is "$".
        /// </summary>
        private string GetOrderByT()
        {
            // The same trimming as GetOrderBy: a text such as "A (B)" becomes "A" before lookup,
            // while a text that starts with " (" is left whole because num must be above 0.
            string filed1 = this.comboBox1.Text;
            string filed2 = this.comboBox2.Text;
            int num = filed1.IndexOf(" (");
            if (num > 0)
            {
                filed1 = filed1.Substring(0, num);
            }
            num = filed2.IndexOf(" (");
            if (num > 0)
            {
                filed2 = filed2.Substring(0, num);
            }
            string filed1filed = this.GetFiledT(filed1);
            string filed2filed = this.GetFiledT(filed2);
            if (!(filed1filed == "") || !(filed2filed == ""))
            {
                string str = Lang.GetText("OrderBy");
                if (filed1filed != "")
                {
                    str = str + filed1filed;
                    if (!this.Level1Ascending)
                    {
                        str += " DESC ";
                    }
                }
                if ((!(filed1filed == "") && !(filed2filed == "")))
                {
                    str = str + ", ";
                }
                if (filed2filed != "")
                {
                    str = str + filed2filed;
                    if (!this.Level2Ascending)
                    {
                        str += " DESC ";
                    }
                }
                return str;
            }
            return "";
        }

        /// <summary>
        /// Opens the browser's page setup dialog for the current report.
        /// </summary>
        private void ToolStripButtonTolStrip_Click(object sender, EventArgs e)
        {
            this.webBrowser1.ShowPageSetupDialog();
        }

        /// <summary>
        /// Opens the browser's print preview for the current report.
        /// </summary>
        private void ToolStripButtonDesigner_Click(object sender, EventArgs e)
        {
            this.webBrowser1.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// Opens the browser's print dialog.
        /// </summary>
        private void ToolStripButton1TolStrip_Click(object sender, EventArgs e)
        {
            this.webBrowser1.ShowPrintDialog();
        }

        /// <summary>
        /// Prepares the form before first display. Paper size 1 selects list index 1 (landscape in
        /// the show methods), 2 selects index 0, and any other value leaves no selection, which the
        /// show methods treat as portrait. All columns are checked, and every column except
        /// positions 0, 8 and 9 is offered in both sort combos, so each combo gets eleven entries.
        /// </summary>
        private void ProfitEBReportForm_Load(object sender, EventArgs e)
        {
            if (ValdaLor.Code.Utils.DisplayData.PaperSize == 1)
            {
                toolStripComboBoxLine.SelectedIndex = 1;
            }
            else if (ValdaLor.Code.Utils.DisplayData.PaperSize == 2)
            {
                toolStripComboBoxLine.SelectedIndex = 0;
            }
            // Selecting index 0 fires comboBoxTime_SelectedIndexChanged, which enables the car and
            // state filters and the column panel for the row view.
            this.comboBoxTime.SelectedIndex = 0;
            for (int i = 0; i < this.checkedListBoxColumns.Items.Count; i++)
            {
                this.checkedListBoxColumns.SetItemChecked(i, true);

                if (i != 0 && i != 8 && i != 9)
                {
                    this.comboBox1.Items.Add(this.checkedListBoxColumns.Items[i]);
                    this.comboBox2.Items.Add(this.checkedListBoxColumns.Items[i]);
                }
            }
            // Each filter combo gets a leading "all" entry at index 0. The show methods treat
            // index 0, and no selection (-1), as no filter.
            this.toolStripEditMahName.Items.Add(Lang.GetText("AllArea"));
            this.toolStripEditBrandName.Items.Add(Lang.GetText("AllCars"));
            this.toolStripEditCarName.Items.Add(Lang.GetText("AllBrands"));
            this.toolStripEditState.Items.Add(Lang.GetText("StateFilter0"));
            this.toolStripEditState.Items.Add(Lang.GetText("StateFilter1"));
            this.toolStripEditState.Items.Add(Lang.GetText("StateFilter2"));
            // The three lookup queries share one connection. Each reader is closed before the next
            // ExecuteReader, because the next command runs on the same connection.
            ValdaLor.Code.Utils.OpenConnection();
            string SQL = Lang.GetText("Select01");
            OleDbCommand command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            OleDbDataReader dr = command.ExecuteReader();
            while (dr.Read())
            {
                FilterEntry _mah;
                _mah = default(FilterEntry);
                // The id column must hold a boxed int; any other type makes the unboxing cast
                // throw.
                _mah.Id = (int)dr[Lang.GetText("State")];
                _mah.Name = dr[Lang.GetText("PartnerName")].ToString();

                // With ShowMobile set to 2, a non-empty mobile value is appended after " - ", so
                // the display text becomes "name - mobile".
                if (ValdaLor.Code.Utils.DisplayData.ShowMobile == 2)
                {
                    if (dr[Lang.GetText("Mobile")].ToString() != "")
                    {
                        _mah.Name += " - " + dr[Lang.GetText("Mobile")].ToString();
                    }
                }

                this.mah.Add(_mah);
                // Rows from this query are added to toolStripEditBrandName, and the next query
                // fills toolStripEditMahName. The filter code reads each combo's SelectedItem
                // directly, so an entry's Id is used by whichever combo holds it.
                this.toolStripEditBrandName.Items.Add(_mah);
            }
            dr.Close();
            SQL = Lang.GetText("Select02");
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            while (dr.Read())
            {
                FilterEntry _brand;
                _brand = default(FilterEntry);
                _brand.Id = (int)dr[Lang.GetText("BrandId")];
                _brand.Name = dr[Lang.GetText("BrandTitle")].ToString();
                this.brand.Add(_brand);
                this.toolStripEditMahName.Items.Add(_brand);
            }
            dr.Close();
            SQL = Lang.GetText("Select03");
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            while (dr.Read())
            {
                FilterEntry _state;
                _state = default(FilterEntry);
                _state.Id = (int)dr[Lang.GetText("Number")];
                _state.Name = dr[Lang.GetText("Name")].ToString();
                this.state.Add(_state);
                this.toolStripEditCarName.Items.Add(_state);
            }
            dr.Close();
            // The saved sort and hidden-column list are keyed by the window title (this.Text) and
            // are read before the shared connection is closed.
            CustomSort customSort = CustomSort.Get(this.Text);
            List<CustomShow> customShows = CustomShow.GetList(this.Text);
            ConnectionHolder.Connection.Close();
            // The selection is reset to the "all" entries here, after the items are filled.
            this.toolStripEditMahName.SelectedIndex = 0;
            this.toolStripEditBrandName.SelectedIndex = 0;
            this.toolStripEditCarName.SelectedIndex = 0;
            this.toolStripEditState.SelectedIndex = 0;
            // Runs last, because it looks up names in the sort combos and column list that were
            // filled above.
            this.SetCustomSort(customSort, customShows);
        }

        /// <summary>
        /// Shared handler for the Output button, the View button and Ctrl+R. Time index 0 builds
        /// the row report and index 1 the summary sheet; any other index does nothing.
        /// </summary>
        private void BTNView(object value, EventArgs eventArgs)
        {
            if (this.comboBoxTime.SelectedIndex == 0)
            {
                this.ShowDataRows();
            }
            else if (this.comboBoxTime.SelectedIndex == 1)
            {
                this.ShowDataSheet();
            }
        }

        /// <summary>
        /// Builds the row report. It reads the checked columns, turns the four filter combos into a
        /// WHERE clause, runs the main query, projects each record onto the checked columns, adds
        /// up four totals and runs three single-value queries for the balance block. The result is
        /// rendered either as a table with a footer and balance block, or as a pie chart when
        /// OnlyAmount is checked.
        /// </summary>
        private void ShowDataRows()
        {

            // In detail mode, column 1 is unchecked in the checklist itself, so it stays unchecked
            // for later reports and for a later save of the custom columns.
            if (this.ToolStripCheckBoxShowDetailBuyCar.Checked)
            {
                this.checkedListBoxColumns.SetItemChecked(1, false);
            }
            int CheckedCount = this.checkedListBoxColumns.CheckedItems.Count;
            // With nothing checked, the method returns before opening a connection and leaves the
            // previous report fields unchanged.
            if (CheckedCount == 0)
            {
                MessageBoxFa.Show(Lang.GetText("SelectColumn"), Lang.GetText("MsgTitle"), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            this.columnsChecked = new List<string>();
            this.dataList = new List<string[]>();
            bool showBalances = true;
            // The balance block starts enabled only when columns 8, 9 and 10 are all checked. The
            // car and state filters below turn it off again, because those filters are not applied
            // to the single-value queries.
            if (!(this.checkedListBoxColumns.GetItemChecked(8) && this.checkedListBoxColumns.GetItemChecked(9)) || !this.checkedListBoxColumns.GetItemChecked(10))
            {
                showBalances = false;
            }
            string titleTable = Lang.GetText("ToolStripTitle_1");
            // Five footer cells: a label, then totals for checklist positions 10 to 13, filled
            // further down.
            string[] footer = new string[] { Lang.GetText("Total"), "", "", "", "" };
            // Twelve cells: six labels followed by six values that stay as the not-available text
            // unless showBalances stays true.
            string[] totalColumns = new string[] { Lang.GetText("LastBalanceReceivable"), Lang.GetText("LastBalanceInventory"), Lang.GetText("LastBalanceInventoryChecks"), Lang.GetText("IncomingEconomy"), Lang.GetText("Funds"), Lang.GetText("BalanceSheet"), Lang.GetText("NotAvailable"), Lang.GetText("NotAvailable"), Lang.GetText("NotAvailable"), Lang.GetText("NotAvailable"), Lang.GetText("NotAvailable"), Lang.GetText("NotAvailable") };
            bool portrait = true;
            // List index 1 is landscape; every other index, including no selection, keeps
            // portrait.
            if (this.toolStripComboBoxLine.SelectedIndex == 1)
            {
                portrait = false;
            }
            int a = 0;
            // Header texts are collected in checklist order; the per-row projection below uses the
            // same order, so cells line up with headers.
            while (a < this.checkedListBoxColumns.Items.Count)
            {
                if (this.checkedListBoxColumns.GetItemChecked(a))
                {
                    this.columnsChecked.Add(this.checkedListBoxColumns.Items[a].ToString());
                }
                a++;
            }
            ValdaLor.Code.Utils.OpenConnection();
            string WHERE1 = "";
            // The first filter is ignored in detail mode. If SelectedItem is not a FilterEntry
            // (for example null after free typing), the unboxing cast throws and the empty catch
            // leaves the fragment empty, so no filter is applied.
            if (this.toolStripEditMahName.SelectedIndex > 0 && !this.ToolStripCheckBoxShowDetailBuyCar.Checked)
            {
                try
                {
                    FilterEntry _mah = (FilterEntry)this.toolStripEditMahName.SelectedItem;
                    WHERE1 = Lang.GetText("WHERE_") + _mah.Id.ToString() + Lang.GetText("ID_");
                }
                catch
                {
                }
            }
            string WHERE2 = "";
            if (this.toolStripEditBrandName.SelectedIndex > 0)
            {
                try
                {
                    FilterEntry _brand = (FilterEntry)this.toolStripEditBrandName.SelectedItem;
                    WHERE2 = Lang.GetText("WHERE__") + _brand.Id.ToString() + Lang.GetText("ID_");
                }
                catch
                {
                }
            }
            string WHERE3 = "";
            if (this.toolStripEditCarName.SelectedIndex > 0)
            {
                try
                {
                    FilterEntry _state = (FilterEntry)this.toolStripEditCarName.SelectedItem;
                    // Any car filter disables the balance block, because this fragment is never
                    // added to WHERE_CarName.
                    WHERE3 = Lang.GetText("WHERE___") + _state.Id.ToString() + Lang.GetText("ID_");
                    showBalances = false;
                }
                catch
                {
                }

            }
            string WHERE4 = "";
            // State index 1 or 2 adds a fixed fragment and disables the balance block; index 0
            // adds nothing.
            if (this.toolStripEditState.SelectedIndex == 1)
            {
                WHERE4 = Lang.GetText("WHERE_State1");
                showBalances = false;
            }
            else if (this.toolStripEditState.SelectedIndex == 2)
            {
                WHERE4 = Lang.GetText("WHERE_State2");
                showBalances = false;
            }
            string WHERE = "";
            string WHERE_CarName = "";
            // The clause is built only when at least one fragment exists; otherwise both strings
            // stay empty and the queries run without filtering.
            if ((!(WHERE1 == "") || !(WHERE2 == "")) || !(WHERE3 == "") || !(WHERE4 == ""))
            {
                WHERE = Lang.GetText("WHERE____");
                WHERE_CarName = Lang.GetText("WHERE1_");
                if (WHERE1 != "")
                {
                    WHERE += WHERE1;
                    // The side-total clause gets the same partner and brand fragments, with the
                    // WHEREReplace text removed from each.
                    WHERE_CarName += WHERE1.Replace(Lang.GetText("WHEREReplace"), "");
                }
                if (WHERE2 != "")
                {
                    WHERE += WHERE2;
                    WHERE_CarName += WHERE2.Replace(Lang.GetText("WHEREReplace"), "");
                }
                if (WHERE3 != "")
                {
                    WHERE += WHERE3;
                }
                if (WHERE4 != "")
                {
                    WHERE += WHERE4;
                }
                // Removes the last four characters, which come from the end of the last fragment
                // appended, so every fragment's text must end with a four-character joiner for the
                // clause to stay valid.
                WHERE = WHERE.Remove(WHERE.Length - 4);
                // Same trim for the side-total clause when a partner or brand fragment was
                // appended; with only a car or state filter the side totals take no clause.
                WHERE_CarName = (WHERE1 != "" || WHERE2 != "") ? WHERE_CarName.Remove(WHERE_CarName.Length - 4) : "";
            }
            // Both builders run the same way; the "$" currency switches only the mapping from
            // names to fields.
            string ORDER_BY = this.GetOrderBy();
            if (CurrencyLabel.Currency == "$")
            {
                ORDER_BY = this.GetOrderByT();
            }

            if (this.ToolStripCheckBoxShowDetailBuyCar.Checked)
            {
                // In detail mode one sort field key text is replaced with another within the built
                // clause, so the ordering follows the detail query's fields.
                ORDER_BY = ORDER_BY.Replace(Lang.GetText("SortName0"), Lang.GetText("SortName1"));
            }
            string selectSQL = Lang.GetText("SelectProfit");
            if (CurrencyLabel.Currency == "$")
            {
                selectSQL = Lang.GetText("SelectProfitT");
            }
            // Query text is prefix + FROM part + WHERE + ORDER BY. Detail mode replaces both the
            // prefix and the FROM part, and keeps the same WHERE and ORDER BY.
            string SQL = selectSQL + Lang.GetText("FromProfit") + WHERE + ORDER_BY;
            if (this.ToolStripCheckBoxShowDetailBuyCar.Checked)
            {
                selectSQL = Lang.GetText("SelectProfitDetail");
                if (CurrencyLabel.Currency == "$")
                {
                    selectSQL = Lang.GetText("SelectProfitDetailT");
                }
                SQL = selectSQL + Lang.GetText("FromProfitDetail") + WHERE + ORDER_BY;
            }
            OleDbCommand command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            OleDbDataReader dr = command.ExecuteReader();
            double TotalTotalIncome = 0, TotalManagementReduction = 0, TotalTotalBuy = 0, TotalAmount = 0;
            List<ChartData> chartDatas = new List<ChartData>();

            int rowNum = 0;
            while (dr.Read())
            {
                rowNum++;
                // One cell per checklist entry, so cell i always matches checklist position i (0
                // to 13) no matter which columns are checked.
                string[] data = new string[this.checkedListBoxColumns.Items.Count];
                // Column 0 is a running row number starting at 1, not a database value.
                data[0] = rowNum.ToString();
                if (!this.ToolStripCheckBoxShowDetailBuyCar.Checked)
                {
                    data[1] = dr[Lang.GetText("CarName")].ToString();
                }
                else
                {
                    // In detail mode column 1 holds a fixed label instead of a field value,
                    // although that column was unchecked above.
                    data[1] = Lang.GetText("DetailRow");

                }
                data[2] = dr[Lang.GetText("BrandName")].ToString();
                data[3] = dr[Lang.GetText("Name")].ToString();
                // Numeric fields are read as text and parsed with double.Parse, so a null or
                // non-numeric value throws and ends the report.
                data[4] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(dr[Lang.GetText("Price")].ToString())), true);
                data[5] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(dr[Lang.GetText("Worth")].ToString())), true);
                data[6] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(dr[Lang.GetText("Cost")].ToString())), true);
                data[7] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(dr[Lang.GetText("Debit")].ToString())), true);
                data[8] = "";
                // The ratio is computed only when the formatted price is not the not-available
                // text. Example: Return 150, Original 100, Price 200 gives (150 - 100) / 200 =
                // 0.25. A zero price gives infinity or NaN rather than an exception, because the
                // division is on doubles.
                if (data[4] != Lang.GetText("NotAvailable"))
                {
                    data[8] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(dr[Lang.GetText("Return")].ToString()) - double.Parse(dr[Lang.GetText("Original")].ToString())) / double.Parse(dr[Lang.GetText("Price")].ToString()), true);
                }
                try
                {
                    // The "p" format multiplies by 100 and adds the culture's percent sign, so
                    // 0.125 shows as 12.50 % in the invariant culture. A value that fails to parse
                    // shows the not-available percent text instead.
                    data[9] = double.Parse(dr[Lang.GetText("RetainedProfit")].ToString()).ToString("p");
                }
                catch
                {
                    data[9] = Lang.GetText("NotAvailablePercent");
                }
                data[10] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(dr[Lang.GetText("RetainedProfitLocalCurrency")].ToString())), true);
                data[11] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(dr[Lang.GetText("Return")].ToString())), true);
                data[12] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(dr[Lang.GetText("Original")].ToString())), true);
                data[13] = ValdaLor.Code.Utils.ToNumberStringList((double.Parse(dr[Lang.GetText("Credit")].ToString())), true);
                // Copies only the checked cells, in order, into an array sized by columnsChecked.
                // Example: with positions 0, 3 and 10 checked, columns becomes { data[0], data[3],
                // data[10] }.
                int k = 0;
                string[] columns = new string[this.columnsChecked.Count];
                for (int i = 0; i < this.checkedListBoxColumns.Items.Count; i++)
                {
                    if (this.checkedListBoxColumns.GetItemChecked(i))
                    {
                        columns[k] = data[i];
                        k++;
                    }
                }
                this.dataList.Add(columns);
                // The totals always add up every row, whichever columns are visible; the footer
                // below decides which of them are shown.
                TotalTotalIncome += double.Parse(dr[Lang.GetText("Credit")].ToString());
                TotalTotalBuy += double.Parse(dr[Lang.GetText("Return")].ToString());
                TotalManagementReduction += double.Parse(dr[Lang.GetText("Original")].ToString());
                TotalAmount += double.Parse(dr[Lang.GetText("RetainedProfitLocalCurrency")].ToString());
                // Only rows with a positive Credit become pie slices, so zero and negative amounts
                // never reach the chart.
                if (double.Parse(dr[Lang.GetText("Credit")].ToString()) > 0)
                {
                    ChartData crd = new ChartData();
                    if (ToolStripCheckBoxShowDetailBuyCar.Checked)
                    {
                        crd.text = dr[Lang.GetText("Name")].ToString() + Lang.GetText("Brackstart") + dr[Lang.GetText("BrandName")].ToString() + Lang.GetText("Brackstop");
                    }
                    else
                    {
                        crd.text = dr[Lang.GetText("Name")].ToString() + Lang.GetText("Brackstart") + dr[Lang.GetText("CarName")].ToString() + Lang.GetText("-") + dr[Lang.GetText("BrandName")].ToString() + Lang.GetText("Brackstop");
                    }
                    crd.amount = double.Parse(dr[Lang.GetText("Credit")].ToString());
                    chartDatas.Add(crd);
                }
            }
            dr.Close();
            double totalDebit = 0;
            // Each balance query returns one value. If it has no row or a non-numeric value, the
            // exception is swallowed and the value stays 0.
            SQL = Lang.GetText("Select01Debit") + WHERE_CarName;
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            try
            {
                dr.Read();
                totalDebit = double.Parse(dr[Lang.GetText("Amount")].ToString());
            }
            catch
            {
            }
            dr.Close();
            double LastTotalDebit = 0;
            SQL = Lang.GetText("Select01LastBalanceDebit") + WHERE_CarName;
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            try
            {
                dr.Read();
                LastTotalDebit = double.Parse(dr[Lang.GetText("Amount")].ToString());
            }
            catch
            {
            }
            dr.Close();
            double LastTotalDebitChecks = 0;
            SQL = Lang.GetText("Select01LastBalanceChecksDebit") + WHERE_CarName;
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            try
            {
                dr.Read();
                LastTotalDebitChecks = double.Parse(dr[Lang.GetText("Amount")].ToString());
            }
            catch
            {
            }
            dr.Close();
            // The connection is closed before rendering, and each show method opens it again on
            // its next run.
            ConnectionHolder.Connection.Close();
            bool noTotals = true;
            // Positions Count-4 to Count-1 (10 to 13 for fourteen entries) match footer cells 1 to
            // 4. If none of those columns is checked, the footer is left out entirely.
            if (this.checkedListBoxColumns.GetItemChecked(this.checkedListBoxColumns.Items.Count - 4))
            {
                footer[1] = ValdaLor.Code.Utils.ToNumberString(TotalAmount, true);
                noTotals = false;
            }
            if (this.checkedListBoxColumns.GetItemChecked(this.checkedListBoxColumns.Items.Count - 3))
            {
                footer[2] = ValdaLor.Code.Utils.ToNumberString(TotalTotalBuy, true);
                noTotals = false;
            }
            if (this.checkedListBoxColumns.GetItemChecked(this.checkedListBoxColumns.Items.Count - 2))
            {
                footer[3] = ValdaLor.Code.Utils.ToNumberString(TotalManagementReduction, true);
                noTotals = false;
            }
            if (this.checkedListBoxColumns.GetItemChecked(this.checkedListBoxColumns.Items.Count - 1))
            {
                footer[4] = ValdaLor.Code.Utils.ToNumberString(TotalTotalIncome, true);
                noTotals = false;
            }
            if (noTotals)
            {
                footer = null;
            }
            // Worked example: totalDebit 1000, LastTotalDebit 400, checks 50, Original total 30,
            // Return total 200 and Credit total 120 give IncomingEconomy 600, RemainingEconomy
            // 1000 - 400 + 50 + 30 - 200 = 480 and FundsEconomy 480 + 120 = 600.
            double IncomingEconomy = totalDebit - LastTotalDebit;
            double RemainingEconomy = totalDebit - LastTotalDebit + LastTotalDebitChecks + TotalManagementReduction - TotalTotalBuy;
            double FundsEconomy = RemainingEconomy + TotalTotalIncome;
            if (showBalances)
            {
                // Only the value cells 6 to 11 are filled; the labels in cells 0 to 5 stay as set
                // above.
                totalColumns[6] = ValdaLor.Code.Utils.ToNumberString(totalDebit, true);
                totalColumns[7] = ValdaLor.Code.Utils.ToNumberString(LastTotalDebit, true);
                totalColumns[8] = ValdaLor.Code.Utils.ToNumberString(IncomingEconomy, true);
                totalColumns[9] = ValdaLor.Code.Utils.ToNumberString(LastTotalDebitChecks, true);
                totalColumns[10] = ValdaLor.Code.Utils.ToNumberString(RemainingEconomy, true);
                totalColumns[11] = ValdaLor.Code.Utils.ToNumberString(FundsEconomy, true);
            }
            else
            {
                totalColumns = null;
            }
            // The chart view receives the rows and footer but not the balance block; the table
            // view gets the balance block when showBalances stayed true.
            if (this.ToolStripCheckBoxOnlyAmount.Checked)
            {
                // Refresh runs before the new DocumentText is assigned, in both branches.
                webBrowser1.Refresh();
                this.webBrowser1.DocumentText = HtmlReportWriter.ReportWithChart(titleTable, columnsChecked, dataList, footer, portrait, chartDatas, ValdaLor.Classes.Chart.ChartModel.Pie, 5);
            }
            else
            {
                webBrowser1.Refresh();
                this.webBrowser1.DocumentText = HtmlReportWriter.Report(titleTable, columnsChecked, dataList, footer, portrait, null, totalColumns);
            }
        }

        /// <summary>
        /// Builds the summary sheet: the sum of one query's Credit column plus five single-value
        /// queries, combined into ten label/value rows under two headers. Only the partner and
        /// brand filters apply, since comboBoxTime_SelectedIndexChanged disables the car and state
        /// filters and the column panel for this view.
        /// </summary>
        private void ShowDataSheet()
        {
            this.columnsChecked = new List<string>();
            this.dataList = new List<string[]>();
            string titleTable = Lang.GetText("ProfitSheetTitle");
            bool portrait = true;
            if (this.toolStripComboBoxLine.SelectedIndex == 1)
            {
                portrait = false;
            }
            ValdaLor.Code.Utils.OpenConnection();
            string WHERE1 = "";
            // The filter fragments are built exactly as in ShowDataRows, including skipping the
            // first filter in detail mode and swallowing a failed cast.
            if (this.toolStripEditMahName.SelectedIndex > 0 && !this.ToolStripCheckBoxShowDetailBuyCar.Checked)
            {
                try
                {
                    FilterEntry _mah = (FilterEntry)this.toolStripEditMahName.SelectedItem;
                    WHERE1 = Lang.GetText("WHERE_") + _mah.Id.ToString() + Lang.GetText("ID_");
                }
                catch
                {
                }
            }
            string WHERE2 = "";
            if (this.toolStripEditBrandName.SelectedIndex > 0)
            {
                try
                {
                    FilterEntry _brand = (FilterEntry)this.toolStripEditBrandName.SelectedItem;
                    WHERE2 = Lang.GetText("WHERE__") + _brand.Id.ToString() + Lang.GetText("ID_");
                }
                catch
                {
                }
            }

            string WHERE = "";
            string WHERE_CarName = "";
            // This clause always contains a partner or brand fragment, so the side-total clause is
            // always trimmed along with it.
            if ((!(WHERE1 == "") || !(WHERE2 == "")))
            {
                WHERE = Lang.GetText("WHERE____");
                WHERE_CarName = Lang.GetText("WHERE1_");
                if (WHERE1 != "")
                {
                    WHERE += WHERE1;
                    WHERE_CarName += WHERE1.Replace(Lang.GetText("WHEREReplace"), "");
                }
                if (WHERE2 != "")
                {
                    WHERE += WHERE2;
                    WHERE_CarName += WHERE2.Replace(Lang.GetText("WHEREReplace"), "");
                }
                WHERE = WHERE.Remove(WHERE.Length - 4);
                WHERE_CarName = WHERE_CarName.Remove(WHERE_CarName.Length - 4);
            }
            double TotalTotalIncome = 0;
            string selectSQL = Lang.GetText("Select101");
            if (CurrencyLabel.Currency == "$")
            {
                selectSQL = Lang.GetText("Select101T");
            }
            string SQL = selectSQL + Lang.GetText("From101") + WHERE;
            OleDbCommand command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            OleDbDataReader dr = command.ExecuteReader();
            // Credit is added up over every returned row, with no per-row output.
            while (dr.Read())
            {
                TotalTotalIncome += double.Parse(dr[Lang.GetText("Credit")].ToString());
            }
            dr.Close();
            double TotalTotalBuy = 0;
            SQL = Lang.GetText("Select102") + WHERE_CarName;
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            // As in the row view, a missing row or non-numeric value leaves the amount at 0.
            try
            {
                dr.Read();
                TotalTotalBuy = double.Parse(dr[Lang.GetText("Amount")].ToString());
            }
            catch
            {
            }
            dr.Close();
            double TotalManagementReduction = 0;
            SQL = Lang.GetText("Select103") + WHERE_CarName;
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            try
            {
                dr.Read();
                TotalManagementReduction = double.Parse(dr[Lang.GetText("Amount")].ToString());
            }
            catch
            {
            }
            dr.Close();
            double totalDebit = 0;
            SQL = Lang.GetText("Select01Debit") + WHERE_CarName;
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            try
            {
                dr.Read();
                totalDebit = double.Parse(dr[Lang.GetText("Amount")].ToString());
            }
            catch
            {
            }
            dr.Close();
            double LastTotalDebit = 0;
            SQL = Lang.GetText("Select01LastBalanceDebit") + WHERE_CarName;
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            try
            {
                dr.Read();
                LastTotalDebit = double.Parse(dr[Lang.GetText("Amount")].ToString());
            }
            catch
            {
            }
            dr.Close();
            double LastTotalDebitChecks = 0;
            SQL = Lang.GetText("Select01LastBalanceChecksDebit") + WHERE_CarName;
            command = new OleDbCommand(SQL, ConnectionHolder.Connection);
            dr = command.ExecuteReader();
            try
            {
                dr.Read();
                LastTotalDebitChecks = double.Parse(dr[Lang.GetText("Amount")].ToString());
            }
            catch
            {
            }
            dr.Close();
            ConnectionHolder.Connection.Close();
            // Worked example: totalDebit 1000, LastTotalDebit 400, checks 50, management reduction
            // 30, buy 200 and income 120 give TotalExterior 600, TotalNet 120 + 30 - 200 = -50,
            // TotalCarAmountPrice 1000 - 400 + 50 + 30 - 200 = 480 and TotalCarAmount 480 + 120 =
            // 600.
            double TotalExterior = totalDebit - LastTotalDebit;
            double TotalNet = TotalTotalIncome + TotalManagementReduction - TotalTotalBuy;
            double TotalCarAmountPrice = totalDebit - LastTotalDebit + LastTotalDebitChecks + TotalManagementReduction - TotalTotalBuy;
            double TotalCarAmount = TotalCarAmountPrice + TotalTotalIncome;
            this.columnsChecked.Add(Lang.GetText("Title"));
            // The second header puts the current currency symbol between a localized prefix and
            // the closing bracket text.
            this.columnsChecked.Add(Lang.GetText("LastBalanceReceivableLocalCurrency") + CurrencyLabel.Currency + Lang.GetText("Brackstop"));
            // Each row pairs a label text with one computed value, and the order of these ten rows
            // is the order they are rendered.
            this.dataList.Add(new string[] { Lang.GetText("LastBalanceReceivable"), ValdaLor.Code.Utils.ToNumberString(totalDebit, true) });
            this.dataList.Add(new string[] { Lang.GetText("LastBalanceInventory"), ValdaLor.Code.Utils.ToNumberString(LastTotalDebit, true) });
            this.dataList.Add(new string[] { Lang.GetText("LastBalanceInventoryChecks"), ValdaLor.Code.Utils.ToNumberString(TotalExterior, true) });
            this.dataList.Add(new string[] { Lang.GetText("IncomingEconomy"), ValdaLor.Code.Utils.ToNumberString(LastTotalDebitChecks, true) });
            this.dataList.Add(new string[] { Lang.GetText("SheetIncome"), ValdaLor.Code.Utils.ToNumberString(TotalTotalBuy, true) });
            this.dataList.Add(new string[] { Lang.GetText("SheetManagementReduction"), ValdaLor.Code.Utils.ToNumberString(TotalManagementReduction, true) });
            this.dataList.Add(new string[] { Lang.GetText("TotalBuy"), ValdaLor.Code.Utils.ToNumberString(TotalTotalIncome, true) });
            this.dataList.Add(new string[] { Lang.GetText("RemainingEconomy"), ValdaLor.Code.Utils.ToNumberString(TotalNet, true) });
            this.dataList.Add(new string[] { Lang.GetText("Funds"), ValdaLor.Code.Utils.ToNumberString(TotalCarAmountPrice, true) });
            this.dataList.Add(new string[] { Lang.GetText("BalanceOfTheFunds"), ValdaLor.Code.Utils.ToNumberString(TotalCarAmount, true) });
            webBrowser1.Refresh();
            // The summary is rendered without a footer. The row shape also fixes what the Excel
            // export writes: two columns and ten rows.
            this.webBrowser1.DocumentText = SummaryReportWriter.ReportTable(titleTable, columnsChecked, dataList, null, portrait, null);
        }

        /// <summary>
        /// Exports the last report to Excel. The empty-document check runs first, so the
        /// columnsChecked check is reached only when the browser already shows something. The file
        /// is written only when the save dialog returns OK.
        /// </summary>
        private void ToolStripButtonExcel_Click(object sender, EventArgs e)
        {
            if ((this.webBrowser1.DocumentText == "") || this.columnsChecked.Count == 0)
            {
                MessageBoxFa.Show(Lang.GetText("NotExists"), Lang.GetText("MsgTitle"), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            DialogResult result = this.saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                ValdaLor.Code.Utils.ExportExcel(this.saveFileDialog1.FileName, columnsChecked, dataList);
            }

        }

        /// <summary>
        /// Hands the browser to the shared PDF export, unless no report has been rendered yet.
        /// </summary>
        private void ToolStripButtonPdf_Click(object sender, EventArgs e)
        {
            if ((this.webBrowser1.DocumentText == ""))
            {
                MessageBoxFa.Show(Lang.GetText("NotExistsPdf"), Lang.GetText("MsgTitle"), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            ValdaLor.Code.Utils.ExportPdf(this.webBrowser1);
        }

        /// <summary>
        /// Index 0 (row view) enables the car and state filters and the column panel; index 1
        /// (sheet) disables them, because ShowDataSheet does not read them.
        /// </summary>
        private void comboBoxTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxTime.SelectedIndex == 0)
            {
                this.toolStripEditCarName.Enabled = true;
                this.toolStripEditState.Enabled = true;
                this.splitContainer1.Panel1.Enabled = true;
            }
            else if (this.comboBoxTime.SelectedIndex == 1)
            {
                this.toolStripEditCarName.Enabled = false;
                this.toolStripEditState.Enabled = false;
                this.splitContainer1.Panel1.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles the column panel. The collapsed flag, the panel's visibility and the arrow image
        /// are changed together so they stay in step.
        /// </summary>
        private void ToolStripButtonCollapse_Click(object sender, EventArgs e)
        {
            if (this.splitContainer1.Panel1Collapsed)
            {
                this.splitContainer1.Panel1Collapsed = false;
                this.splitContainer1.Panel1.Show();
                this.ToolStripButtonCollapse.Image = Resources.F_right;
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = true;
                this.splitContainer1.Panel1.Hide();
                this.ToolStripButtonCollapse.Image = Resources.F_left;
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these Ctrl shortcuts fire even while a child control
        /// has focus: R builds the report, P prints, Q previews, X exports to Excel and T exports
        /// to PDF.
        /// </summary>
        private void ProfitReportEBForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                this.BTNView(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                this.webBrowser1.ShowPrintDialog();
            }
            else if (e.Control && e.KeyCode == Keys.Q)
            {
                this.webBrowser1.ShowPrintPreviewDialog();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                this.ToolStripButtonExcel_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                this.ToolStripButtonPdf_Click(sender, e);
            }
        }

        /// <summary>
        /// Checks every column; sort choices are not changed.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < this.checkedListBoxColumns.Items.Count; i++)
            {
                this.checkedListBoxColumns.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unchecks every column. A later view then stops at the "select a column" message.
        /// </summary>
        private void btnDeselectAll_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < this.checkedListBoxColumns.Items.Count; i++)
            {
                this.checkedListBoxColumns.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Restores the saved column view: checks everything, then unchecks each stored column name
        /// found in the list. Stored names that are not found are ignored.
        /// </summary>
        private void btnShowCustom_Click(object sender, EventArgs e)
        {
            List<CustomShow> customShows = CustomShow.GetList(this.Text);
            for (int i = 0; i < this.checkedListBoxColumns.Items.Count; i++)
            {
                this.checkedListBoxColumns.SetItemChecked(i, true);
            }

            foreach (CustomShow customShow in customShows)
            {
                int index = this.checkedListBoxColumns.Items.IndexOf(customShow.ColumnNameFa);
                if (index >= 0)
                {
                    this.checkedListBoxColumns.SetItemChecked(index, false);
                }
            }
        }

        /// <summary>
        /// Saves the current sort levels and directions under the window title. It updates the
        /// record found for that title, keeping its ID, or inserts a new one and keeps the returned
        /// ID. UseCustomShow is always saved as true. The unchecked columns are then stored as a
        /// group for the same title, and SetCustomSort and btnShowCustom read them back to hide
        /// those columns.
        /// </summary>
        private void btnSaveCustom_Click(object sender, EventArgs e)
        {
            CustomSort customSort = CustomSort.Get(this.Text);
            CustomSort sortSave = new CustomSort(0, this.Text)
            {
                Level1Name = this.comboBox1.Text,
                Level1Asc = this.Level1Ascending,
                Level2Name = this.comboBox2.Text,
                Level2Asc = this.Level2Ascending,
                UseCustomShow = true
            };
            if (customSort == null)
            {
                sortSave.ID = CustomSort.Insert(sortSave);
            }
            else
            {
                sortSave.ID = customSort.ID;
                CustomSort.Update(sortSave);
            }
            List<CustomShow> customShows = new List<CustomShow>();
            // Only unchecked entries are stored, so the saved list names the hidden columns, not
            // the visible ones.
            for (int i = 0; i < this.checkedListBoxColumns.Items.Count; i++)
            {
                if (!this.checkedListBoxColumns.GetItemChecked(i))
                {
                    CustomShow customShow = new CustomShow()
                    {
                        FormName = this.Text,
                        ColumnNameFa = (string)this.checkedListBoxColumns.Items[i]
                    };
                    customShows.Add(customShow);
                }
            }
            CustomShow.InsertGroup(this.Text, customShows);
            MessageBoxFa.Show(Lang.GetText("Save_Custom_descending_Order"), Lang.GetText("MsgTitle"), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Flips the first-level direction; the property setter updates the button image and
        /// tooltip.
        /// </summary>
        private void btnOrderByChange(object sender, EventArgs e)
        {
            this.Level1Ascending = !this.Level1Ascending;
        }

        /// <summary>
        /// Flips the second-level direction, as btnOrderByChange does for level one.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Level2Ascending = !this.Level2Ascending;
        }

        /// <summary>
        /// Maps a column display name to its sort field. Unknown names or null give "", which
        /// GetOrderBy treats as "no sort on this level".
        /// </summary>
        public string GetFiled(string name)
        {
            // Names are compared by exact equality in a fixed order, and the first match wins.
            string filed = "";
            string value = name;
            if (value != null)
            {
                if (value == Lang.GetText("MobileMah"))
                {
                    filed = Lang.GetText("SortName0");
                }
                else if (value == Lang.GetText("MobileMahCompany"))
                {
                    filed = Lang.GetText("SortName1");
                }
                else if (value == Lang.GetText("DriverAndCustomers"))
                {
                    filed = Lang.GetText("SortName2");
                }
                else if (value == Lang.GetText("TypeOfCar"))
                {
                    filed = Lang.GetText("SortName3");
                }
                else if (value == Lang.GetText("CarCategory"))
                {
                    filed = Lang.GetText("SortName4");
                }
                else if (value == Lang.GetText("UserDefined"))
                {
                    filed = Lang.GetText("SortName5");
                }
                else if (value == Lang.GetText("TotalIncome"))
                {
                    filed = Lang.GetText("SortName6");
                }
                else if (value == Lang.GetText("SortTitle7"))
                {
                    filed = Lang.GetText("SortName7");
                }
                else if (value == Lang.GetText("SortTitle8"))
                {
                    filed = Lang.GetText("SortName8");
                }
                else if (value == Lang.GetText("SortTitle9"))
                {
                    filed = Lang.GetText("SortName9");
                }
                else if (value == Lang.GetText("SortTitle10"))
                {
                    filed = Lang.GetText("SortName10");
                }
            }
            return filed;
        }

        /// <summary>
        /// Maps names to fields like GetFiled, with different keys for five names (CarCategory,
        /// UserDefined, TotalIncome, SortTitle7 and SortTitle10); GetOrderByT uses it when the
        /// currency is "$". Unknown or null names give "".
        /// </summary>
        public string GetFiledT(string name)
        {
            string filed = "";
            string value = name;
            if (value != null)
            {
                if (value == Lang.GetText("MobileMah"))
                {
                    filed = Lang.GetText("SortName0");
                }
                else if (value == Lang.GetText("MobileMahCompany"))
                {
                    filed = Lang.GetText("SortName1");
                }
                else if (value == Lang.GetText("DriverAndCustomers"))
                {
                    filed = Lang.GetText("SortName2");
                }
                else if (value == Lang.GetText("TypeOfCar"))
                {
                    filed = Lang.GetText("SortName3");
                }
                else if (value == Lang.GetText("CarCategory"))
                {
                    filed = Lang.GetText("SortName11");
                }
                else if (value == Lang.GetText("UserDefined"))
                {
                    filed = Lang.GetText("SortName12");
                }
                else if (value == Lang.GetText("TotalIncome"))
                {
                    filed = Lang.GetText("SortName13");
                }
                else if (value == Lang.GetText("SortTitle7"))
                {
                    filed = Lang.GetText("SortName14");
                }
                else if (value == Lang.GetText("SortTitle8"))
                {
                    filed = Lang.GetText("SortName8");
                }
                else if (value == Lang.GetText("SortTitle9"))
                {
                    filed = Lang.GetText("SortName9");
                }
                else if (value == Lang.GetText("SortTitle10"))
                {
                    filed = Lang.GetText("SortName15");
                }
            }
            return filed;
        }

        /// <summary>
        /// Shows or hides the filter toolbar and swaps the button between the asc and desc images.
        /// </summary>
        private void toolStripBtnShowOrHidTool_Click(object sender, EventArgs e)
        {
            if (this.ToolStripFour.Visible)
            {
                this.ToolStripFour.Visible = false;
                this.toolStripBtnShowOrHidTool.Image = Resources.desc;
            }
            else
            {
                this.ToolStripFour.Visible = true;
                this.toolStripBtnShowOrHidTool.Image = Resources.asc;
            }
        }

        /// <summary>
        /// Disposes the component container, which owns the tooltip, then hands on to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top toolbar for print, page layout, output and export; a second
        /// toolbar with the view combo, four filter combos and two checkboxes; and a split
        /// container holding the column checklist, sort box and view button on the left and the
        /// browser on the right. The checklist's fourteen entries are added here, and other methods
        /// address them by position (0, 1, 8, 9, 10 and Count-4 to Count-1), so reordering them
        /// changes the reports.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfitEBReportForm));
            this.ToolStripButtonTolStrip = new ToolStripButton();
            this.ToolStripButtonDesigner = new ToolStripButton();
            this.ToolStripButton1TolStrip = new ToolStripButton();
            this.ToolStripOne = new ToolStrip();
            this.ToolStripSeparator5 = new ToolStripSeparator();
            this.toolStripComboBoxLine = new ToolStripComboBox();
            this.toolStripButtonAdvanced = new ToolStripButton();
            this.ToolStripButtonDetails = new ToolStripButton();
            this.ToolStripButtonHtml = new ToolStripButton();
            this.toolStripBtnShowOrHidTool = new ToolStripButton();
            this.saveFileDialog1 = new SaveFileDialog();
            this.ToolStripFour = new ToolStrip();
            this.ToolStripButtonCollapse = new ToolStripButton();
            this.toolStripLabeShowDate = new ToolStripLabel();
            this.comboBoxTime = new ToolStripComboBox();
            this.toolStripLabelMahName = new ToolStripLabel();
            this.toolStripEditMahName = new EasyCompletionToolStripComboBox();
            this.toolStripLabelBrandName = new ToolStripLabel();
            this.toolStripEditBrandName = new EasyCompletionToolStripComboBox();
            this.toolStripLabelCarName = new ToolStripLabel();
            this.toolStripEditCarName = new EasyCompletionToolStripComboBox();
            this.toolStripLabelState = new ToolStripLabel();
            this.toolStripEditState = new EasyCompletionToolStripComboBox();
            this.ToolStripCheckBoxShowDetailBuyCar = new ToolStripCheckBox();
            this.ToolStripCheckBoxOnlyAmount = new ToolStripCheckBox();
            this.splitContainer1 = new SplitContainer();
            this.checkedListBoxColumns = new CheckedListBox();
            this.statusStrip1 = new StatusStrip();
            this.btnSelectAll = new ToolStripButton();
            this.btnDeselectAll = new ToolStripButton();
            this.btnShowCustom = new ToolStripButton();
            this.btnSaveCustom = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.button2 = new Button();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.button9 = new Button();
            this.label21 = new Label();
            this.label22 = new Label();
            this.button1 = new Button();
            this.webBrowser1 = new WebBrowser();
            this.toolTip1 = new ToolTip(this.components);
            this.ToolStripOne.SuspendLayout();
            this.ToolStripFour.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStripButtonTolStrip
            // 
            this.ToolStripButtonTolStrip.Image = global::EasyBourse.Properties.Resources.F_pdf;
            this.ToolStripButtonTolStrip.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonTolStrip.Name = Lang.GetText("ToolStripButtonTolStrip");
            this.ToolStripButtonTolStrip.Size = new Size(101, 22);
            this.ToolStripButtonTolStrip.Text = Lang.GetText("PrintIconTitle");
            this.ToolStripButtonTolStrip.Click += new EventHandler(this.ToolStripButtonTolStrip_Click);
            // 
            // ToolStripButtonDesigner
            // 
            this.ToolStripButtonDesigner.Image = global::EasyBourse.Properties.Resources.F_camera;
            this.ToolStripButtonDesigner.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonDesigner.Name = Lang.GetText("ToolStripButtonDesigner");
            this.ToolStripButtonDesigner.Size = new Size(87, 22);
            this.ToolStripButtonDesigner.Text = Lang.GetText("ToolStripButtonDesignerText");
            this.ToolStripButtonDesigner.ToolTipText = Lang.GetText("ToolStripButtonDesignerTToolTip");
            this.ToolStripButtonDesigner.Click += new EventHandler(this.ToolStripButtonDesigner_Click);
            // 
            // ToolStripButton1TolStrip
            // 
            this.ToolStripButton1TolStrip.Image = global::EasyBourse.Properties.Resources.F_print;
            this.ToolStripButton1TolStrip.ImageTransparentColor = Color.Magenta;
            this.ToolStripButton1TolStrip.Name = Lang.GetText("ToolStripButton1TolStrip");
            this.ToolStripButton1TolStrip.Size = new Size(49, 22);
            this.ToolStripButton1TolStrip.Text = Lang.GetText("Print");
            this.ToolStripButton1TolStrip.ToolTipText = Lang.GetText("PrintTitle");
            this.ToolStripButton1TolStrip.Click += new EventHandler(this.ToolStripButton1TolStrip_Click);
            // 
            // ToolStripOne
            // 
            this.ToolStripOne.Font = new Font(Lang.GetText("PersianFontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripOne.Items.AddRange(new ToolStripItem[] {
            this.ToolStripButton1TolStrip,
            this.ToolStripButtonDesigner,
            this.ToolStripButtonTolStrip,
            this.ToolStripSeparator5,
            this.toolStripComboBoxLine,
            this.toolStripButtonAdvanced,
            this.ToolStripButtonDetails,
            this.ToolStripButtonHtml,
            this.toolStripBtnShowOrHidTool});
            this.ToolStripOne.Location = new Point(0, 0);
            this.ToolStripOne.Name = Lang.GetText("ToolStripOne");
            this.ToolStripOne.Size = new Size(1184, 25);
            this.ToolStripOne.TabIndex = 7;
            this.ToolStripOne.Text = Lang.GetText("ToolStripOne");
            // 
            // ToolStripSeparator5
            // 
            this.ToolStripSeparator5.Name = Lang.GetText("ToolStripSeparator5");
            this.ToolStripSeparator5.Size = new Size(6, 25);
            // 
            // toolStripComboBoxLine
            // 
            this.toolStripComboBoxLine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBoxLine.FlatStyle = FlatStyle.Standard;
            this.toolStripComboBoxLine.Font = new Font(Lang.GetText("PersianFontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboBoxLine.Items.AddRange(new object[] {
            Lang.GetText("Sheet"),
            Lang.GetText("Seattle")});
            this.toolStripComboBoxLine.Name = Lang.GetText("toolStripComboBoxLine");
            this.toolStripComboBoxLine.Size = new Size(75, 25);
            // 
            // toolStripButtonAdvanced
            // 
            this.toolStripButtonAdvanced.Image = global::EasyBourse.Properties.Resources.F_next;
            this.toolStripButtonAdvanced.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonAdvanced.Name = Lang.GetText("toolStripButtonAdvanced");
            this.toolStripButtonAdvanced.Size = new Size(60, 22);
            this.toolStripButtonAdvanced.Text = Lang.GetText("Output");
            this.toolStripButtonAdvanced.ToolTipText = Lang.GetText("ViewReport");
            this.toolStripButtonAdvanced.Click += new EventHandler(this.BTNView);
            // 
            // ToolStripButtonDetails
            // 
            this.ToolStripButtonDetails.Image = global::EasyBourse.Properties.Resources.F_excel;
            this.ToolStripButtonDetails.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonDetails.Name = Lang.GetText("ToolStripButtonDetails");
            this.ToolStripButtonDetails.Size = new Size(102, 22);
            this.ToolStripButtonDetails.Text = Lang.GetText("ToolStripButtonDetailsText");
            this.ToolStripButtonDetails.ToolTipText = Lang.GetText("ToolStripButtonDetailsToolTip");
            this.ToolStripButtonDetails.Click += new EventHandler(this.ToolStripButtonExcel_Click);
            // 
            // ToolStripButtonHtml
            // 
            this.ToolStripButtonHtml.Image = global::EasyBourse.Properties.Resources.F_PC;
            this.ToolStripButtonHtml.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonHtml.Name = Lang.GetText("ToolStripButtonHtml");
            this.ToolStripButtonHtml.Size = new Size(92, 22);
            this.ToolStripButtonHtml.Text = Lang.GetText("ToolStripButtonHtmlText");
            this.ToolStripButtonHtml.ToolTipText = Lang.GetText("ToolStripButtonHtmlToolTip");
            this.ToolStripButtonHtml.Click += new EventHandler(this.ToolStripButtonPdf_Click);
            // 
            // toolStripBtnShowOrHidTool
            // 
            this.toolStripBtnShowOrHidTool.Alignment = ToolStripItemAlignment.Right;
            this.toolStripBtnShowOrHidTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripBtnShowOrHidTool.Image = global::EasyBourse.Properties.Resources.asc;
            this.toolStripBtnShowOrHidTool.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripBtnShowOrHidTool.ImageTransparentColor = Color.Magenta;
            this.toolStripBtnShowOrHidTool.Name = Lang.GetText("toolStripBtnShowOrHidTool");
            this.toolStripBtnShowOrHidTool.Size = new Size(23, 22);
            this.toolStripBtnShowOrHidTool.Click += new EventHandler(this.toolStripBtnShowOrHidTool_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = Lang.GetText("ProfitReport");
            this.saveFileDialog1.Filter = Lang.GetText("SaveFileDialogFilter");
            // 
            // ToolStripFour
            // 
            this.ToolStripFour.Font = new Font(Lang.GetText("PersianFontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripFour.Items.AddRange(new ToolStripItem[] {
            this.ToolStripButtonCollapse,
            this.toolStripLabeShowDate,
            this.comboBoxTime,
            this.toolStripLabelMahName,
            this.toolStripEditMahName,
            this.toolStripLabelBrandName,
            this.toolStripEditBrandName,
            this.toolStripLabelCarName,
            this.toolStripEditCarName,
            this.toolStripLabelState,
            this.toolStripEditState,
            this.ToolStripCheckBoxShowDetailBuyCar,
            this.ToolStripCheckBoxOnlyAmount});
            this.ToolStripFour.Location = new Point(0, 25);
            this.ToolStripFour.Name = Lang.GetText("ToolStripFour");
            this.ToolStripFour.Size = new Size(1184, 25);
            this.ToolStripFour.TabIndex = 9;
            this.ToolStripFour.Text = Lang.GetText("ToolStripFour");
            // 
            // ToolStripButtonCollapse
            // 
            this.ToolStripButtonCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonCollapse.Image = global::EasyBourse.Properties.Resources.F_right;
            this.ToolStripButtonCollapse.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonCollapse.Name = Lang.GetText("ToolStripButtonCollapse");
            this.ToolStripButtonCollapse.Size = new Size(23, 22);
            this.ToolStripButtonCollapse.Click += new EventHandler(this.ToolStripButtonCollapse_Click);
            // 
            // toolStripLabeShowDate
            // 
            this.toolStripLabeShowDate.Name = Lang.GetText("toolStripLabeShowDate");
            this.toolStripLabeShowDate.Size = new Size(63, 22);
            this.toolStripLabeShowDate.Text = Lang.GetText("Duration");
            // 
            // comboBoxTime
            // 
            this.comboBoxTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTime.FlatStyle = FlatStyle.Standard;
            this.comboBoxTime.Font = new Font(Lang.GetText("PersianFontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTime.Items.AddRange(new object[] {
            Lang.GetText("Time"),
            Lang.GetText("BuyCarsFromTo")});
            this.comboBoxTime.Name = Lang.GetText("comboBoxTime");
            this.comboBoxTime.Size = new Size(100, 25);
            this.comboBoxTime.SelectedIndexChanged += new EventHandler(this.comboBoxTime_SelectedIndexChanged);
            // 
            // toolStripLabelMahName
            // 
            this.toolStripLabelMahName.Name = Lang.GetText("toolStripLabelMahName");
            this.toolStripLabelMahName.Size = new Size(53, 22);
            this.toolStripLabelMahName.Text = Lang.GetText("Partner");
            // 
            // toolStripEditMahName
            // 
            this.toolStripEditMahName.FlatStyle = FlatStyle.Standard;
            this.toolStripEditMahName.Font = new Font(Lang.GetText("PersianFontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripEditMahName.HighlightMatches = false;
            this.toolStripEditMahName.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.toolStripEditMahName.Name = Lang.GetText("toolStripEditMahName");
            this.toolStripEditMahName.Size = new Size(140, 25);
            // 
            // toolStripLabelBrandName
            // 
            this.toolStripLabelBrandName.Name = Lang.GetText("ToolStripLabelBrandName");
            this.toolStripLabelBrandName.Size = new Size(45, 22);
            this.toolStripLabelBrandName.Text = Lang.GetText("Manufacturer");
            // 
            // toolStripEditBrandName
            // 
            this.toolStripEditBrandName.DropDownWidth = 250;
            this.toolStripEditBrandName.FlatStyle = FlatStyle.Standard;
            this.toolStripEditBrandName.Font = new Font(Lang.GetText("PersianFontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripEditBrandName.HighlightMatches = false;
            this.toolStripEditBrandName.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.toolStripEditBrandName.Name = Lang.GetText("toolStripEditBrandName");
            this.toolStripEditBrandName.Size = new Size(140, 25);
            // 
            // toolStripLabelCarName
            // 
            this.toolStripLabelCarName.Name = Lang.GetText("ToolStripLabelCarName");
            this.toolStripLabelCarName.Size = new Size(31, 22);
            this.toolStripLabelCarName.Text = Lang.GetText("Car");
            // 
            // toolStripEditCarName
            // 
            this.toolStripEditCarName.DropDownHeight = 300;
            this.toolStripEditCarName.FlatStyle = FlatStyle.Standard;
            this.toolStripEditCarName.Font = new Font(Lang.GetText("PersianFontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripEditCarName.HighlightMatches = false;
            this.toolStripEditCarName.IntegralHeight = false;
            this.toolStripEditCarName.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.toolStripEditCarName.Name = Lang.GetText("toolStripEditCarName");
            this.toolStripEditCarName.Size = new Size(140, 25);
            // 
            // toolStripLabelState
            // 
            this.toolStripLabelState.Name = Lang.GetText("ToolStripLabelState");
            this.toolStripLabelState.Size = new Size(65, 22);
            this.toolStripLabelState.Text = Lang.GetText("Area");
            // 
            // toolStripEditState
            // 
            this.toolStripEditState.FlatStyle = FlatStyle.Standard;
            this.toolStripEditState.Font = new Font(Lang.GetText("PersianFontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripEditState.HighlightMatches = false;
            this.toolStripEditState.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.toolStripEditState.Name = Lang.GetText("toolStripEditState");
            this.toolStripEditState.Size = new Size(140, 25);
            // 
            // ToolStripCheckBoxShowDetailBuyCar
            // 
            this.ToolStripCheckBoxShowDetailBuyCar.BackColor = Color.Transparent;
            this.ToolStripCheckBoxShowDetailBuyCar.Checked = false;
            this.ToolStripCheckBoxShowDetailBuyCar.CheckState = CheckState.Unchecked;
            this.ToolStripCheckBoxShowDetailBuyCar.Font = new Font(Lang.GetText("PersianFontName"), 9F);
            this.ToolStripCheckBoxShowDetailBuyCar.Name = Lang.GetText("ToolStripCheckBoxShowDetailBuyCar");
            this.ToolStripCheckBoxShowDetailBuyCar.Size = new Size(114, 22);
            this.ToolStripCheckBoxShowDetailBuyCar.Text = Lang.GetText("BreakdownReportsPastBuyCars");
            // 
            // ToolStripCheckBoxOnlyAmount
            // 
            this.ToolStripCheckBoxOnlyAmount.BackColor = Color.Transparent;
            this.ToolStripCheckBoxOnlyAmount.Checked = false;
            this.ToolStripCheckBoxOnlyAmount.CheckState = CheckState.Unchecked;
            this.ToolStripCheckBoxOnlyAmount.Font = new Font(Lang.GetText("PersianFontName"), 9F);
            this.ToolStripCheckBoxOnlyAmount.Margin = new Padding(0, 1, 10, 2);
            this.ToolStripCheckBoxOnlyAmount.Name = Lang.GetText("ToolStripCheckBoxOnlyAmount");
            this.ToolStripCheckBoxOnlyAmount.Size = new Size(82, 22);
            this.ToolStripCheckBoxOnlyAmount.Text = Lang.GetText("OnlyAmount");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 50);
            this.splitContainer1.Name = Lang.GetText("splitContainer1");
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.checkedListBoxColumns);
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            this.splitContainer1.Size = new Size(1184, 350);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 14;
            // 
            // checkedListBoxColumns
            // 
            this.checkedListBoxColumns.Dock = DockStyle.Fill;
            this.checkedListBoxColumns.FormattingEnabled = true;
            this.checkedListBoxColumns.Items.AddRange(new object[] {
            Lang.GetText("View"),
            Lang.GetText("MobileMah"),
            Lang.GetText("MobileMahCompany"),
            Lang.GetText("DriverAndCustomers"),
            Lang.GetText("TypeOfCar"),
            Lang.GetText("DepreciationOfFixedAssetsIsReducedLocalCurrency"),
            Lang.GetText("CarChargeClient(LocalCurrency)"),
            Lang.GetText("ExpansionOfFixedAssetsLocalCurrency"),
            Lang.GetText("CustomerStatusOfTheCarToTheSite"),
            Lang.GetText("NameOfTheBrand"),
            Lang.GetText("TurnMoney"),
            Lang.GetText("OutsourceAmount"),
            Lang.GetText("Income"),
            Lang.GetText("ManagementReduction") });
            this.checkedListBoxColumns.Location = new Point(0, 171);
            this.checkedListBoxColumns.Name = Lang.GetText("checkedListBoxColumns");
            this.checkedListBoxColumns.Size = new Size(200, 157);
            this.checkedListBoxColumns.TabIndex = 10;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.btnSelectAll,
            this.btnDeselectAll,
            this.btnShowCustom,
            this.btnSaveCustom});
            this.statusStrip1.Location = new Point(0, 328);
            this.statusStrip1.Name = Lang.GetText("statusStrip1");
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new Size(200, 22);
            this.statusStrip1.TabIndex = 37;
            this.statusStrip1.Text = Lang.GetText("statusStrip1");
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSelectAll.Image = global::EasyBourse.Properties.Resources.F_checkAll;
            this.btnSelectAll.ImageTransparentColor = Color.Magenta;
            this.btnSelectAll.Name = Lang.GetText("btnSelectAll");
            this.btnSelectAll.Size = new Size(23, 20);
            this.btnSelectAll.ToolTipText = Lang.GetText("SelectAll");
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDeselectAll.Image = global::EasyBourse.Properties.Resources.F_unCheckAll;
            this.btnDeselectAll.ImageTransparentColor = Color.Magenta;
            this.btnDeselectAll.Name = Lang.GetText("btnDeselectAll");
            this.btnDeselectAll.Size = new Size(23, 20);
            this.btnDeselectAll.ToolTipText = Lang.GetText("DeselectAll");
            this.btnDeselectAll.Click += new EventHandler(this.btnDeselectAll_Click);
            // 
            // btnShowCustom
            // 
            this.btnShowCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnShowCustom.Image = global::EasyBourse.Properties.Resources.F_custom;
            this.btnShowCustom.ImageTransparentColor = Color.Magenta;
            this.btnShowCustom.Name = Lang.GetText("btnShowCustom");
            this.btnShowCustom.Size = new Size(23, 20);
            this.btnShowCustom.ToolTipText = Lang.GetText("Displays_User_Defined");
            this.btnShowCustom.Click += new EventHandler(this.btnShowCustom_Click);
            // 
            // btnSaveCustom
            // 
            this.btnSaveCustom.Alignment = ToolStripItemAlignment.Right;
            this.btnSaveCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSaveCustom.Image = global::EasyBourse.Properties.Resources.F_save;
            this.btnSaveCustom.ImageTransparentColor = Color.Magenta;
            this.btnSaveCustom.Name = Lang.GetText("btnSaveCustom");
            this.btnSaveCustom.Size = new Size(23, 20);
            this.btnSaveCustom.ToolTipText = Lang.GetText("Save_User_Defined");
            this.btnSaveCustom.Click += new EventHandler(this.btnSaveCustom_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 60);
            this.groupBox1.Name = Lang.GetText("groupBox1");
            this.groupBox1.Size = new Size(200, 111);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = Lang.GetText("Shortcuts");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.button2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.button9, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label22, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Font = new Font(Lang.GetText("PersianFontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.tableLayoutPanel1.Location = new Point(3, 17);
            this.tableLayoutPanel1.Margin = new Padding(1);
            this.tableLayoutPanel1.Name = Lang.GetText("tableLayoutPanel1");
            this.tableLayoutPanel1.Padding = new Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new Size(194, 91);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // button2
            // 
            this.button2.Dock = DockStyle.Fill;
            this.button2.Image = global::EasyBourse.Properties.Resources.asc;
            this.button2.Location = new Point(1, 59);
            this.button2.Margin = new Padding(1);
            this.button2.Name = Lang.GetText("button2");
            this.button2.Size = new Size(48, 28);
            this.button2.TabIndex = 32;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Dock = DockStyle.Fill;
            this.comboBox1.DropDownHeight = 300;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidth = 142;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.IntegralHeight = false;
            this.comboBox1.Location = new Point(51, 29);
            this.comboBox1.Margin = new Padding(1);
            this.comboBox1.Name = Lang.GetText("comboBox1");
            this.comboBox1.Size = new Size(142, 22);
            this.comboBox1.TabIndex = 30;
            // 
            // comboBox2
            // 
            this.comboBox2.Dock = DockStyle.Fill;
            this.comboBox2.DropDownHeight = 300;
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.IntegralHeight = false;
            this.comboBox2.Location = new Point(51, 59);
            this.comboBox2.Margin = new Padding(1);
            this.comboBox2.Name = Lang.GetText("comboBox2");
            this.comboBox2.Size = new Size(142, 22);
            this.comboBox2.TabIndex = 29;
            // 
            // button9
            // 
            this.button9.Dock = DockStyle.Fill;
            this.button9.Image = global::EasyBourse.Properties.Resources.asc;
            this.button9.Location = new Point(1, 29);
            this.button9.Margin = new Padding(1);
            this.button9.Name = Lang.GetText("button9");
            this.button9.Size = new Size(48, 28);
            this.button9.TabIndex = 31;
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new EventHandler(this.btnOrderByChange);
            // 
            // label21
            // 
            this.label21.Dock = DockStyle.Fill;
            this.label21.Location = new Point(53, 3);
            this.label21.Name = Lang.GetText("label21");
            this.label21.Size = new Size(138, 25);
            this.label21.TabIndex = 34;
            this.label21.Text = Lang.GetText("1stPriority");
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Dock = DockStyle.Fill;
            this.label22.Location = new Point(1, 4);
            this.label22.Margin = new Padding(1);
            this.label22.Name = Lang.GetText("ToolStripLabelOne");
            this.label22.Size = new Size(48, 23);
            this.label22.TabIndex = 35;
            this.label22.Text = Lang.GetText("PriorityLevel");
            this.label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Top;
            this.button1.Image = global::EasyBourse.Properties.Resources.F_lock;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(0, 0);
            this.button1.Name = Lang.GetText("ToolStripButtonSearch");
            this.button1.Size = new Size(200, 60);
            this.button1.TabIndex = 35;
            this.button1.Text = Lang.GetText("View_Report");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.BTNView);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = Lang.GetText("webBrowser1");
            this.webBrowser1.Size = new Size(980, 350);
            this.webBrowser1.TabIndex = 9;
            // 
            // ProfitEBReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(1184, 400);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ToolStripFour);
            this.Controls.Add(this.ToolStripOne);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = Lang.GetText("ProfitReportEB");
            this.Text = Lang.GetText("ToolStripTitle_1");
            this.Load += new EventHandler(this.ProfitEBReportForm_Load);
            this.KeyDown += new KeyEventHandler(this.ProfitReportEBForm_KeyDown);
            this.ToolStripOne.ResumeLayout(false);
            this.ToolStripOne.PerformLayout();
            this.ToolStripFour.ResumeLayout(false);
            this.ToolStripFour.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Id and display name for a filter combo entry. ToString returns Name so the combo shows
        /// the name, and the filters read Id by unboxing SelectedItem.
        /// </summary>
        private struct FilterEntry
        {
            public int Id;
            public string Name;

            public override string ToString()
            {
                return this.Name;
            }
        }
    }
}
