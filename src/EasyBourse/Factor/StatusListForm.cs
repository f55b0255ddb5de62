/*
 * Shows portfolio items read from an OleDb database as a filtered list, with per-row figures,
 * colour coding for rows whose quantity reads "0", and two strips of totals. On load, the form
 * fills its invoice, batch, sale method and difference combo boxes, each with an "all" entry at
 * index 0, and then calls Load_List. Load_List turns the combo selections into SQL conditions and
 * runs the row query from BuildListQuery plus three sum queries. It caches every row in allItems
 * so that FilterList can filter by text without going back to the database. Each handler that
 * queries opens the shared AppData.ConnectionHolder connection through Utils.OpenConnection and
 * closes it when its readers are done. Toolbar buttons and shortcut keys open buy, sell, edit and
 * price-update dialogs, and they act on the item id stored in each row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using ValdaLor.Forms;
using ValdaLor.Controls;
using ValdaLor.Classes;
using ValdaLor.Code;
using EasyBourse.Lib;
using EasyBourse.Help;

namespace EasyBourse.Factor
{
    public class StatusListForm : LocalSoftForm
    {
        public StatusListForm()
        {
            // InitializeComponent must run first, because the steps after it touch mainToolStrip,
            // itemsListView and the buy and sell buttons that it creates.
            InitializeComponent();
            ControlTools.SetFormFont(this);
            // The toolbar images are adjusted only when the ToolbarImageSize setting is 1; any
            // other value keeps the sizes set in InitializeComponent.
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(mainToolStrip);
            Utils.EditListViewCurrency(ref itemsListView);
            // ControlTools.BlockMenu is keyed by the button's text. A blocked button is hidden and
            // disabled, and the disabled state also makes StatusListForm_KeyDown ignore its Ctrl
            // shortcut.
            if (ControlTools.BlockMenu(buyButton.Text))
                buyButton.Visible = buyButton.Enabled = false;
            if (ControlTools.BlockMenu(sellButton.Text))
                sellButton.Visible = sellButton.Enabled = false;
        }

        /// <summary>
        /// These three lists are filled in StatusListForm_Load at the same time as the combo boxes,
        /// in the same order, with the same entries.
        /// </summary>
        private List<ComboEntry> batches = new List<ComboEntry>();
        private List<ComboEntry> factors = new List<ComboEntry>();
        private List<ComboEntry> saleMethods = new List<ComboEntry>();
        /// <summary>
        /// Holds every row built by the last Load_List, in query order. FilterList rebuilds the
        /// visible list from it, so it has to be cleared and refilled together with itemsListView.
        /// </summary>
        private List<ListViewItem> allItems = new List<ListViewItem>();

        private void StatusListForm_Load(object sender, EventArgs e)
        {
            // The string entries added at index 0 mean "all". Load_List treats SelectedIndex 0 as
            // no filter, and it casts SelectedItem to ComboEntry only above 0, since the index 0
            // items are plain strings.
            factorComboBox.Items.Add(Language.FactorAllCombo);
            batchComboBox.Items.Add(Language.ProductAllCombo);
            saleMethodComboBox.Items.Add(Language.SaleMethodAllCombo);
            // The difference combo holds exactly three entries. Load_List maps index 1 and index 2
            // to SQL conditions and index 0 to no condition.
            differenceComboBox.Items.Add(Language.DiffText7Combo);
            differenceComboBox.Items.Add(Language.DiffText1Combo);
            differenceComboBox.Items.Add(Language.DiffText6Combo);

            Utils.OpenConnection();
            string sql = "SELECT * FROM Batches ORDER BY BatchID";
            OleDbCommand command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                ComboEntry entry = new ComboEntry();
                // The (int) unbox requires the column to come back as a 32-bit integer; any other
                // type throws InvalidCastException.
                entry.Id = (int)reader["BatchID"];
                entry.Label = reader["Title"].ToString();
                // The Mobile value is appended only when ShowMobile is 2 and the value is not
                // empty. For example, Title "North" with Mobile "5551" gives the label "North -
                // 5551", and with an empty Mobile it stays "North".
                if (Utils.DisplayData.ShowMobile == 2 && reader["Mobile"].ToString() != "")
                    entry.Label += " - " + reader["Mobile"].ToString();
                batches.Add(entry);
                batchComboBox.Items.Add(entry);
            }
            reader.Close();

            // Invoices are listed newest first by date; invoices on the same date are ordered by
            // descending FactorID.
            sql = "SELECT * FROM BourseFactor ORDER BY DateShamsi DESC, FactorID DESC";
            command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                ComboEntry entry = new ComboEntry();
                entry.Id = (int)reader["FactorID"];
                entry.Label = reader["Title"].ToString();
                factors.Add(entry);
                factorComboBox.Items.Add(entry);
            }
            reader.Close();

            sql = "SELECT * FROM SaleMethod ORDER BY SaleID DESC";
            command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                ComboEntry entry = new ComboEntry();
                entry.Id = (int)reader["SaleID"];
                entry.Label = reader["CommName"].ToString();
                saleMethods.Add(entry);
                saleMethodComboBox.Items.Add(entry);
            }
            reader.Close();

            // The connection is closed here because Load_List opens its own connection through
            // Utils.OpenConnection.
            AppData.ConnectionHolder.Connection.Close();
            // Selecting index 0 in every combo makes the first load unfiltered.
            factorComboBox.SelectedIndex = 0;
            batchComboBox.SelectedIndex = 0;
            saleMethodComboBox.SelectedIndex = 0;
            differenceComboBox.SelectedIndex = 0;

            // No SelectedIndexChanged handlers are wired to the combos, so a new selection takes
            // effect only on the next Load_List, through Refresh, F5 or a dialog that returns OK.
            Load_List();
        }

        private void Load_List()
        {
            // The list is hidden while it is rebuilt and shown again near the end of this method.
            itemsListView.Visible = false;
            itemsListView.Items.Clear();
            allItems.Clear();

            // The summary strip is made visible on every load, and it is hidden again below when a
            // sale method or difference filter is active. Its sums use totalsFilter, which does
            // not carry those two conditions.
            summaryStatusStrip.Visible = true;

            Utils.OpenConnection();
            string sql = "SELECT * FROM Options";
            OleDbCommand command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
            OleDbDataReader reader = command.ExecuteReader();
            // Only the first Options row is read. Read is not checked, so an empty Options table
            // makes the column access below throw.
            reader.Read();
            string[] parameters = reader["ParamList"].ToString().Split('$');
            reader.Close();

            // The last-update label changes only when ParamList splits on '$' into at least six
            // parts. Part 5 must be a whole number of Unix seconds, or long.Parse throws
            // FormatException.
            if (parameters.Length > 5)
            {
                long unixTime = long.Parse(parameters[5]);
                DateTime lastUpdate = Zaman.UnixTimeToDateTime(unixTime);

                lastUpdateLabel.Text = Language.FooterForms_Status +
                    Formatters.Formatting.DateToSolarString(lastUpdate);
            }

            string factorFilter = "";
            // The invoice condition is skipped while ignoreFactorCheckBox is checked, even if an
            // invoice is still selected in the disabled combo.
            if (factorComboBox.SelectedIndex > 0 && !ignoreFactorCheckBox.Checked)
            {
                // If the cast or the id lookup throws, the empty catch leaves factorFilter as ""
                // and the list loads without this condition.
                try
                {
                    ComboEntry factor = (ComboEntry)factorComboBox.SelectedItem;
                    factorFilter = " AND (BourseFactor.BourseFactorID = " + factor.Id.ToString() + ") ";
                }
                catch { }
            }

            string batchFilter = "";
            if (batchComboBox.SelectedIndex > 0)
            {
                try
                {
                    ComboEntry batch = (ComboEntry)batchComboBox.SelectedItem;
                    batchFilter = " AND (BourseItem.BatchID = " + batch.Id.ToString() + ") ";
                }
                catch { }
            }

            string saleMethodFilter = "";
            if (saleMethodComboBox.SelectedIndex > 0)
            {
                try
                {
                    ComboEntry saleMethod = (ComboEntry)saleMethodComboBox.SelectedItem;
                    saleMethodFilter = " AND (BourseFactor.SaleMethodID = " + saleMethod.Id.ToString() + ") ";
                    // A sale method condition narrows only the rows, not the totals subquery, so
                    // the summary strip is hidden so that sums for a wider set are not shown
                    // beside a narrower list.
                    summaryStatusStrip.Visible = false;
                }
                catch { }
            }

            string differenceFilter = "";
            // Index 1 and index 2 each add a price comparison on the item's own columns. Like the
            // sale method condition, they hide the summary strip because totalsFilter leaves them
            // out.
            if (differenceComboBox.SelectedIndex == 1)
            {
                differenceFilter = " AND (SELL_preprice - BUY_preprice > BUY_preprice @100+9999) ";
                summaryStatusStrip.Visible = false;
            }
            else if (differenceComboBox.SelectedIndex == 2)
            {
                differenceFilter = " AND (SELL_preprice < BUY_preprice @100+9999) ";
                summaryStatusStrip.Visible = false;
            }

            string listFilter = "";
            // With no conditions, this subquery selects every BourseItemID, so the three sums
            // below cover the whole table.
            string totalsFilter = "(SELECT BourseItemID FROM BourseItem)";
            // Example: with only batch 4 selected, listFilter becomes " WHERE
            // (BourseItem.BourseItemID IN (SELECT ... WHERE 1 = 1 AND (BourseItem.BatchID = 4) ))"
            // and totalsFilter becomes "(SELECT ... WHERE 1 = 1 AND (BourseItem.BatchID = 4) )".
            if (factorFilter != "" || batchFilter != "" || saleMethodFilter != "" || differenceFilter != "")
            {
                // "WHERE 1 = 1" lets every condition be appended with a leading AND, whichever of
                // them are present.
                listFilter += " WHERE (BourseItem.BourseItemID IN (SELECT BourseItem.BourseItemID FROM BourseItem INNER JOIN BourseFactor ON BourseItem.BourseFactorID = BourseFactor.BourseFactorID WHERE 1 = 1";
                totalsFilter = "(SELECT BourseItem.BourseItemID FROM BourseItem INNER JOIN BourseFactor ON BourseItem.BourseFactorID = BourseFactor.BourseFactorID WHERE 1 = 1";
                if (factorFilter != "")
                {
                    listFilter += factorFilter;
                    // The totals queries take the factor and batch conditions. Sale method and
                    // difference are left out here, which is why those two filters hide
                    // summaryStatusStrip instead.
                    totalsFilter += factorFilter;
                }
                if (batchFilter != "")
                {
                    listFilter += batchFilter;
                    totalsFilter += batchFilter;
                }
                if (saleMethodFilter != "")
                {
                    listFilter += saleMethodFilter;
                }
                if (differenceFilter != "")
                {
                    listFilter += differenceFilter;
                }
                // Closes the subquery, and in the list's filter the bracket opened before it.
                listFilter += "))";
                totalsFilter += ")";
            }
            // BuildListQuery places listFilter inside the derived table, so an empty listFilter
            // returns every BourseItem row that passes the joins.
            sql = BuildListQuery(listFilter);
            command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            // These running sums are reset on each load and filled from every row, including rows
            // whose quantity is zero.
            double buyTotal = 0;
            double sellTotal = 0;
            double previousTotal = 0;
            double priceDifferenceTotal = 0;
            double valueDifferenceTotal = 0;
            while (reader.Read())
            {
                // The array is sized from the column count. The 15 columns created in
                // InitializeComponent give indices 0 to 14, matching the assignments below.
                string[] values = new string[itemsListView.Columns.Count];
                // BuildListQuery leaves Title out of the select when the checkbox is checked, so
                // Title is read only when it is unchecked; reading it otherwise would throw.
                if (!ignoreFactorCheckBox.Checked)
                    values[0] = reader["Title"].ToString();
                else
                    values[0] = "-";

                values[1] = reader["DateShamsi"].ToString();
                values[2] = reader["CommName"].ToString();

                // double.Parse runs on each column's text. A database null turns into "" through
                // ToString and throws FormatException, which stops the load at that row.
                values[3] = Utils.ToNumberStringList(double.Parse(reader["Quantity"].ToString()), true);
                values[4] = Utils.ToNumberStringList(double.Parse(reader["BUY_preprice"].ToString()), true);
                values[5] = Utils.ToNumberStringList(double.Parse(reader["SELL_preprice"].ToString()), true);

                // With the "#,###..." pattern, a value of 0 formats as an empty string rather than
                // "0", and a parse failure shows "-".
                try
                {
                    values[6] = double.Parse(reader["BUY_value"].ToString()).
                                        ToString("#,###,###,###,###,###");
                }
                catch
                {
                    values[6] = "-";
                }

                values[7] = Utils.ToNumberStringList(double.Parse(reader["SELL_value"].ToString()), true);

                try
                {
                    values[8] = double.Parse(reader["SELL_preval"].ToString()).
                                        ToString("#,###,###,###,###,###");
                }
                catch
                {
                    values[8] = "-";
                }

                values[9] = "";
                // The unit difference is left blank when the quantity text is "0", so the division
                // by Quantity is not reached. Example: BUY_preval 1000, SELL_preval 400 and
                // Quantity 3 give (1000 - 400) / 3 = 200.
                if (values[3] != "0")
                {
                    values[9] = Utils.ToNumberStringList(
                            (double.Parse(reader["BUY_preval"].ToString()) -
                             double.Parse(reader["SELL_preval"].ToString())) /
                              double.Parse(reader["Quantity"].ToString()), true);
                }

                // Columns 10 to 12 show the same reader columns that are summed into buyTotal,
                // sellTotal and previousTotal further down.
                values[10] = Utils.ToNumberStringList(double.Parse(reader["BUY_pre"].ToString()), true);
                values[11] = Utils.ToNumberStringList(double.Parse(reader["BUY_preval"].ToString()), true);
                values[12] = Utils.ToNumberStringList(double.Parse(reader["SELL_preval"].ToString()), true);

                values[13] = Utils.ToNumberStringList(double.Parse(reader["PRICE_DIFF"].ToString()), true);
                try
                {
                    values[14] = double.Parse(reader["PRICE_DIFFP"].ToString()).ToString("#,###,###,###,###,###");
                }
                catch
                {
                    values[14] = "-";
                }

                ListViewItem item = new ListViewItem(values);
                // The Tag holds the row's BourseItemID, and the delete, sell, edit and lookup
                // handlers cast it back to int as the item id.
                item.Tag = (int)reader["BourseItemID"];

                // The same ListViewItem object is stored in allItems and shown in the list, so the
                // BackColor set next also appears when FilterList re-adds it.
                allItems.Add(item);
                // Only rows whose formatted quantity reads "0" get a colour, in four bands by
                // PRICE_DIFFP: at least 50, 0 to under 50, -50 to under 0, and below -50. For
                // example, -20 gets the light pink and -60 the deeper pink.
                if (values[3] == "0")
                {
                    // When values[14] is "-", the percentage did not parse; the || short-circuits,
                    // so no second double.Parse runs, and the row takes the first green.
                    if (values[14] == "-" || double.Parse(reader["PRICE_DIFFP"].ToString()) >= 50)
                        item.BackColor = Color.FromArgb(255, 100, 230, 100);
                    else if (double.Parse(reader["PRICE_DIFFP"].ToString()) >= 0)
                        item.BackColor = Color.FromArgb(255, 144, 255, 144);
                    else if (double.Parse(reader["PRICE_DIFFP"].ToString()) < -50)
                        item.BackColor = Color.FromArgb(255, 255, 140, 160);
                    else if (double.Parse(reader["PRICE_DIFFP"].ToString()) < 0)
                        item.BackColor = Color.FromArgb(255, 255, 180, 190);
                }

                // sellTotal adds the BUY_preval column and previousTotal adds SELL_preval, the
                // same sources as columns 11 and 12.
                buyTotal += double.Parse(reader["BUY_pre"].ToString());
                sellTotal += double.Parse(reader["BUY_preval"].ToString());
                previousTotal += double.Parse(reader["SELL_preval"].ToString());
                priceDifferenceTotal += double.Parse(reader["PRICE_DIFF"].ToString());
                valueDifferenceTotal += double.Parse(reader["VALUE_DIFF"].ToString());
                itemsListView.Items.Add(item);
            }
            reader.Close();

            // SUM over no matching rows returns NULL. Its text "" fails to parse inside the try,
            // so the total stays 0; the same holds for the two sums after it.
            double costsTotal = 0;
            sql = "SELECT SUM(Value) AS SUMVAL FROM BourseCostsV WHERE " +
                    "BourseItemID IN " + totalsFilter;
            command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            try
            {
                reader.Read();
                costsTotal = double.Parse(reader["SUMVAL"].ToString());
            }
            catch { }
            reader.Close();

            double invoiceTotal = 0;
            sql = "SELECT SUM(Value) AS SUMVAL FROM BourseInvoice WHERE " +
                    "BourseItemID IN " + totalsFilter;
            command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            try
            {
                reader.Read();
                invoiceTotal = double.Parse(reader["SUMVAL"].ToString());
            }
            catch { }
            reader.Close();

            double sourceTotal = 0;
            sql = "SELECT SUM(Value) AS SUMVAL FROM BourseSrc WHERE " +
                    "BourseItemID IN " + totalsFilter;
            command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            try
            {
                reader.Read();
                sourceTotal = double.Parse(reader["SUMVAL"].ToString());
            }
            catch { }
            reader.Close();

            AppData.ConnectionHolder.Connection.Close();
            buyTotalLabel.Text = Utils.ToNumberStringList(buyTotal, true) + ": " +
                CurrencyLabel.Currency;
            sellTotalLabel.Text = Utils.ToNumberStringList(sellTotal, true) + ": " +
                CurrencyLabel.Currency;
            previousTotalLabel.Text = Utils.ToNumberStringList(previousTotal, true) + ": " +
                CurrencyLabel.Currency;
            priceDifferenceLabel.Text = Utils.ToNumberStringList(priceDifferenceTotal, true) + ": " +
                CurrencyLabel.Currency;
            valueDifferenceLabel.Text = Utils.ToNumberStringList(valueDifferenceTotal, true) + ": " +
                CurrencyLabel.Currency;
            costsLabel.Text = Utils.ToNumberStringList(costsTotal, true) + ": " +
                CurrencyLabel.Currency;
            invoiceLabel.Text = Utils.ToNumberStringList(invoiceTotal, true) + ": " +
                CurrencyLabel.Currency;
            sourceLabel.Text = Utils.ToNumberStringList(sourceTotal, true) + ": " +
                CurrencyLabel.Currency;
            // Net is the costs sum minus the invoice sum; for example, 500 - 120 = 380.
            double net = costsTotal - invoiceTotal;
            netLabel.Text = Utils.ToNumberStringList(net, true) + ": " +
                CurrencyLabel.Currency;
            // Example: costs 100, invoices 30, sources 50, previousTotal 200 and sellTotal 150
            // give 100 - 30 + 50 + 200 - 150 = 170.
            double balance = costsTotal - invoiceTotal + sourceTotal + previousTotal - sellTotal;
            balanceLabel.Text = Utils.ToNumberStringList(balance, true) + ": " +
                CurrencyLabel.Currency;
            // The grand total adds buyTotal to the balance; a balance of 170 with buyTotal 40
            // shows 210.
            double grandTotal = balance + buyTotal;
            totalLabel.Text = Utils.ToNumberStringList(grandTotal, true) + ": " +
                CurrencyLabel.Currency;

            // The price and value difference labels turn green above zero, red below zero and
            // black at exactly zero.
            if (priceDifferenceTotal > 0)
                priceDifferenceLabel.ForeColor = Color.Green;
            else if (priceDifferenceTotal < 0)
                priceDifferenceLabel.ForeColor = Color.Red;
            else
                priceDifferenceLabel.ForeColor = Color.Black;

            if (valueDifferenceTotal > 0)
                valueDifferenceLabel.ForeColor = Color.Green;
            else if (valueDifferenceTotal < 0)
                valueDifferenceLabel.ForeColor = Color.Red;
            else
                valueDifferenceLabel.ForeColor = Color.Black;

            // The count is taken after all rows are added. FilterList rewrites this label with the
            // filtered count.
            countLabel.Text = Language.FooterForms_Count + itemsListView.Items.Count.ToString();
            itemsListView.Visible = true;

            // Clearing the list drops any selection without a guaranteed SelectedIndexChanged, so
            // Edit is switched off here directly.
            editButton.Enabled = false;
            // Columns are fitted after every load unless the AutoSizeList setting is 2;
            // autoSizeButton still fits them on demand.
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(itemsListView);
        }

        /// <summary>
        /// Builds one of four queries, chosen by the currency and the checkbox. The filter goes
        /// into a derived table that keeps the alias BourseItem, so the joins see only filtered
        /// rows. Inner joins drop items that have no matching invoice or BourseComm row, while the
        /// left join keeps items without a batch; their Title is null, which ToString shows as "".
        /// </summary>
        private string BuildListQuery(string filter)
        {
            string select = "SELECT BourseItem.BourseItemID, BourseFactor.DateShamsi, BourseComm.CommName, Batches.Title, " +
                       "BourseItem.Quantity, BourseItem.BUY_preprice, BourseItem.SELL_preprice, " +
                       "BourseItem.BUY_pre * 100 / 1 AS BUY_value, " +
                       "BourseItem.SELL_pre * 100 / 1 AS SELL_value, " +
                       "BourseItem.SELL_preval * 100 / 1 AS SELL_preval, " +
                       "BourseItem.BUY_preval * 100 / 1 AS BUY_preval, " +
                       "BourseItem.PRICE_DIFF, BourseItem.PRICE_DIFFP * 1 AS PRICE_DIFFP, " +
                       "BourseItem.VALUE_DIFF * 100 / 1 AS VALUE_DIFF ";
            // When the currency equals the single character compared here, the value columns are
            // divided by 7 instead of 1, and PRICE_DIFFP is multiplied by 7. For example, BUY_pre
            // 14 gives 14 * 100 / 7 = 200 instead of 1400.
            if (CurrencyLabel.Currency == "﷼")
                select = "SELECT BourseItem.BourseItemID, BourseFactor.DateShamsi, BourseComm.CommName, Batches.Title, " +
                    "BourseItem.Quantity, BourseItem.BUY_preprice, BourseItem.SELL_preprice, " +
                    "BourseItem.BUY_pre * 100 / 7 AS BUY_value, " +
                    "BourseItem.SELL_pre * 100 / 7 AS SELL_value, " +
                    "BourseItem.SELL_preval * 100 / 7 AS SELL_preval, " +
                    "BourseItem.BUY_preval * 100 / 7 AS BUY_preval, " +
                    "BourseItem.PRICE_DIFF, BourseItem.PRICE_DIFFP * 7 AS PRICE_DIFFP, " +
                    "BourseItem.VALUE_DIFF * 100 / 7 AS VALUE_DIFF ";

            string sql = select + "FROM (SELECT * FROM [BourseItem]" + filter + ") BourseItem INNER JOIN " +
                       "BourseFactor ON BourseItem.BourseFactorID = BourseFactor.BourseFactorID INNER JOIN " +
                       "BourseComm ON BourseComm.CommPreID = BourseItem.CommPreID LEFT OUTER JOIN " +
                       "Batches ON BourseItem.BatchID = Batches.BatchID";
            // The checked variant rebuilds sql with the same columns and joins but without
            // Batches.Title. That is why Load_List writes "-" in column 0 instead of reading
            // Title.
            if (ignoreFactorCheckBox.Checked)
            {
                select = "SELECT BourseItem.BourseItemID, BourseFactor.DateShamsi, BourseComm.CommName, BourseItem.Quantity, " +
                    "BourseItem.BUY_preprice, BourseItem.SELL_preprice, " +
                    "BourseItem.BUY_pre * 100 / 1 AS BUY_value, " +
                    "BourseItem.SELL_pre * 100 / 1 AS SELL_value, " +
                    "BourseItem.SELL_preval * 100 / 1 AS SELL_preval, " +
                    "BourseItem.BUY_preval * 100 / 1 AS BUY_preval, " +
                    "BourseItem.PRICE_DIFF, BourseItem.PRICE_DIFFP * 1 AS PRICE_DIFFP, " +
                    "BourseItem.VALUE_DIFF * 100 / 1 AS VALUE_DIFF ";
                if (CurrencyLabel.Currency == "﷼")
                    select = "SELECT BourseItem.BourseItemID, BourseFactor.DateShamsi, BourseComm.CommName, BourseItem.Quantity, " +
                        "BourseItem.BUY_preprice, BourseItem.SELL_preprice, " +
                        "BourseItem.BUY_pre * 100 / 7 AS BUY_value, " +
                        "BourseItem.SELL_pre * 100 / 7 AS SELL_value, " +
                        "BourseItem.SELL_preval * 100 / 7 AS SELL_preval, " +
                        "BourseItem.BUY_preval * 100 / 7 AS BUY_preval, " +
                        "BourseItem.PRICE_DIFF, BourseItem.PRICE_DIFFP * 7 AS PRICE_DIFFP, " +
                        "BourseItem.VALUE_DIFF * 100 / 7 AS VALUE_DIFF ";

                sql = select + "FROM (SELECT * FROM [BourseItem]" + filter + ") BourseItem INNER JOIN " +
                    "BourseFactor ON BourseItem.BourseFactorID = BourseFactor.BourseFactorID INNER JOIN " +
                    "BourseComm ON BourseComm.CommPreID = BourseItem.CommPreID LEFT OUTER JOIN " +
                    "Batches ON BourseItem.BatchID = Batches.BatchID";
            }
            return sql;
        }

        /// <summary>
        /// The sorter is created on the first header click; later clicks pass the new column to the
        /// same comparer through UpdateComparer, and then Sort reorders the rows.
        /// </summary>
        private void itemsListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (itemsListView.ListViewItemSorter == null)
                itemsListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)itemsListView.ListViewItemSorter).UpdateComparer(e.Column);
            itemsListView.Sort();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            Load_List();
        }

        private void buyButton_Click(object sender, EventArgs e)
        {
            // The dialog gets 0 and "new"; the list is reloaded only when it returns OK.
            BuyEBAddForm newForm = new BuyEBAddForm(0, "new");
            if (newForm.ShowDialog() == DialogResult.OK)
                Load_List();
        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected item through the zBourseItem_Del
        /// procedure and reloads.
        /// </summary>
        private void deleteItem_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show(Language.MessageBox_Delete, Language.PleaseConfirm,
                MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                // This reads SelectedItems[0], so it throws ArgumentOutOfRangeException when
                // nothing is selected. The list's MultiSelect is false, so at most one item is
                // selected.
                int BourseItemID = (int)itemsListView.SelectedItems[0].Tag;

                Utils.OpenConnection();
                // The item id is an int taken from the Tag, so only digits are placed after the
                // procedure name.
                string strSQL = "EXEC zBourseItem_Del " + BourseItemID.ToString();
                OleDbCommand cmd = new OleDbCommand(strSQL, AppData.ConnectionHolder.Connection);
                cmd.ExecuteNonQuery();

                AppData.ConnectionHolder.Connection.Close();
                Load_List();
            }
        }

        private void reload_Click(object sender, EventArgs e)
        {
            Load_List();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even while the
        /// list or a combo has focus. Only one action runs per key press because of the else-if
        /// chain.
        /// </summary>
        private void StatusListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                Load_List();
            else if (e.Control && e.KeyCode == Keys.B && buyButton.Enabled)
                buyButton_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.S && sellButton.Enabled)
                sellButton_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.L)
                updatePricesButton_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.T)
                searchButton_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.C)
                newsButton_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.D)
                lookupButton_Click(sender, e);

            // Ctrl+P is handled only with a selection, because editButton_Click reads
            // SelectedItems[0] without checking.
            if (itemsListView.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.P)
                    editButton_Click(sender, e);
            }
        }

        private void sellButton_Click(object sender, EventArgs e)
        {
            // With no selection, the sell dialog gets id 0, empty title and date, and quantity 0.
            int itemId = 0;
            string title = "";
            string date = "";
            double quantity = 0;
            if (itemsListView.SelectedItems.Count > 0)
            {
                itemId = (int)itemsListView.SelectedItems[0].Tag;
                title = itemsListView.SelectedItems[0].SubItems[0].Text;
                date = itemsListView.SelectedItems[0].SubItems[1].Text;
                // The quantity is parsed back from the displayed text of column 3, so it depends
                // on Utils.ToNumberStringList producing text that double.Parse accepts.
                quantity = double.Parse(itemsListView.SelectedItems[0].SubItems[3].Text);
            }
            SellEBAddForm newForm = new SellEBAddForm(0, date, title,
                        itemId, quantity, "new");
            if (newForm.ShowDialog() == DialogResult.OK)
                Load_List();
        }

        private void itemsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit is enabled exactly when one row is selected.
            if (itemsListView.SelectedItems.Count > 0)
                editButton.Enabled = true;
            else
                editButton.Enabled = false;
        }

        /// <summary>
        /// Also wired to the list's DoubleClick. It parses the displayed texts of columns 4, 5 and
        /// 7, so it throws when there is no selection or when a cell text does not parse.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            int BourseItemID = (int)itemsListView.SelectedItems[0].Tag;
            string name = itemsListView.SelectedItems[0].SubItems[2].Text;
            double buyPrice = double.Parse(itemsListView.SelectedItems[0].SubItems[4].Text);
            double sellPrice = double.Parse(itemsListView.SelectedItems[0].SubItems[5].Text);
            double sellValue = double.Parse(itemsListView.SelectedItems[0].SubItems[7].Text);

            EasyBourse.Products.ProductEditForm newForm = new EasyBourse.Products.ProductEditForm(
                                    BourseItemID, name, sellValue, sellPrice, buyPrice);
            if (newForm.ShowDialog() == DialogResult.OK)
                Load_List();
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            CalcBourseHelpForm helpForm = new CalcBourseHelpForm();
            helpForm.ShowDialog();
        }

        private void updatePricesButton_Click(object sender, EventArgs e)
        {
            PriceUpdatingForm newForm = new PriceUpdatingForm();
            newForm.ShowDialog();
            // After the price dialog closes, the UI thread blocks for 1000 ms, and then the list
            // reloads whatever the dialog returned.
            System.Threading.Thread.Sleep(1000);
            Load_List();
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            // With no selection, the string passed to Process.Start is a program name rather than
            // a web address.
            string address = "IEXPLORE.EXE";
            if (itemsListView.SelectedItems.Count > 0)
            {
                int itemId = (int)itemsListView.SelectedItems[0].Tag;

                string name = "";

                Utils.OpenConnection();
                // The item's NormanaName is read fresh from the database, not from the list
                // columns.
                string sql = "SELECT NormanaName FROM BourseItem WHERE BourseItemID = " + itemId.ToString();

                OleDbCommand command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
                OleDbDataReader reader = command.ExecuteReader();
                // When the id has no row, name stays "" and the search is opened with an empty
                // query.
                if (reader.HasRows)
                {
                    reader.Read();
                    name = reader["NormanaName"].ToString();
                }
                reader.Close();
                AppData.ConnectionHolder.Connection.Close();

                // Uri.EscapeDataString percent-encodes spaces and non-ASCII letters so the name
                // fits into the query string.
                address = "https://www.google.com/search?q=" + Uri.EscapeDataString(name);
            }
            System.Diagnostics.Process.Start(address);
        }

        private void newsButton_Click(object sender, EventArgs e)
        {
            string address = "https://market-news.example/newsletter";
            // The selected row's column 2 text is escaped and passed as the isin parameter; with
            // no selection, the plain newsletter page opens.
            if (itemsListView.SelectedItems.Count > 0)
                address = "https://market-news.example/newsletter/search?isin=" + Uri.EscapeDataString(itemsListView.SelectedItems[0].SubItems[2].Text);
            System.Diagnostics.Process.Start(address);
        }

        private void filterTextBox_TextChanged(object sender, EventArgs e)
        {
            FilterList();
        }

        private void ignoreFactorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This only changes what the user can touch. Load_List separately skips the invoice
            // condition and switches to the query without Title while the box is checked.
            if (ignoreFactorCheckBox.Checked)
                factorLabel.Enabled = factorComboBox.Enabled = false;
            else
                factorLabel.Enabled = factorComboBox.Enabled = true;
        }

        /// <summary>
        /// Does the same as searchButton_Click: it opens a web search for the selected item's
        /// NormanaName, or starts the program name when nothing is selected.
        /// </summary>
        private void lookupButton_Click(object sender, EventArgs e)
        {
            string address = "IEXPLORE.EXE";
            if (itemsListView.SelectedItems.Count > 0)
            {
                int itemId = (int)itemsListView.SelectedItems[0].Tag;

                string name = "";

                Utils.OpenConnection();
                string sql = "SELECT NormanaName FROM BourseItem WHERE BourseItemID = " + itemId.ToString();

                OleDbCommand command = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
                OleDbDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    name = reader["NormanaName"].ToString();
                }
                reader.Close();
                AppData.ConnectionHolder.Connection.Close();

                address = "https://www.google.com/search?q=" + Uri.EscapeDataString(name);
            }
            System.Diagnostics.Process.Start(address);
        }

        private void toggleToolbarButton_Click(object sender, EventArgs e)
        {
            // The toggle button's image changes with the toolbar's state: Expand while the toolbar
            // is hidden, Compress while it is shown.
            if (mainToolStrip.Visible)
            {
                mainToolStrip.Visible = false;
                toggleToolbarButton.Image = Properties.Resources.Expand;
            }
            else
            {
                mainToolStrip.Visible = true;
                toggleToolbarButton.Image = Properties.Resources.Compress;
            }
        }

        /// <summary>
        /// Rebuilds the visible rows from allItems without querying the database. The row colours
        /// and Tags come along because the same item objects are re-added.
        /// </summary>
        private void FilterList()
        {
            itemsListView.Items.Clear();
            // The filter text and each cell text go through the same PersianToArabicString
            // conversion before comparing, so both sides are matched in one form. The Contains
            // match is case-sensitive.
            string filterStr = Formatters.Formatting.PersianToArabicString(filterTextBox.Text);
            if (string.IsNullOrEmpty(filterStr))
            {
                // An empty filter restores every cached row in its original query order, not in
                // the order of the last column sort.
                itemsListView.Items.AddRange(allItems.ToArray());
            }
            else
            {
                foreach (ListViewItem item in allItems)
                {
                    // The break stops after the first matching cell, so a row is added once even
                    // when several of its cells match.
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        if (Formatters.Formatting.PersianToArabicString(item.SubItems[i].Text).Contains(filterStr))
                        {
                            itemsListView.Items.Add(item);
                            break;
                        }
                    }
                }
            }
            countLabel.Text = Language.FooterForms_Count + itemsListView.Items.Count.ToString();
        }

        private void autoSizeButton_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(itemsListView);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from the finalizer
            // path.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private StatusStrip totalsStatusStrip;
        private ColumnHeader columnQuantity;
        private ColumnHeader columnBuyAmount;
        private ToolStrip filterToolStrip;
        private ToolStrip mainToolStrip;
        private ToolStripButton buyButton;
        /// <summary>
        /// Its 15 columns, in the order added in InitializeComponent, define indices 0 to 14 of the
        /// values array built in Load_List and read back by the sell and edit handlers.
        /// </summary>
        private ListView itemsListView;
        private ColumnHeader columnDate;
        private ColumnHeader columnSellValue;
        private ColumnHeader columnName;
        private ColumnHeader columnTitle;
        private ToolStripButton refreshButton;
        private ToolStripButton sellButton;
        private ColumnHeader columnSellAmount;
        private ColumnHeader columnPreviousAmount;
        private ColumnHeader columnPriceDifference;
        private ColumnHeader columnPriceDifferencePercent;
        private ToolStripLabel factorLabel;
        private EasyCompletionToolStripComboBox factorComboBox;
        private ToolStripLabel batchLabel;
        private EasyCompletionToolStripComboBox batchComboBox;
        private ToolStripLabel differenceLabel;
        private EasyCompletionToolStripComboBox differenceComboBox;
        private ToolStripStatusLabel buyTotalLabel;
        private ToolStripStatusLabel sellTotalLabel;
        private ToolStripStatusLabel previousTotalLabel;
        private ToolStripStatusLabel priceDifferenceLabel;
        private ToolStripSeparator totalsSeparator1;
        private ToolStripSeparator totalsSeparator2;
        private ToolStripSeparator totalsSeparator3;
        private ToolStripLabel saleMethodLabel;
        private EasyCompletionToolStripComboBox saleMethodComboBox;
        private ToolStripStatusLabel buyTotalCaption;
        private ToolStripStatusLabel sellTotalCaption;
        private ToolStripStatusLabel previousTotalCaption;
        private ToolStripStatusLabel priceDifferenceCaption;
        private ToolStripButton editButton;
        /// <summary>
        /// The second status strip, holding the costs, invoices, net, sources, balance and total
        /// figures. Load_List shows it by default and hides it under the sale method and difference
        /// filters.
        /// </summary>
        private StatusStrip summaryStatusStrip;
        private ToolStripStatusLabel costsCaption;
        private ToolStripStatusLabel costsLabel;
        private ToolStripSeparator summarySeparator1;
        private ToolStripStatusLabel invoiceCaption;
        private ToolStripStatusLabel invoiceLabel;
        private ToolStripSeparator summarySeparator2;
        private ToolStripStatusLabel sourceCaption;
        private ToolStripStatusLabel sourceLabel;
        private ToolStripSeparator summarySeparator5;
        private ToolStripStatusLabel totalCaption;
        private ToolStripStatusLabel totalLabel;
        private ToolStripSeparator summarySeparator4;
        private ToolStripStatusLabel balanceCaption;
        private ToolStripStatusLabel balanceLabel;
        private ToolStripStatusLabel countLabel;
        private ToolStripButton helpButton;
        private ToolStripButton updatePricesButton;
        private ColumnHeader columnBuyPrice;
        private ColumnHeader columnSellPrice;
        private ColumnHeader columnBuyValue;
        private ColumnHeader columnPreviousValue;
        private ToolStripButton searchButton;
        private ToolStripButton newsButton;
        private ToolStripStatusLabel netCaption;
        private ToolStripStatusLabel netLabel;
        private ToolStripSeparator summarySeparator3;
        private ToolStripSeparator totalsSeparator4;
        private ToolStripStatusLabel valueDifferenceCaption;
        private ToolStripStatusLabel valueDifferenceLabel;
        private ToolStripLabel filterLabel;
        private ToolStripTextBox filterTextBox;
        /// <summary>
        /// While checked, the list query leaves out Title and the invoice condition, and column 0
        /// shows "-".
        /// </summary>
        private ToolStripCheckBox ignoreFactorCheckBox;
        private ColumnHeader columnUnitDifference;
        private ToolStripButton lookupButton;
        private ToolStripSeparator mainSeparator;
        private ToolStripLabel lastUpdateLabel;
        private ToolStripButton autoSizeButton;
        private ToolStripButton toggleToolbarButton;

        /// <summary>
        /// Creates the toolbars, filter controls, list columns and both status strips, and wires
        /// every event handler used above, including DoubleClick to editButton_Click. Changing the
        /// column order here changes which index each value lands in.
        /// </summary>
        private void InitializeComponent()
        {
            itemsListView = new ListView();
            columnTitle = new ColumnHeader();
            columnDate = new ColumnHeader();
            columnName = new ColumnHeader();
            columnQuantity = new ColumnHeader();
            columnBuyPrice = new ColumnHeader();
            columnSellPrice = new ColumnHeader();
            columnBuyValue = new ColumnHeader();
            columnSellValue = new ColumnHeader();
            columnPreviousValue = new ColumnHeader();
            columnUnitDifference = new ColumnHeader();
            columnBuyAmount = new ColumnHeader();
            columnSellAmount = new ColumnHeader();
            columnPreviousAmount = new ColumnHeader();
            columnPriceDifference = new ColumnHeader();
            columnPriceDifferencePercent = new ColumnHeader();
            totalsStatusStrip = new StatusStrip();
            buyTotalCaption = new ToolStripStatusLabel();
            buyTotalLabel = new ToolStripStatusLabel();
            totalsSeparator1 = new ToolStripSeparator();
            sellTotalCaption = new ToolStripStatusLabel();
            sellTotalLabel = new ToolStripStatusLabel();
            totalsSeparator2 = new ToolStripSeparator();
            previousTotalCaption = new ToolStripStatusLabel();
            previousTotalLabel = new ToolStripStatusLabel();
            totalsSeparator3 = new ToolStripSeparator();
            priceDifferenceCaption = new ToolStripStatusLabel();
            priceDifferenceLabel = new ToolStripStatusLabel();
            totalsSeparator4 = new ToolStripSeparator();
            valueDifferenceCaption = new ToolStripStatusLabel();
            valueDifferenceLabel = new ToolStripStatusLabel();
            countLabel = new ToolStripStatusLabel();
            filterToolStrip = new ToolStrip();
            filterLabel = new ToolStripLabel();
            filterTextBox = new ToolStripTextBox();
            factorLabel = new ToolStripLabel();
            factorComboBox = new EasyCompletionToolStripComboBox();
            batchLabel = new ToolStripLabel();
            batchComboBox = new EasyCompletionToolStripComboBox();
            saleMethodLabel = new ToolStripLabel();
            saleMethodComboBox = new EasyCompletionToolStripComboBox();
            differenceLabel = new ToolStripLabel();
            differenceComboBox = new EasyCompletionToolStripComboBox();
            refreshButton = new ToolStripButton();
            helpButton = new ToolStripButton();
            ignoreFactorCheckBox = new ToolStripCheckBox();
            toggleToolbarButton = new ToolStripButton();
            autoSizeButton = new ToolStripButton();
            mainToolStrip = new ToolStrip();
            buyButton = new ToolStripButton();
            sellButton = new ToolStripButton();
            editButton = new ToolStripButton();
            updatePricesButton = new ToolStripButton();
            mainSeparator = new ToolStripSeparator();
            searchButton = new ToolStripButton();
            newsButton = new ToolStripButton();
            lookupButton = new ToolStripButton();
            lastUpdateLabel = new ToolStripLabel();
            summaryStatusStrip = new StatusStrip();
            costsCaption = new ToolStripStatusLabel();
            costsLabel = new ToolStripStatusLabel();
            summarySeparator1 = new ToolStripSeparator();
            invoiceCaption = new ToolStripStatusLabel();
            invoiceLabel = new ToolStripStatusLabel();
            summarySeparator2 = new ToolStripSeparator();
            netCaption = new ToolStripStatusLabel();
            netLabel = new ToolStripStatusLabel();
            summarySeparator3 = new ToolStripSeparator();
            sourceCaption = new ToolStripStatusLabel();
            sourceLabel = new ToolStripStatusLabel();
            summarySeparator4 = new ToolStripSeparator();
            balanceCaption = new ToolStripStatusLabel();
            balanceLabel = new ToolStripStatusLabel();
            summarySeparator5 = new ToolStripSeparator();
            totalCaption = new ToolStripStatusLabel();
            totalLabel = new ToolStripStatusLabel();
            totalsStatusStrip.SuspendLayout();
            filterToolStrip.SuspendLayout();
            mainToolStrip.SuspendLayout();
            summaryStatusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // itemsListView
            // 
            itemsListView.Columns.AddRange(new ColumnHeader[] {
                columnTitle, columnDate, columnName, columnQuantity, columnBuyPrice,
                columnSellPrice, columnBuyValue, columnSellValue, columnPreviousValue, columnUnitDifference,
                columnBuyAmount, columnSellAmount, columnPreviousAmount, columnPriceDifference, columnPriceDifferencePercent });
            itemsListView.Dock = DockStyle.Fill;
            itemsListView.FullRowSelect = true;
            itemsListView.GridLines = true;
            itemsListView.HideSelection = false;
            itemsListView.Location = new Point(0, 94);
            itemsListView.MultiSelect = false;
            itemsListView.Name = "itemsListView";
            itemsListView.RightToLeftLayout = true;
            itemsListView.Size = new Size(1370, 243);
            itemsListView.TabIndex = 7;
            itemsListView.UseCompatibleStateImageBehavior = false;
            itemsListView.View = View.Details;
            itemsListView.ColumnClick += new ColumnClickEventHandler(itemsListView_ColumnClick);
            itemsListView.SelectedIndexChanged += new EventHandler(itemsListView_SelectedIndexChanged);
            itemsListView.DoubleClick += new EventHandler(editButton_Click);
            // 
            // columns
            // 
            columnTitle.Text = "Title";
            columnTitle.Width = 100;
            columnDate.Text = "Date";
            columnDate.Width = 100;
            columnName.Text = "Name";
            columnName.Width = 50;
            columnQuantity.Text = "Quantity";
            columnBuyPrice.Text = "Buy Price";
            columnBuyPrice.Width = 100;
            columnSellPrice.Text = "Sell Price";
            columnSellPrice.Width = 105;
            columnBuyValue.Text = "%";
            columnBuyValue.Width = 40;
            columnSellValue.Text = "Sell Value";
            columnSellValue.Width = 105;
            columnPreviousValue.Text = "%";
            columnPreviousValue.Width = 40;
            columnUnitDifference.Text = "Unit Difference";
            columnUnitDifference.Width = 125;
            columnBuyAmount.Text = "Buy Amount";
            columnBuyAmount.Width = 100;
            columnSellAmount.Text = "Sell Amount";
            columnSellAmount.Width = 120;
            columnPreviousAmount.Text = "Previous Amount";
            columnPreviousAmount.Width = 125;
            columnPriceDifference.Text = "Price Difference";
            columnPriceDifference.Width = 100;
            columnPriceDifferencePercent.Text = "%";
            columnPriceDifferencePercent.Width = 50;
            // 
            // totalsStatusStrip
            // 
            totalsStatusStrip.BackColor = SystemColors.Control;
            totalsStatusStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            totalsStatusStrip.Items.AddRange(new ToolStripItem[] {
                buyTotalCaption, buyTotalLabel, totalsSeparator1, sellTotalCaption, sellTotalLabel,
                totalsSeparator2, previousTotalCaption, previousTotalLabel, totalsSeparator3, priceDifferenceCaption,
                priceDifferenceLabel, totalsSeparator4, valueDifferenceCaption, valueDifferenceLabel, countLabel });
            totalsStatusStrip.Location = new Point(0, 337);
            totalsStatusStrip.Name = "totalsStatusStrip";
            totalsStatusStrip.Size = new Size(1370, 23);
            totalsStatusStrip.TabIndex = 5;
            totalsStatusStrip.Text = "totalsStatusStrip";
            // 
            // buyTotalCaption
            // 
            buyTotalCaption.Name = "buyTotalCaption";
            buyTotalCaption.Size = new Size(97, 18);
            buyTotalCaption.Text = "Buy total:";
            // 
            // buyTotalLabel
            // 
            buyTotalLabel.Name = "buyTotalLabel";
            buyTotalLabel.Size = new Size(0, 18);
            // 
            // totalsSeparator1
            // 
            totalsSeparator1.Name = "totalsSeparator1";
            totalsSeparator1.Size = new Size(6, 23);
            // 
            // sellTotalCaption
            // 
            sellTotalCaption.Name = "sellTotalCaption";
            sellTotalCaption.Size = new Size(85, 18);
            sellTotalCaption.Text = "Sell total:";
            // 
            // sellTotalLabel
            // 
            sellTotalLabel.Name = "sellTotalLabel";
            sellTotalLabel.Size = new Size(0, 18);
            // 
            // totalsSeparator2
            // 
            totalsSeparator2.Name = "totalsSeparator2";
            totalsSeparator2.Size = new Size(6, 23);
            // 
            // previousTotalCaption
            // 
            previousTotalCaption.Name = "previousTotalCaption";
            previousTotalCaption.Size = new Size(92, 18);
            previousTotalCaption.Text = "Previous value:";
            // 
            // previousTotalLabel
            // 
            previousTotalLabel.Name = "previousTotalLabel";
            previousTotalLabel.Size = new Size(0, 18);
            // 
            // totalsSeparator3
            // 
            totalsSeparator3.Name = "totalsSeparator3";
            totalsSeparator3.Size = new Size(6, 23);
            // 
            // priceDifferenceCaption
            // 
            priceDifferenceCaption.Name = "priceDifferenceCaption";
            priceDifferenceCaption.Size = new Size(92, 18);
            priceDifferenceCaption.Text = "Price difference:";
            // 
            // priceDifferenceLabel
            // 
            priceDifferenceLabel.Name = "priceDifferenceLabel";
            priceDifferenceLabel.Size = new Size(0, 18);
            // 
            // totalsSeparator4
            // 
            totalsSeparator4.Name = "totalsSeparator4";
            totalsSeparator4.Size = new Size(6, 23);
            // 
            // valueDifferenceCaption
            // 
            valueDifferenceCaption.Name = "valueDifferenceCaption";
            valueDifferenceCaption.Size = new Size(93, 18);
            valueDifferenceCaption.Text = "Value difference:";
            // 
            // valueDifferenceLabel
            // 
            valueDifferenceLabel.Name = "valueDifferenceLabel";
            valueDifferenceLabel.Size = new Size(0, 18);
            // 
            // countLabel
            // 
            countLabel.Name = "countLabel";
            countLabel.Size = new Size(872, 18);
            countLabel.Spring = true;
            countLabel.Text = "Count";
            countLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // filterToolStrip
            // 
            filterToolStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            filterToolStrip.Items.AddRange(new ToolStripItem[] {
                filterLabel, filterTextBox, factorLabel, factorComboBox, batchLabel,
                batchComboBox, saleMethodLabel, saleMethodComboBox, differenceLabel, differenceComboBox,
                refreshButton, helpButton, ignoreFactorCheckBox, toggleToolbarButton, autoSizeButton });
            filterToolStrip.Location = new Point(0, 69);
            filterToolStrip.Name = "filterToolStrip";
            filterToolStrip.Size = new Size(1370, 25);
            filterToolStrip.TabIndex = 8;
            filterToolStrip.Text = "filterToolStrip";
            // 
            // filterLabel
            // 
            filterLabel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            filterLabel.Name = "filterLabel";
            filterLabel.Size = new Size(49, 22);
            filterLabel.Text = "Search:";
            // 
            // filterTextBox
            // 
            filterTextBox.BorderStyle = BorderStyle.FixedSingle;
            filterTextBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            filterTextBox.Name = "filterTextBox";
            filterTextBox.Size = new Size(100, 25);
            filterTextBox.TextChanged += new EventHandler(filterTextBox_TextChanged);
            // 
            // factorLabel
            // 
            factorLabel.Name = "factorLabel";
            factorLabel.Size = new Size(53, 22);
            factorLabel.Text = "Invoice:";
            // 
            // factorComboBox
            // 
            factorComboBox.FlatStyle = FlatStyle.Standard;
            factorComboBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            factorComboBox.HighlightMatches = false;
            factorComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            factorComboBox.Name = "factorComboBox";
            factorComboBox.Size = new Size(140, 25);
            // 
            // batchLabel
            // 
            batchLabel.Name = "batchLabel";
            batchLabel.Size = new Size(45, 22);
            batchLabel.Text = "Batch:";
            // 
            // batchComboBox
            // 
            batchComboBox.FlatStyle = FlatStyle.Standard;
            batchComboBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            batchComboBox.HighlightMatches = false;
            batchComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            batchComboBox.Name = "batchComboBox";
            batchComboBox.Size = new Size(140, 25);
            // 
            // saleMethodLabel
            // 
            saleMethodLabel.Name = "saleMethodLabel";
            saleMethodLabel.Size = new Size(31, 22);
            saleMethodLabel.Text = "Method:";
            // 
            // saleMethodComboBox
            // 
            saleMethodComboBox.DropDownHeight = 300;
            saleMethodComboBox.FlatStyle = FlatStyle.Standard;
            saleMethodComboBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            saleMethodComboBox.HighlightMatches = false;
            saleMethodComboBox.IntegralHeight = false;
            saleMethodComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            saleMethodComboBox.Name = "saleMethodComboBox";
            saleMethodComboBox.Size = new Size(140, 25);
            // 
            // differenceLabel
            // 
            differenceLabel.Name = "differenceLabel";
            differenceLabel.Size = new Size(65, 22);
            differenceLabel.Text = "Difference:";
            // 
            // differenceComboBox
            // 
            differenceComboBox.FlatStyle = FlatStyle.Standard;
            differenceComboBox.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            differenceComboBox.HighlightMatches = false;
            differenceComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            differenceComboBox.Name = "differenceComboBox";
            differenceComboBox.Size = new Size(140, 25);
            // 
            // refreshButton
            // 
            refreshButton.Image = Properties.Resources.Refresh;
            refreshButton.ImageTransparentColor = Color.Magenta;
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new Size(91, 22);
            refreshButton.Text = "Refresh";
            refreshButton.ToolTipText = "Refresh (F5)";
            refreshButton.Click += new EventHandler(refreshButton_Click);
            // 
            // helpButton
            // 
            helpButton.Image = Properties.Resources.Help;
            helpButton.ImageTransparentColor = Color.Magenta;
            helpButton.Name = "helpButton";
            helpButton.Size = new Size(119, 22);
            helpButton.Text = "Help";
            helpButton.Click += new EventHandler(helpButton_Click);
            // 
            // ignoreFactorCheckBox
            // 
            ignoreFactorCheckBox.BackColor = Color.Transparent;
            ignoreFactorCheckBox.Checked = false;
            ignoreFactorCheckBox.CheckState = CheckState.Unchecked;
            ignoreFactorCheckBox.Font = new Font("Tahoma", 9F);
            ignoreFactorCheckBox.Name = "ignoreFactorCheckBox";
            ignoreFactorCheckBox.Size = new Size(114, 22);
            ignoreFactorCheckBox.Text = "All invoices";
            ignoreFactorCheckBox.CheckedChanged += new EventHandler(ignoreFactorCheckBox_CheckedChanged);
            // 
            // toggleToolbarButton
            // 
            toggleToolbarButton.Alignment = ToolStripItemAlignment.Right;
            toggleToolbarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toggleToolbarButton.Image = Properties.Resources.Compress;
            toggleToolbarButton.ImageScaling = ToolStripItemImageScaling.None;
            toggleToolbarButton.ImageTransparentColor = Color.Magenta;
            toggleToolbarButton.Name = "toggleToolbarButton";
            toggleToolbarButton.Size = new Size(23, 22);
            toggleToolbarButton.Click += new EventHandler(toggleToolbarButton_Click);
            // 
            // autoSizeButton
            // 
            autoSizeButton.Alignment = ToolStripItemAlignment.Right;
            autoSizeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            autoSizeButton.Image = Properties.Resources.AutoSize;
            autoSizeButton.ImageScaling = ToolStripItemImageScaling.None;
            autoSizeButton.ImageTransparentColor = Color.Magenta;
            autoSizeButton.Name = "autoSizeButton";
            autoSizeButton.Size = new Size(23, 22);
            autoSizeButton.Text = "Fit columns";
            autoSizeButton.Click += new EventHandler(autoSizeButton_Click);
            // 
            // mainToolStrip
            // 
            mainToolStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            mainToolStrip.ImageScalingSize = new Size(48, 48);
            mainToolStrip.Items.AddRange(new ToolStripItem[] {
                buyButton, sellButton, editButton, updatePricesButton, mainSeparator,
                searchButton, newsButton, lookupButton, lastUpdateLabel });
            mainToolStrip.Location = new Point(0, 0);
            mainToolStrip.Name = "mainToolStrip";
            mainToolStrip.Size = new Size(1370, 69);
            mainToolStrip.TabIndex = 6;
            mainToolStrip.Text = "mainToolStrip";
            // 
            // buyButton
            // 
            buyButton.Image = Properties.Resources.Add;
            buyButton.ImageScaling = ToolStripItemImageScaling.None;
            buyButton.ImageTransparentColor = Color.Magenta;
            buyButton.Name = "buyButton";
            buyButton.Size = new Size(68, 66);
            buyButton.Text = "Buy";
            buyButton.TextImageRelation = TextImageRelation.ImageAboveText;
            buyButton.ToolTipText = "Buy (Ctrl+B)";
            buyButton.Click += new EventHandler(buyButton_Click);
            // 
            // sellButton
            // 
            sellButton.Image = Properties.Resources.Sell;
            sellButton.ImageScaling = ToolStripItemImageScaling.None;
            sellButton.ImageTransparentColor = Color.Magenta;
            sellButton.Name = "sellButton";
            sellButton.Size = new Size(75, 66);
            sellButton.Text = "Sell";
            sellButton.TextImageRelation = TextImageRelation.ImageAboveText;
            sellButton.ToolTipText = "Sell (Ctrl+S)";
            sellButton.Click += new EventHandler(sellButton_Click);
            // 
            // editButton
            // 
            editButton.Enabled = false;
            editButton.Image = Properties.Resources.Edit;
            editButton.ImageScaling = ToolStripItemImageScaling.None;
            editButton.ImageTransparentColor = Color.Magenta;
            editButton.Name = "editButton";
            editButton.Size = new Size(60, 66);
            editButton.Text = "Edit";
            editButton.TextImageRelation = TextImageRelation.ImageAboveText;
            editButton.ToolTipText = "Edit (Ctrl+P)";
            editButton.Click += new EventHandler(editButton_Click);
            // 
            // updatePricesButton
            // 
            updatePricesButton.Image = Properties.Resources.Add;
            updatePricesButton.ImageScaling = ToolStripItemImageScaling.None;
            updatePricesButton.ImageTransparentColor = Color.Magenta;
            updatePricesButton.Name = "updatePricesButton";
            updatePricesButton.Size = new Size(99, 66);
            updatePricesButton.Text = "Update Prices";
            updatePricesButton.TextImageRelation = TextImageRelation.ImageAboveText;
            updatePricesButton.ToolTipText = "Update prices (Ctrl+L)";
            updatePricesButton.Click += new EventHandler(updatePricesButton_Click);
            // 
            // mainSeparator
            // 
            mainSeparator.Name = "mainSeparator";
            mainSeparator.Size = new Size(6, 69);
            // 
            // searchButton
            // 
            searchButton.Image = Properties.Resources.Search;
            searchButton.ImageScaling = ToolStripItemImageScaling.None;
            searchButton.ImageTransparentColor = Color.Magenta;
            searchButton.Name = "searchButton";
            searchButton.Size = new Size(72, 66);
            searchButton.Text = "Search";
            searchButton.TextImageRelation = TextImageRelation.ImageAboveText;
            searchButton.ToolTipText = "Search the web (Ctrl+T)";
            searchButton.Click += new EventHandler(searchButton_Click);
            // 
            // newsButton
            // 
            newsButton.Image = Properties.Resources.News;
            newsButton.ImageScaling = ToolStripItemImageScaling.None;
            newsButton.ImageTransparentColor = Color.Magenta;
            newsButton.Name = "newsButton";
            newsButton.Size = new Size(69, 66);
            newsButton.Text = "News";
            newsButton.TextImageRelation = TextImageRelation.ImageAboveText;
            newsButton.ToolTipText = "News (Ctrl+C)";
            newsButton.Click += new EventHandler(newsButton_Click);
            // 
            // lookupButton
            // 
            lookupButton.Image = Properties.Resources.Browser;
            lookupButton.ImageScaling = ToolStripItemImageScaling.None;
            lookupButton.ImageTransparentColor = Color.Magenta;
            lookupButton.Name = "lookupButton";
            lookupButton.Size = new Size(68, 66);
            lookupButton.Text = "Lookup";
            lookupButton.TextImageRelation = TextImageRelation.ImageAboveText;
            lookupButton.ToolTipText = "Lookup (Ctrl+D)";
            lookupButton.Click += new EventHandler(lookupButton_Click);
            // 
            // lastUpdateLabel
            // 
            lastUpdateLabel.Alignment = ToolStripItemAlignment.Right;
            lastUpdateLabel.Name = "lastUpdateLabel";
            lastUpdateLabel.Size = new Size(0, 66);
            lastUpdateLabel.TextAlign = ContentAlignment.TopLeft;
            // 
            // summaryStatusStrip
            // 
            summaryStatusStrip.BackColor = SystemColors.ControlLightLight;
            summaryStatusStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            summaryStatusStrip.Items.AddRange(new ToolStripItem[] {
                costsCaption, costsLabel, summarySeparator1, invoiceCaption, invoiceLabel,
                summarySeparator2, netCaption, netLabel, summarySeparator3, sourceCaption,
                sourceLabel, summarySeparator4, balanceCaption, balanceLabel, summarySeparator5,
                totalCaption, totalLabel });
            summaryStatusStrip.Location = new Point(0, 360);
            summaryStatusStrip.Name = "summaryStatusStrip";
            summaryStatusStrip.Size = new Size(1370, 23);
            summaryStatusStrip.TabIndex = 9;
            summaryStatusStrip.Text = "summaryStatusStrip";
            // 
            // costsCaption
            // 
            costsCaption.Name = "costsCaption";
            costsCaption.Size = new Size(69, 18);
            costsCaption.Text = "Costs:";
            // 
            // costsLabel
            // 
            costsLabel.Name = "costsLabel";
            costsLabel.Size = new Size(42, 18);
            costsLabel.Text = "0";
            // 
            // summarySeparator1
            // 
            summarySeparator1.Name = "summarySeparator1";
            summarySeparator1.Size = new Size(6, 23);
            // 
            // invoiceCaption
            // 
            invoiceCaption.Name = "invoiceCaption";
            invoiceCaption.Size = new Size(93, 18);
            invoiceCaption.Text = "Invoices:";
            // 
            // invoiceLabel
            // 
            invoiceLabel.Name = "invoiceLabel";
            invoiceLabel.Size = new Size(26, 18);
            invoiceLabel.Text = "0";
            // 
            // summarySeparator2
            // 
            summarySeparator2.Name = "summarySeparator2";
            summarySeparator2.Size = new Size(6, 23);
            // 
            // netCaption
            // 
            netCaption.Name = "netCaption";
            netCaption.Size = new Size(108, 18);
            netCaption.Text = "Net:";
            // 
            // netLabel
            // 
            netLabel.Name = "netLabel";
            netLabel.Size = new Size(70, 18);
            netLabel.Text = "0";
            // 
            // summarySeparator3
            // 
            summarySeparator3.Name = "summarySeparator3";
            summarySeparator3.Size = new Size(6, 23);
            // 
            // sourceCaption
            // 
            sourceCaption.Name = "sourceCaption";
            sourceCaption.Size = new Size(122, 18);
            sourceCaption.Text = "Sources:";
            // 
            // sourceLabel
            // 
            sourceLabel.Name = "sourceLabel";
            sourceLabel.Size = new Size(48, 18);
            sourceLabel.Text = "0";
            // 
            // summarySeparator4
            // 
            summarySeparator4.Name = "summarySeparator4";
            summarySeparator4.Size = new Size(6, 23);
            // 
            // balanceCaption
            // 
            balanceCaption.Name = "balanceCaption";
            balanceCaption.Size = new Size(109, 18);
            balanceCaption.Text = "Balance:";
            balanceCaption.ToolTipText = "Balance of the listed items";
            // 
            // balanceLabel
            // 
            balanceLabel.Name = "balanceLabel";
            balanceLabel.Size = new Size(77, 18);
            balanceLabel.Text = "0";
            // 
            // summarySeparator5
            // 
            summarySeparator5.Name = "summarySeparator5";
            summarySeparator5.Size = new Size(6, 23);
            // 
            // totalCaption
            // 
            totalCaption.Name = "totalCaption";
            totalCaption.Size = new Size(61, 18);
            totalCaption.Text = "Total:";
            totalCaption.ToolTipText = "Balance plus buy total";
            // 
            // totalLabel
            // 
            totalLabel.Name = "totalLabel";
            totalLabel.Size = new Size(54, 18);
            totalLabel.Text = "0";
            // 
            // StatusListForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1370, 383);
            Controls.Add(itemsListView);
            Controls.Add(totalsStatusStrip);
            Controls.Add(filterToolStrip);
            Controls.Add(mainToolStrip);
            Controls.Add(summaryStatusStrip);
            KeyPreview = true;
            Name = "StatusListForm";
            Text = "Portfolio Status";
            Load += new EventHandler(StatusListForm_Load);
            KeyDown += new KeyEventHandler(StatusListForm_KeyDown);
            totalsStatusStrip.ResumeLayout(false);
            totalsStatusStrip.PerformLayout();
            filterToolStrip.ResumeLayout(false);
            filterToolStrip.PerformLayout();
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            summaryStatusStrip.ResumeLayout(false);
            summaryStatusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The item type of the three database-filled combos: Id is the key used in the SQL
        /// conditions, and Label is the visible text.
        /// </summary>
        private struct ComboEntry
        {
            public int Id;
            public string Label;

            /// <summary>
            /// The combo displays Label through this override; an entry with a null Label would
            /// show as empty.
            /// </summary>
            public override string ToString()
            {
                return Label;
            }
        }
    }
}
