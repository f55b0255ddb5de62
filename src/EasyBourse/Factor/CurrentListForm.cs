/*
 * Shows sell slips joined with their buy slips and groups in a list, with cost, profit and percent
 * worked out per row and totals in the status bar. On load the group, buy and sell combos are
 * filled from the database. LoadList then reads all purchase lots into memory, parses the Config
 * settings, runs the SQL built by BuildQuery with the chosen filters, and prices each row through
 * CalculateCost or CalculateGroupedCost. Each built row is kept in the Items cache, so FilterList
 * can re-show search matches without another query. Toolbar dialogs that return OK trigger
 * LoadList again, and the web buttons build an address from the selected row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ValdaLor.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Classes;
using EasyBourse.Help;
using EasyBourse.Products;
using EasyBourse.Setting;
using EasyBourse.Properties;

namespace EasyBourse.Factor
{
	public class CurrentListForm : LocalSoftForm
	{
		/// <summary>
		/// Filled alongside the group, buy and sell combos at load, one SelectItem per database
		/// row.
		/// </summary>
		List<SelectItem> groups;
		List<SelectItem> buys;
		List<SelectItem> sells;
		/// <summary>
		/// All rows of Drivers in BuyDate order, reloaded at each LoadList. The cost methods walk
		/// it forwards for first-in and backwards for last-in, so this order decides which lots are
		/// taken first.
		/// </summary>
		List<PurchaseLot> list;
		/// <summary>
		/// Every row built by the last LoadList, before any search filtering. FilterList rebuilds
		/// the visible list from here, so it must be refilled whenever the ListView is.
		/// </summary>
		List<ListViewItem> Items;

		/// <summary>
		/// The colouring switch and the two percent thresholds below are parsed from Config at each
		/// LoadList.
		/// </summary>
		bool bRealPriceColor;
		double upperPercent;
		double lowerPercent;
		/// <summary>
		/// costMethod picks the branch in both cost functions and percentBase picks the CellExpense
		/// formula in BuildQuery; both are also handed to the help dialog.
		/// </summary>
		int costMethod;
		int percentBase;
            #region Vars
            IContainer components;
            
            private StatusStrip statusStrip;
            private ColumnHeader sellFeeColumn;
            private ColumnHeader buyDateColumn;
            private ToolStrip filterToolStrip;
            private ToolStrip mainToolStrip;
            private ToolStripButton newBuyButton;
            private ListView listView;
            private ColumnHeader groupColumn;
            private ColumnHeader sellPriceColumn;
            private ColumnHeader symbolColumn;
            private ColumnHeader dateColumn;
            private ToolStripButton refreshButton;
            private ToolStripButton addSellButton;
            private ColumnHeader buyPriceColumn;
            private ColumnHeader buyFeeColumn;
            private ColumnHeader buyPercentColumn;
            private ToolStripLabel groupLabel;
            private EasyCompletionToolStripComboBox groupComboBox;
            private ToolStripLabel buyLabel;
            private EasyCompletionToolStripComboBox buyComboBox;
            private ToolStripStatusLabel totalSellValueLabel;
            private ToolStripStatusLabel totalBuyValueLabel;
            private ToolStripStatusLabel totalProfitValueLabel;
            private ToolStripSeparator separator1;
            private ToolStripSeparator separator2;
            private ToolStripLabel sellLabel;
            private EasyCompletionToolStripComboBox sellComboBox;
            private ToolStripStatusLabel totalSellLabel;
            private ToolStripStatusLabel totalBuyLabel;
            private ToolStripStatusLabel totalProfitLabel;
            private ToolStripButton editButton;
            private ToolStripStatusLabel countLabel;
            private ToolStripButton helpButton;
            private ToolStripButton updatePricesButton;
            private ColumnHeader priceColumn;
            private ColumnHeader sellCountColumn;
            private ColumnHeader sellPercentColumn;
            private ColumnHeader pricePercentColumn;
            private ToolStripButton marketSiteButton;
            private ToolStripButton chartButton;
            private ToolStripSeparator separator3;
            private ToolStripStatusLabel totalIncomeLabel;
            private ToolStripStatusLabel totalIncomeValueLabel;
            private ToolStripButton calcSettingButton;
            private ToolStripButton averageButton;
            private ToolStripLabel searchLabel;
            private ToolStripTextBox searchTextBox;
            private ToolStripCheckBox groupedCheckBox;
            private ColumnHeader totalSellColumn;
            private ToolStripSeparator separator4;
            private ToolStripButton calendarButton;
            private ToolStripLabel priceUpdateLabel;
            private ToolStripButton autoSizeButton;
            private ToolStripButton toggleToolbarButton;
            #endregion


		/// <summary>
		/// Sets empty state before InitializeComponent creates the controls. It then applies the
		/// shared font, the toolbar image setting when ToolbarImageSize is 1, and the list's
		/// currency setup. No data is read here; that waits for the Load event.
		/// </summary>
		public CurrentListForm()
		{
            this.groups = new List<SelectItem>();
            this.buys = new List<SelectItem>();
            this.sells = new List<SelectItem>();
            this.list = new List<PurchaseLot>();
            this.Items = new List<ListViewItem>();
            this.bRealPriceColor = false;
            this.upperPercent = 0.0;
            this.lowerPercent = 0.0;
            this.costMethod = 0;
            this.percentBase = 0;
            this.components = null;
            this.InitializeComponent();

            ControlTools.SetFormFont(this);

			if (Utils.DisplayData.ToolbarImageSize == 1)
				ControlTools.SetToolStripImage(mainToolStrip);
			
			Utils.EditListViewCurrency(ref this.listView);

            // When BlockMenu returns true for a button's caption, that button is hidden and
            // disabled. The Ctrl+B and Ctrl+S shortcuts check Enabled, so they are blocked too.
            if (ControlTools.BlockMenu("حواله تازه"))
            {
                this.newBuyButton.Visible = newBuyButton.Enabled = false;
            }

            if (ControlTools.BlockMenu("افزودن حواله"))
            {
                this.addSellButton.Visible = addSellButton.Enabled = false;
            }
		}

		/// <summary>
		/// Fills the three filter combos, each starting with a plain text entry at index 0 that
		/// LoadList treats as no filter. Groups are sorted by name, buys and sells newest first.
		/// Selecting index 0 on each before calling LoadList gives the unfiltered list on first
		/// display.
		/// </summary>
		private void CurrentListForm_Load(object sender, EventArgs e)
		{
			this.groupComboBox.Items.Add("همه گروه ها");
			this.buyComboBox.Items.Add("همه خریدها");
			this.sellComboBox.Items.Add("همه فروش ها");
			Utils.OpenConnection();
			string cmdText = "select * from Groups order by Name";
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AppData.ConnectionHolder.Connection);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			while (oleDbDataReader.Read())
			{
				SelectItem item;
				item.Id = (int)oleDbDataReader["IDGroup"];
				item.Text = oleDbDataReader["Name"].ToString();
				// With ShowMobile set to 2, a non-empty mobile number is appended to the group's
				// text after a dash.
				if (Utils.DisplayData.ShowMobile == 2 && oleDbDataReader["Mobile"].ToString() != "")
				{
					item.Text += " - " + oleDbDataReader["Mobile"].ToString();
				}
				this.groups.Add(item);
				this.groupComboBox.Items.Add(item);
			}
			oleDbDataReader.Close();
			cmdText = "select * from BuyFEs order by BuyDate desc";
			oleDbCommand = new OleDbCommand(cmdText, AppData.ConnectionHolder.Connection);
			oleDbDataReader = oleDbCommand.ExecuteReader();
			while (oleDbDataReader.Read())
			{
				SelectItem item;
				item.Id = (int)oleDbDataReader["IDBuy"];
				item.Text = oleDbDataReader["BuyDate"].ToString();
				this.buys.Add(item);
				this.buyComboBox.Items.Add(item);
			}
			oleDbDataReader.Close();
			cmdText = "select * from CellEBs order by CellDate desc";
			oleDbCommand = new OleDbCommand(cmdText, AppData.ConnectionHolder.Connection);
			oleDbDataReader = oleDbCommand.ExecuteReader();
			while (oleDbDataReader.Read())
			{
				SelectItem item;
				item.Id = (int)oleDbDataReader["IDCell"];
				item.Text = oleDbDataReader["CellDate"].ToString();
				this.sells.Add(item);
				this.sellComboBox.Items.Add(item);
			}
			oleDbDataReader.Close();
			// The connection is closed before LoadList, which opens it again itself.
			AppData.ConnectionHolder.Connection.Close();
			this.groupComboBox.SelectedIndex = 0;
			this.buyComboBox.SelectedIndex = 0;
			this.sellComboBox.SelectedIndex = 0;
			this.LoadList();
		}

		/// <summary>
		/// Rebuilds the whole list from the database. Order matters: the lots and Config must be
		/// read before the main query, because the cost functions and colour rules read list,
		/// costMethod and the thresholds while the rows stream in. The ListView is hidden while
		/// rows are added. The edit and average buttons are disabled at the end because the
		/// selection is gone.
		/// </summary>
		private void LoadList()
		{
			this.listView.Visible = false;
			this.listView.Items.Clear();
			this.Items.Clear();
			Utils.OpenConnection();
			this.list.Clear();
			string cmdText = "select * from Drivers order by BuyDate";
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AppData.ConnectionHolder.Connection);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			while (oleDbDataReader.Read())
			{
				PurchaseLot lot;
				lot.GroupId = (int)oleDbDataReader["IDGroup"];
				lot.BuyId = (int)oleDbDataReader["IDBuy"];
				lot.SellId = (int)oleDbDataReader["IDCell"];
				// The cost methods treat Cost as the lot's total, since a partial take scales it
				// by Cost / Quantity.
				lot.PurchaseDate = DateTime.Parse(oleDbDataReader["BuyDate"].ToString());
				lot.Quantity = double.Parse(oleDbDataReader["NumberEBs"].ToString());
				lot.Cost = double.Parse(oleDbDataReader["EBPrice"].ToString());
				this.list.Add(lot);
			}
			oleDbDataReader.Close();
			cmdText = "select * from Config";
			oleDbCommand = new OleDbCommand(cmdText, AppData.ConnectionHolder.Connection);
			oleDbDataReader = oleDbCommand.ExecuteReader();
			// Only the first Config row is read. Its RealPriceColor field holds '$'-separated
			// settings: colour on/off, upper threshold, lower threshold, cost method, optional
			// percentBase, and an optional Unix time of the last price update.
			oleDbDataReader.Read();
			string[] settings = oleDbDataReader["RealPriceColor"].ToString().Split(new char[]
			{
				'$'
			});
			oleDbDataReader.Close();
			this.bRealPriceColor = false;
			if (settings[0] == "True")
			{
				this.bRealPriceColor = true;
			}
			this.upperPercent = double.Parse(settings[1]);
			this.lowerPercent = double.Parse(settings[2]);
			this.costMethod = int.Parse(settings[3]);
			// percentBase is reset before the optional read, so a Config without a fifth field falls back
			// to 0 rather than keeping the last value.
			this.percentBase = 0;
			if (settings.Length > 4)
			{
				this.percentBase = int.Parse(settings[4]);
			}
			if (settings.Length > 5)
			{
				long unixTimeStamp = long.Parse(settings[5]);
				DateTime dateTime = Zaman.UnixTimeToDateTime(unixTimeStamp);
				this.priceUpdateLabel.Text = "بروزآوری قیمت : " + Formatters.Formatting.DateToSolarString(dateTime);
			}
			// Each filter fragment starts with "and " and ends with a space so the fragments join
			// and follow the WHERE clause in BuildQuery directly. Index 0 adds no filter, and the
			// group filter is skipped in grouped mode. If the selected entry is not a SelectItem,
			// the cast throws and that filter stays empty.
			string groupFilter = "";
			if (this.groupComboBox.SelectedIndex > 0 && !this.groupedCheckBox.Checked)
			{
				try
				{
					SelectItem item = (SelectItem)this.groupComboBox.SelectedItem;
					groupFilter = "and c.IDGroup=" + item.Id.ToString() + " ";
				}
				catch
				{
				}
			}
			string buyFilter = "";
			if (this.buyComboBox.SelectedIndex > 0)
			{
				try
				{
					SelectItem item = (SelectItem)this.buyComboBox.SelectedItem;
					buyFilter = "and c.IDBuy=" + item.Id.ToString() + " ";
				}
				catch
				{
				}
			}
			string sellFilter = "";
			if (this.sellComboBox.SelectedIndex > 0)
			{
				try
				{
					SelectItem item = (SelectItem)this.sellComboBox.SelectedItem;
					sellFilter = "and c.IDCell=" + item.Id.ToString() + " ";
				}
				catch
				{
				}
			}
			cmdText = this.BuildQuery(groupFilter + buyFilter + sellFilter);
			oleDbCommand = new OleDbCommand(cmdText, AppData.ConnectionHolder.Connection);
			oleDbDataReader = oleDbCommand.ExecuteReader();
			double totalSell = 0.0;
			double totalCost = 0.0;
			double totalProfit = 0.0;
			double totalNumber = 0.0;
			while (oleDbDataReader.Read())
			{
				// One string per column; indices 0 to 13 match the column order set in
				// InitializeComponent.
				string[] values = new string[this.listView.Columns.Count];
				if (!this.groupedCheckBox.Checked)
				{
					values[0] = oleDbDataReader["CellDate"].ToString();
				}
				else
				{
					// Grouped rows leave the date blank since each covers several sales.
					values[0] = "";
				}
				values[1] = oleDbDataReader["Name"].ToString();
				// Ordinal 4 is the fifth SELECT column, b.Name, read by position.
				values[2] = oleDbDataReader[4].ToString();
				values[3] = Utils.ToNumberStringList(double.Parse(oleDbDataReader["CellEBNumber"].ToString()), true);
				values[4] = Utils.ToNumberStringList(double.Parse(oleDbDataReader["CellFinalCost"].ToString()), true);
				values[5] = Utils.ToNumberStringList(double.Parse(oleDbDataReader["CellEBPrice"].ToString()), true);
				// A null CellExpense, such as the grouped query's iif gives when IDBuy is not
				// above zero, turns into an empty string that double.Parse rejects, so the cell
				// shows "-".
				try
				{
					values[6] = double.Parse(oleDbDataReader["CellExpense"].ToString()).ToString("0.0#");
				}
				catch
				{
					values[6] = "-";
				}
				values[7] = Utils.ToNumberStringList(double.Parse(oleDbDataReader["BuyPrice"].ToString()), true);
				try
				{
					values[8] = double.Parse(oleDbDataReader["BuyExpense"].ToString()).ToString("0.0#");
				}
				catch
				{
					values[8] = "-";
				}
				double cost = 0.0;
				if (this.groupedCheckBox.Checked)
				{
					// In grouped mode the row stands for several sales of one group, so cost is
					// taken across all lots of the group and IDCell, whatever the buy slip.
					cost = this.CalculateGroupedCost((int)oleDbDataReader["IDGroup"], (int)oleDbDataReader["IDCell"], (double)oleDbDataReader["CellEBNumber"]);
				}
				else
				{
					// A lot matches when its group, buy slip and sell slip are the row's.
					cost = this.CalculateCost((int)oleDbDataReader["IDGroup"], (int)oleDbDataReader["IDBuy"], (int)oleDbDataReader["IDCell"], (double)oleDbDataReader["CellEBNumber"]);
				}
				// Column 9 is cost per sold unit; a cost of 1240 over 120 units shows about 10.33.
				values[9] = Utils.ToNumberStringList(cost / double.Parse(oleDbDataReader["CellEBNumber"].ToString()), true);
				values[10] = Utils.ToNumberStringList(double.Parse(oleDbDataReader["NewTotal"].ToString()), true);
				values[11] = Utils.ToNumberStringList(cost, true);
				// Profit is the sale total NewTotal minus the computed cost; for example 1500 -
				// 1240 = 260.
				double profit = double.Parse(oleDbDataReader["NewTotal"].ToString()) - cost;
				values[12] = Utils.ToNumberStringList(profit, true);
				Color backColor = Color.White;
				// Percent is computed only for a non-zero cost. For example, NewTotal 1200 and
				// cost 1000 give 20. With upperPercent 10, that passes the 15 threshold and gets
				// the darker green.
				if (cost != 0.0)
				{
					double percent = (double.Parse(oleDbDataReader["NewTotal"].ToString()) - cost) / cost * 100.0;
					values[13] = percent.ToString("0.0#");
					if (this.bRealPriceColor)
					{
						// The 1.5x checks come first so the stronger shade wins. With upperPercent
						// = 10, 15 or more is dark green and 10 to 15 is light green. With
						// lowerPercent = -10, -15 or less is dark red and -15 to -10 is light red.
						// These two red tiers only order correctly when lowerPercent is zero or
						// negative.
						if (percent >= this.upperPercent * 1.5)
						{
							backColor = Color.FromArgb(255, 100, 230, 100);
						}
						else if (percent >= this.upperPercent)
						{
							backColor = Color.FromArgb(255, 144, 255, 144);
						}
						else if (percent <= this.lowerPercent * 1.5)
						{
							backColor = Color.FromArgb(255, 255, 140, 160);
						}
						else if (percent <= this.lowerPercent)
						{
							backColor = Color.FromArgb(255, 255, 180, 190);
						}
					}
				}
				else
				{
					// A zero cost leaves the percent as "-". With colouring on, the row gets the
					// same dark green as the top tier.
					values[13] = "-";
					if (this.bRealPriceColor)
					{
						backColor = Color.FromArgb(255, 100, 230, 100);
					}
				}
				ListViewItem listViewItem = new ListViewItem(values);
				// Tag holds IDCell, which the sell and edit handlers read back as an int; Name holds
				// IDGroup, which the link handlers look the symbol up by.
				listViewItem.Tag = (int)oleDbDataReader["IDCell"];
				listViewItem.Name = oleDbDataReader["IDGroup"].ToString();
				// The item goes into both Items and the ListView, keeping the search cache in step
				// with what was loaded.
				this.Items.Add(listViewItem);
				listViewItem.BackColor = backColor;
				// The four totals cover every loaded row and are not updated by later search
				// filtering. The income total sums CellEBNumber quantities.
				totalSell += double.Parse(oleDbDataReader["NewTotal"].ToString());
				totalCost += cost;
				totalProfit += profit;
				totalNumber += double.Parse(oleDbDataReader["CellEBNumber"].ToString());
				this.listView.Items.Add(listViewItem);
			}
			oleDbDataReader.Close();
			AppData.ConnectionHolder.Connection.Close();
			this.totalSellValueLabel.Text = Utils.ToNumberStringList(totalSell, true) + " " + CurrencyLabel.Currency;
			this.totalBuyValueLabel.Text = Utils.ToNumberStringList(totalCost, true) + " " + CurrencyLabel.Currency;
			this.totalProfitValueLabel.Text = Utils.ToNumberStringList(totalProfit, true) + " " + CurrencyLabel.Currency;
			this.totalIncomeValueLabel.Text = Utils.ToNumberStringList(totalNumber, true) + " " + CurrencyLabel.Currency;
			// The profit and income labels are green above zero, red below and black at exactly
			// zero.
			if (totalProfit > 0.0)
			{
				this.totalProfitValueLabel.ForeColor = Color.Green;
			}
			else if (totalProfit < 0.0)
			{
				this.totalProfitValueLabel.ForeColor = Color.Red;
			}
			else
			{
				this.totalProfitValueLabel.ForeColor = Color.Black;
			}
			if (totalNumber > 0.0)
			{
				this.totalIncomeValueLabel.ForeColor = Color.Green;
			}
			else if (totalNumber < 0.0)
			{
				this.totalIncomeValueLabel.ForeColor = Color.Red;
			}
			else
			{
				this.totalIncomeValueLabel.ForeColor = Color.Black;
			}
			this.countLabel.Text = "تعداد حواله : " + this.listView.Items.Count.ToString();  
			this.listView.Visible = true;
			this.editButton.Enabled = (this.averageButton.Enabled = false);
                        // Columns are auto-sized after each load unless AutoSizeList is 2; the
                        // auto-size button does the same on demand.
                        if (Utils.DisplayData.AutoSizeList != 2)
                            ControlTools.ListAutoSizeColumns(this.listView);
		}

		/// <summary>
		/// Builds the final SELECT. When the currency label is Toman, money columns are divided by
		/// 10. Grouped mode sums quantities and weights prices by quantity. percentBase chooses whether
		/// CellExpense is based on EBPrice or on Cost per unit.
		/// </summary>
		private string BuildQuery(string filter)
		{
			// The plain SELECT gives one row per sell slip joined to its buy slip and group, with
			// NewTotal as NumberEBs * EBPrice.
			string text = "SELECT c.IDCell,c.IDBuy,c.IDGroup,a.Name,b.Name,a.Mobile,b.RealPrice,a.Number,b.Cost as EasyBourse,a.Date as BuyDate,a.Price as BuyPrice,c.Date as CellDate,c.NumberEBs as CellEBNumber,c.EBPrice as CellEBPrice,c.Cost as CellFinalCost,c.NumberEBs*c.EBPrice as NewTotal";
			if (this.percentBase == 0)
			{
				text += " ,Round((c.EBPrice / b.RealPrice - 1) * 100,2) as CellExpense, Round((a.Price / b.RealPrice - 1) * 100,2) as BuyExpense";
			}
			else
			{
				text += " ,Round((c.Cost / c.NumberEBs / b.RealPrice - 1) * 100,2) as CellExpense, Round((a.Price / b.RealPrice - 1) * 100,2) as BuyExpense";
			}
			// The Toman branch rebuilds the whole string rather than editing it. The percent
			// formulas are repeated here and must be changed in step with the ones above.
			if (CurrencyLabel.Currency == "تومان")
			{
				text = "SELECT c.IDCell,c.IDBuy,c.IDGroup,a.Name,b.Name,a.Mobile,b.RealPrice,a.Number,b.Cost/10 as EasyBourse,a.Date as BuyDate,a.Price/10 as BuyPrice,c.Date as CellDate,c.NumberEBs as CellEBNumber,c.EBPrice/10 as CellEBPrice,c.Cost/10 as CellFinalCost,c.NumberEBs*c.EBPrice as NewTotal";
				if (this.percentBase == 0)
				{
					text += " ,Round((c.EBPrice / b.RealPrice - 1) * 100,2) as CellExpense, Round((a.Price / b.RealPrice - 1) * 100,2) as BuyExpense";
				}
				else
				{
					text += " ,Round((c.Cost / c.NumberEBs / b.RealPrice - 1) * 100,2) as CellExpense, Round((a.Price / b.RealPrice - 1) * 100,2) as BuyExpense";
				}
			}
			// The three tables are joined in the WHERE clause; its trailing space lets the filter
			// fragments follow directly.
			string str = text + " FROM BuyFEs as a,CellEBs as c,BuyGroups as b where a.IDBuy=c.IDBuy and b.IDGroup=c.IDGroup ";
			if (this.groupedCheckBox.Checked)
			{
				// Grouped columns use sums and quantity-weighted averages. For example, sales of
				// 100 at 10 and 50 at 16 give CellEBPrice (1000 + 800) / 150 = 12. last(c.Date)
				// supplies one date per group of rows, and iif yields null when IDBuy is not above
				// zero.
				text = "SELECT c.IDCell,c.IDBuy,c.IDGroup,a.Name,b.Name,a.Mobile,b.RealPrice,sum(a.Number) as Number,b.Cost as EasyBourse,a.Date as BuyDate,sum(a.Price*a.Number)/sum(a.Number) as BuyPrice,last(c.Date) as CellDate,Sum(c.NumberEBs) as CellEBNumber,sum(c.EBPrice*c.NumberEBs)/sum(c.NumberEBs) as CellEBPrice,iif(c.IDBuy>0,Sum(c.Cost),null) as CellFinalCost,Sum(c.NumberEBs*c.EBPrice) as NewTotal";
				if (this.percentBase == 0)
				{
					text += " ,Round((iif(c.IDBuy>0,sum(c.Cost)/sum(c.NumberEBs),null) / b.RealPrice - 1) * 100,2) as CellExpense, Round((sum(a.Price*a.Number)/sum(a.Number) / b.RealPrice - 1) * 100,2) as BuyExpense";
				}
				else
				{
					text += " ,Round((iif(c.IDBuy>0,Sum(c.Cost) , null) / Sum(c.NumberEBs) / b.RealPrice - 1) * 100,2) as CellExpense, Round((sum(a.Price*a.Number)/sum(a.Number) / b.RealPrice - 1) * 100,2) as BuyExpense";
				}
				if (CurrencyLabel.Currency == "تومان")
				{
					text = "SELECT c.IDCell,c.IDBuy,c.IDGroup,a.Name,b.Name,a.Mobile,b.RealPrice,sum(a.Number) as Number,b.Cost/10 as EasyBourse,a.Date as BuyDate,sum(a.Price*a.Number)/sum(a.Number)/10 as BuyPrice,last(c.Date) as CellDate,Sum(c.NumberEBs) as CellEBNumber,sum(c.EBPrice*c.NumberEBs)/sum(c.NumberEBs)/10 as CellEBPrice,iif(c.IDBuy>0,Sum(c.Cost)/10,null) as CellFinalCost,Sum(c.NumberEBs*c.EBPrice) as NewTotal";
					if (this.percentBase == 0)
					{
						text += " ,Round((iif(c.IDBuy>0,sum(c.Cost)/sum(c.NumberEBs),null) / b.RealPrice - 1) * 100,2) as CellExpense, Round((sum(a.Price*a.Number)/sum(a.Number) / b.RealPrice - 1) * 100,2) as BuyExpense";
					}
					else
					{
						text += " ,Round((iif(c.IDBuy>0,Sum(c.Cost) , null) / Sum(c.NumberEBs) / b.RealPrice - 1) * 100,2) as CellExpense, Round((sum(a.Price*a.Number)/sum(a.Number) / b.RealPrice - 1) * 100,2) as BuyExpense";
					}
				}
				// The grouped string replaces the plain one built above, and the filter is
				// appended to whichever string remains.
				str = text + " FROM BuyFEs as a,CellEBs as c,BuyGroups as b where a.IDBuy=c.IDBuy and b.IDGroup=c.IDGroup ";
			}
			if (this.groupedCheckBox.Checked)
			{
				// The grouped list sums the sales of each buy slip into one row; the plain list
				// only orders its rows by group.
				str = str + filter +" GROUP BY c.IDGroup,c.IDBuy,a.Name,b.Name,a.Mobile,b.RealPrice,a.Number,b.Cost,a.Date,a.Price";
			}
			else
			{
				str = str + filter + " ORDER BY c.IDGroup";
			}
			return str;
		}

		/// <summary>
		/// Cost of selling quantity units from the lots matching all three ids. costMethod 0 is
		/// first-in, 1 is average, 2 is last-in. Any other value returns 0. With no matching lot,
		/// every method returns 0.
		/// </summary>
		private double CalculateCost(int groupId, int buyId, int sellId, double quantity)
		{
			// num accumulates cost and num2 the quantity taken so far.
			double num = 0.0;
			double num2 = 0.0;
			switch (this.costMethod)
			{
				// First-in takes lots in list order, which is BuyDate order. A whole lot is taken
				// while it fits, and the lot that would overflow adds only its per-unit cost times
				// the remainder. Lots of 100 units costing 1000 and 50 costing 600, selling 120:
				// the first fits (100, 1000) and the second adds 600 / 50 * 20 = 240, giving 1240.
				// If the matching lots hold fewer units than quantity, the result is the cost of
				// all of them.
				case 0:
					foreach (PurchaseLot current in this.list)
					{
						if (current.GroupId == groupId && current.BuyId == buyId && current.SellId == sellId)
						{
							if (num2 + current.Quantity <= quantity)
							{
								num2 += current.Quantity;
								num += current.Cost;
							}
							else
							{
								num += current.Cost / current.Quantity * (quantity - num2);
								break;
							}
							// Stops once the quantity is exactly filled, so later lots are not
							// touched.
							if (num2 >= quantity)
							{
								break;
							}
						}
					}
					break;
				// Average divides total cost by total units of all matching lots, then multiplies
				// by quantity. With the lots above, 1600 / 150 is about 10.67 per unit, so 120
				// units cost about 1280. The zero check keeps an empty match at 0 instead of
				// dividing by zero.
				case 1:
					foreach (PurchaseLot current in this.list)
					{
						if (current.GroupId == groupId && current.BuyId == buyId && current.SellId == sellId)
						{
							num2 += current.Quantity;
							num += current.Cost;
						}
					}
					double average = num2 != 0.0 ? num / num2 : 0.0;
					num = average * quantity;
					break;
				// Last-in uses the same taking rule, walking from the end of the list so the
				// latest BuyDate lots go first. With the same lots and 120 units, 50 units cost
				// 600, then 70 units of the first lot cost 700, giving 1300.
				case 2:
					for (int i = this.list.Count - 1; i >= 0; i--)
					{
						PurchaseLot lot = this.list[i];
						if (lot.GroupId == groupId && lot.BuyId == buyId && lot.SellId == sellId)
						{
							if (num2 + lot.Quantity <= quantity)
							{
								num2 += lot.Quantity;
								num += lot.Cost;
							}
							else
							{
								num += lot.Cost / lot.Quantity * (quantity - num2);
								break;
							}
							if (num2 >= quantity)
							{
								break;
							}
						}
					}
					break;
			}
			return num;
		}

		/// <summary>
		/// Same as CalculateCost, but lots match on GroupId and SellId only, so all buy slips
		/// of the group are pooled.
		/// </summary>
		private double CalculateGroupedCost(int groupId, int sellId, double quantity)
		{
			// Follows the same three branches and worked figures as CalculateCost, and only the
			// match test differs. A change to the taking rules in one method has to be repeated in
			// the other.
			double num = 0.0;
			double num2 = 0.0;
			switch (this.costMethod)
			{
				// Because BuyId is not compared, lots from different buy slips of the group that
				// share this SellId are consumed together in list order.
				case 0:
					foreach (PurchaseLot current in this.list)
					{
						if (current.GroupId == groupId && current.SellId == sellId)
						{
							if (num2 + current.Quantity <= quantity)
							{
								num2 += current.Quantity;
								num += current.Cost;
							}
							else
							{
								num += current.Cost / current.Quantity * (quantity - num2);
								break;
							}
							if (num2 >= quantity)
							{
								break;
							}
						}
					}
					break;
				case 1:
					foreach (PurchaseLot current in this.list)
					{
						if (current.GroupId == groupId && current.SellId == sellId)
						{
							num2 += current.Quantity;
							num += current.Cost;
						}
					}
					double average = num2 != 0.0 ? num / num2 : 0.0;
					num = average * quantity;
					break;
				case 2:
					for (int i = this.list.Count - 1; i >= 0; i--)
					{
						PurchaseLot lot = this.list[i];
						if (lot.GroupId == groupId && lot.SellId == sellId)
						{
							if (num2 + lot.Quantity <= quantity)
							{
								num2 += lot.Quantity;
								num += lot.Cost;
							}
							else
							{
								num += lot.Cost / lot.Quantity * (quantity - num2);
								break;
							}
							if (num2 >= quantity)
							{
								break;
							}
						}
					}
					break;
			}
			return num;
		}

		/// <summary>
		/// The first click creates the comparer for the clicked column. Later clicks pass the
		/// column to UpdateComparer on that same comparer, then the list is re-sorted.
		/// </summary>
		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (this.listView.ListViewItemSorter == null)
			{
				this.listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
			}
			else
			{
				((ListViewItemComparer)this.listView.ListViewItemSorter).UpdateComparer(e.Column);
			}
			this.listView.Sort();
		}

		private void refreshButton_Click(object sender, EventArgs e)
		{
			this.LoadList();
		}

		/// <summary>
		/// Opens the buy dialog with 0 and an empty string, and reloads only when it returns OK.
		/// </summary>
		private void newBuyButton_Click(object sender, EventArgs e)
		{
			BuyEBAddForm buyEBAddForm = new BuyEBAddForm(0, "");
			if (buyEBAddForm.ShowDialog() == DialogResult.OK)
			{
				this.LoadList();
			}
		}

		/// <summary>
		/// KeyPreview is set on the form, so these shortcuts reach it whichever control has focus.
		/// F5 reloads, and the Ctrl combinations call the toolbar handlers, with Ctrl+B and Ctrl+S
		/// only when their buttons are enabled. Ctrl+P and Ctrl+A are checked separately and need a
		/// selected row, because their handlers read SelectedItems[0].
		/// </summary>
		private void CurrentListForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				this.LoadList();
			}
			else if (e.Control && e.KeyCode == Keys.B && this.newBuyButton.Enabled)
			{
				this.newBuyButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.S && this.addSellButton.Enabled)
			{
				this.addSellButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.L)
			{
				this.updatePricesButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.T)
			{
				this.marketSiteButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.C)
			{
				this.chartButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.M)
			{
				this.calcSettingButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.D)
			{
				this.calendarButton_Click(sender, e);
			}
			if (this.listView.SelectedItems.Count > 0)
			{
				if (e.Control && e.KeyCode == Keys.P)
				{
					this.editButton_Click(sender, e);
				}
				else if (e.Control && e.KeyCode == Keys.A)
				{
					this.averageButton_Click(sender, e);
				}
			}
		}

		/// <summary>
		/// With a row selected, its IDCell from Tag, date, group text and sold quantity go to the
		/// sell dialog; without one, zero and empty values are passed. The quantity is parsed back
		/// from the formatted cell text.
		/// </summary>
		private void addSellButton_Click(object sender, EventArgs e)
		{
			int sellId = 0;
			string date = "";
			string title = "";
			double quantity = 0.0;
			if (this.listView.SelectedItems.Count > 0)
			{
				sellId = (int)this.listView.SelectedItems[0].Tag;
				date = this.listView.SelectedItems[0].SubItems[0].Text;
				title = this.listView.SelectedItems[0].SubItems[1].Text;
				quantity = double.Parse(this.listView.SelectedItems[0].SubItems[3].Text);
			}
			SellEBAddForm sellEBAddForm = new SellEBAddForm(0, title, date, sellId, quantity, "");
			if (sellEBAddForm.ShowDialog() == DialogResult.OK)
			{
				this.LoadList();
			}
		}

		/// <summary>
		/// The edit and average buttons follow whether any row is selected.
		/// </summary>
		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.listView.SelectedItems.Count > 0)
			{
				this.averageButton.Enabled = (this.editButton.Enabled = true);
			}
			else
			{
				this.averageButton.Enabled = (this.editButton.Enabled = false);
			}
		}

		/// <summary>
		/// Also wired to the ListView's DoubleClick. Reads IDCell from the Tag, then takes symbol,
		/// final cost, sell price and buy price from displayed cells 2, 4, 5 and 7, parsing the
		/// formatted text back into numbers.
		/// </summary>
		private void editButton_Click(object sender, EventArgs e)
		{
			int sellId = (int)this.listView.SelectedItems[0].Tag;
			string symbol = this.listView.SelectedItems[0].SubItems[2].Text;
			double finalCost = double.Parse(this.listView.SelectedItems[0].SubItems[4].Text);
			double sellPrice = double.Parse(this.listView.SelectedItems[0].SubItems[5].Text);
			double buyPrice = double.Parse(this.listView.SelectedItems[0].SubItems[7].Text);
			ProductEditForm productEditForm = new ProductEditForm(sellId, symbol, buyPrice, sellPrice, finalCost);
			if (productEditForm.ShowDialog() == DialogResult.OK)
			{
				this.LoadList();
			}
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			// The help dialog gets costMethod and percentBase as loaded by the last LoadList.
			CalcCurrentHelpForm calcCurrentHelpForm = new CalcCurrentHelpForm(this.costMethod, this.percentBase);
			calcCurrentHelpForm.ShowDialog();
		}

		/// <summary>
		/// Shows the price updating dialog, waits one second on the UI thread, then reloads
		/// whatever the dialog returned.
		/// </summary>
		private void updatePricesButton_Click(object sender, EventArgs e)
		{
			PriceUpdatingForm priceUpdatingForm = new PriceUpdatingForm();
			priceUpdatingForm.ShowDialog();
			Thread.Sleep(1000);
			this.LoadList();
		}

		/// <summary>
		/// Without a selection, the site root is opened. With one, the row's Name (its IDGroup)
		/// selects the BuyGroups row whose LinkPrice is appended to that root. Process.Start hands
		/// the address to the system's default handler.
		/// </summary>
		private void marketSiteButton_Click(object sender, EventArgs e)
		{
			string fileName = "http://www.bourse.com";
			if (this.listView.SelectedItems.Count > 0)
			{
				int groupId = int.Parse(this.listView.SelectedItems[0].Name);
				string link = "";
				Utils.OpenConnection();
				// The row's Name holds its IDGroup, used here for the BuyGroups lookup. If no
				// row is found, the link suffix stays empty.
				string cmdText = "SELECT * FROM BuyGroups Where IDGroup=" + groupId.ToString();
				OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AppData.ConnectionHolder.Connection);
				OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
				if (oleDbDataReader.HasRows)
				{
					oleDbDataReader.Read();
					link = oleDbDataReader["LinkPrice"].ToString();
				}
				oleDbDataReader.Close();
				AppData.ConnectionHolder.Connection.Close();
				fileName = "http://www.bourse.com" + link;
			}
			Process.Start(fileName);
		}

		/// <summary>
		/// Appends the selected row's symbol cell as the query value; no database lookup is needed.
		/// </summary>
		private void chartButton_Click(object sender, EventArgs e)
		{
			string fileName = "http://www.bourse.com";
			if (this.listView.SelectedItems.Count > 0)
			{
				fileName = "http://www.bourse.com/Detail.asp?symbol=" + this.listView.SelectedItems[0].SubItems[2].Text;
			}
			Process.Start(fileName);
		}

		/// <summary>
		/// Reloading after OK re-reads Config, so a new cost method, thresholds or percent base
		/// take effect.
		/// </summary>
		private void calcSettingButton_Click(object sender, EventArgs e)
		{
			CalcSettingForm calcSettingForm = new CalcSettingForm();
			if (calcSettingForm.ShowDialog() == DialogResult.OK)
			{
				this.LoadList();
			}
		}

		/// <summary>
		/// Passes the selected row's symbol, quantity, sell price, total cost and percent cells to
		/// the dialog as display text, unparsed.
		/// </summary>
		private void averageButton_Click(object sender, EventArgs e)
		{
			string symbol = this.listView.SelectedItems[0].SubItems[2].Text;
			string quantity = this.listView.SelectedItems[0].SubItems[3].Text;
			string sellPrice = this.listView.SelectedItems[0].SubItems[5].Text;
			string totalCost = this.listView.SelectedItems[0].SubItems[11].Text;
			string profitPercent = this.listView.SelectedItems[0].SubItems[13].Text;
			AverageForm averageForm = new AverageForm(symbol, quantity, totalCost, sellPrice, profitPercent);
			averageForm.ShowDialog();
		}

		private void searchTextBox_TextChanged(object sender, EventArgs e)
		{
			this.FilterList();
		}

		/// <summary>
		/// Only enables or disables the group filter controls. The grouped layout takes effect at
		/// the next LoadList, which also ignores the group combo while grouped.
		/// </summary>
		private void groupedCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.groupedCheckBox.Checked)
			{
				this.groupComboBox.Enabled = (groupLabel.Enabled = false);
			}
			else
			{
				this.groupComboBox.Enabled = (groupLabel.Enabled = true);
			}
		}

		/// <summary>
		/// Does the same BuyGroups lookup as marketSiteButton_Click, but appends LinkPrice to a
		/// different base address.
		/// </summary>
		private void calendarButton_Click(object sender, EventArgs e)
		{
			string fileName = "http://www.bourse.com";
			if (this.listView.SelectedItems.Count > 0)
			{
				int groupId = int.Parse(this.listView.SelectedItems[0].Name);
				string link = "";
				Utils.OpenConnection();
				string cmdText = "SELECT * FROM BuyGroups Where IDGroup=" + groupId.ToString();
				OleDbCommand oleDbCommand = new OleDbCommand(cmdText, AppData.ConnectionHolder.Connection);
				OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
				if (oleDbDataReader.HasRows)
				{
					oleDbDataReader.Read();
					link = oleDbDataReader["LinkPrice"].ToString();
				}
				oleDbDataReader.Close();
				AppData.ConnectionHolder.Connection.Close();
				fileName = "http://static.bourse.com/Ramz/" + link;
			}
			Process.Start(fileName);
		}

		/// <summary>
		/// Hides or shows the main toolbar and swaps the toggle icon to match.
		/// </summary>
		private void toggleToolbarButton_Click(object sender, EventArgs e)
		{
			if (this.mainToolStrip.Visible)
			{
				this.mainToolStrip.Visible = false;
				this.toggleToolbarButton.Image = Resources.ExpandImage();
			}
			else
			{
				this.mainToolStrip.Visible = true;
				this.toggleToolbarButton.Image = Resources.CollapseImage();
			}
		}

		/// <summary>
		/// Filters from the Items cache, not the database. The search text and each cell both pass
		/// through PersianToArabicString so they are compared in the same form, and a row is added
		/// once, on its first matching cell. An empty search restores all cached rows. Only the
		/// count label is refreshed, not the totals.
		/// </summary>
		private void FilterList()
		{
			this.listView.Items.Clear();
			string text = Formatters.Formatting.PersianToArabicString(this.searchTextBox.Text);
			if (string.IsNullOrEmpty(text))
			{
				this.listView.Items.AddRange(this.Items.ToArray());
			}
			else
			{
				foreach (ListViewItem listViewItem in this.Items)
				{
					for (int i = 0; i < listViewItem.SubItems.Count; i++)
					{
						if (Formatters.Formatting.PersianToArabicString(listViewItem.SubItems[i].Text).Contains(text))
						{
							this.listView.Items.Add(listViewItem);
							break;
						}
					}
				}
			}
			this.countLabel.Text = "تعداد حواله : " + this.listView.Items.Count.ToString();
		}

		/// <summary>
		/// Sizes the columns on demand, the same call LoadList makes unless AutoSizeList is 2.
		/// </summary>
		private void autoSizeButton_Click(object sender, EventArgs e)
		{
			ControlTools.ListAutoSizeColumns(this.listView);
		}

		/// <summary>
		/// Disposes the designer container when there is one, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires every event handler. LoadList fills values 0
		/// to 13 in the order of the fourteen columns added here. KeyPreview is set so
		/// CurrentListForm_KeyDown sees keys first.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CurrentListForm));
			this.listView = new ListView();
			this.dateColumn = new ColumnHeader();
			this.groupColumn = new ColumnHeader();
			this.symbolColumn = new ColumnHeader();
			this.sellFeeColumn = new ColumnHeader();
			this.priceColumn = new ColumnHeader();
			this.sellCountColumn = new ColumnHeader();
			this.sellPercentColumn = new ColumnHeader();
			this.sellPriceColumn = new ColumnHeader();
			this.pricePercentColumn = new ColumnHeader();
			this.totalSellColumn = new ColumnHeader();
			this.buyDateColumn = new ColumnHeader();
			this.buyPriceColumn = new ColumnHeader();
			this.buyFeeColumn = new ColumnHeader();
			this.buyPercentColumn = new ColumnHeader();
			this.statusStrip = new StatusStrip();
			this.totalSellLabel = new ToolStripStatusLabel();
			this.totalSellValueLabel = new ToolStripStatusLabel();
			this.separator1 = new ToolStripSeparator();
			this.totalBuyLabel = new ToolStripStatusLabel();
			this.totalBuyValueLabel = new ToolStripStatusLabel();
			this.separator2 = new ToolStripSeparator();
			this.totalProfitLabel = new ToolStripStatusLabel();
			this.totalProfitValueLabel = new ToolStripStatusLabel();
			this.separator3 = new ToolStripSeparator();
			this.totalIncomeLabel = new ToolStripStatusLabel();
			this.totalIncomeValueLabel = new ToolStripStatusLabel();
			this.countLabel = new ToolStripStatusLabel();
			this.filterToolStrip = new ToolStrip();
			this.searchLabel = new ToolStripLabel();
			this.searchTextBox = new ToolStripTextBox();
			this.groupLabel = new ToolStripLabel();
			this.groupComboBox = new EasyCompletionToolStripComboBox();
			this.buyLabel = new ToolStripLabel();
			this.buyComboBox = new EasyCompletionToolStripComboBox();
			this.sellLabel = new ToolStripLabel();
			this.sellComboBox = new EasyCompletionToolStripComboBox();
			this.refreshButton = new ToolStripButton();
			this.helpButton = new ToolStripButton();
			this.groupedCheckBox = new ToolStripCheckBox();
			this.toggleToolbarButton = new ToolStripButton();
			this.autoSizeButton = new ToolStripButton();
			this.mainToolStrip = new ToolStrip();
			this.newBuyButton = new ToolStripButton();
			this.addSellButton = new ToolStripButton();
			this.editButton = new ToolStripButton();
			this.updatePricesButton = new ToolStripButton();
			this.calcSettingButton = new ToolStripButton();
			this.averageButton = new ToolStripButton();
			this.separator4 = new ToolStripSeparator();
			this.marketSiteButton = new ToolStripButton();
			this.chartButton = new ToolStripButton();
			this.calendarButton = new ToolStripButton();
			this.priceUpdateLabel = new ToolStripLabel();
			this.statusStrip.SuspendLayout();
			this.filterToolStrip.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			base.SuspendLayout();
			this.listView.Columns.AddRange(new ColumnHeader[]
			{
				this.dateColumn,
				this.groupColumn,
				this.symbolColumn,
				this.sellFeeColumn,
				this.priceColumn,
				this.sellCountColumn,
				this.sellPercentColumn,
				this.sellPriceColumn,
				this.pricePercentColumn,
				this.totalSellColumn,
				this.buyDateColumn,
				this.buyPriceColumn,
				this.buyFeeColumn,
				this.buyPercentColumn
			});
			this.listView.Dock = DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HideSelection = false;
			this.listView.Location = new Point(0, 94);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.RightToLeftLayout = true;
			this.listView.Size = new Size(1226, 266);
			this.listView.TabIndex = 7;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = View.Details;
			this.listView.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
			this.listView.SelectedIndexChanged += new EventHandler(this.listView_SelectedIndexChanged);
			this.listView.DoubleClick += new EventHandler(this.editButton_Click);
			this.dateColumn.Text = "تاریخ";
			this.dateColumn.Width = 120;
			this.groupColumn.Text = "گروه خریدار";
			this.groupColumn.Width = 120;
			this.symbolColumn.Text = "نماد";
			this.sellFeeColumn.Text = "اجرت کارگزارفروش";
			this.priceColumn.Text = "قیمت درخت";
			this.priceColumn.Width = 100;
			this.sellCountColumn.Text = "تعداد اوراق فروش";
			this.sellCountColumn.Width = 110;
			this.sellPercentColumn.Text = "%";
			this.sellPercentColumn.Width = 40;
			this.sellPriceColumn.Text = "قیمت فروش";
			this.sellPriceColumn.Width = 110;
			this.pricePercentColumn.Text = "%";
			this.pricePercentColumn.Width = 40;
			this.totalSellColumn.Text = "جمع کل فروش (تومان)";
			this.totalSellColumn.Width = 125;
			this.buyDateColumn.Text = "تاریخ خرید";
			this.buyDateColumn.Width = 120;
			this.buyPriceColumn.Text = "قیمت خرید";
			this.buyPriceColumn.Width = 120;
			this.buyFeeColumn.Text = "اجرت کارگزاری خرید";
			this.buyFeeColumn.Width = 120;
			this.buyPercentColumn.Text = "%";
			this.buyPercentColumn.Width = 50;
			this.statusStrip.BackColor = SystemColors.Control;
			this.statusStrip.Font = new Font("B Lotus", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.statusStrip.Items.AddRange(new ToolStripItem[]
			{
				this.totalSellLabel,
				this.totalSellValueLabel,
				this.separator1,
				this.totalBuyLabel,
				this.totalBuyValueLabel,
				this.separator2,
				this.totalProfitLabel,
				this.totalProfitValueLabel,
				this.separator3,
				this.totalIncomeLabel,
				this.totalIncomeValueLabel,
				this.countLabel
			});
			this.statusStrip.Location = new Point(0, 360);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new Size(1226, 23);
			this.statusStrip.TabIndex = 5;
			this.statusStrip.Text = "statusStrip";
			this.totalSellLabel.Name = "totalSellLabel";
			this.totalSellLabel.Size = new Size(97, 18);
			this.totalSellLabel.Text = "جـمع کل فروش :";
			this.totalSellValueLabel.Name = "totalSellValueLabel";
			this.totalSellValueLabel.Size = new Size(0, 18);
			this.separator1.Name = "separator1";
			this.separator1.Size = new Size(6, 23);
			this.totalBuyLabel.Name = "totalBuyLabel";
			this.totalBuyLabel.Size = new Size(85, 18);
			this.totalBuyLabel.Text = "جمع کل خرید :";
			this.totalBuyValueLabel.Name = "totalBuyValueLabel";
			this.totalBuyValueLabel.Size = new Size(0, 18);
			this.separator2.Name = "separator2";
			this.separator2.Size = new Size(6, 23);
			this.totalProfitLabel.Name = "totalProfitLabel";
			this.totalProfitLabel.Size = new Size(92, 18);
			this.totalProfitLabel.Text = "سود / زیان کل :";
			this.totalProfitValueLabel.Name = "totalProfitValueLabel";
			this.totalProfitValueLabel.Size = new Size(0, 18);
			this.separator3.Name = "separator3";
			this.separator3.Size = new Size(6, 23);
			this.totalIncomeLabel.Name = "totalIncomeLabel";
			this.totalIncomeLabel.Size = new Size(93, 18);
			this.totalIncomeLabel.Text = "عواید کل : ";
			this.totalIncomeValueLabel.Name = "totalIncomeValueLabel";
			this.totalIncomeValueLabel.Size = new Size(0, 18);
			this.countLabel.Name = "countLabel";
			this.countLabel.Size = new Size(826, 18);
			this.countLabel.Spring = true;
			this.countLabel.Text = "تعداد حواله : ";
			this.countLabel.TextAlign = ContentAlignment.MiddleRight;
			this.filterToolStrip.Font = new Font("B Lotus", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.filterToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.searchLabel,
				this.searchTextBox,
				this.groupLabel,
				this.groupComboBox,
				this.buyLabel,
				this.buyComboBox,
				this.sellLabel,
				this.sellComboBox,
				this.refreshButton,
				this.helpButton,
				this.groupedCheckBox,
				this.toggleToolbarButton,
				this.autoSizeButton
			});
			this.filterToolStrip.Location = new Point(0, 69);
			this.filterToolStrip.Name = "filterToolStrip";
			this.filterToolStrip.Size = new Size(1226, 25);
			this.filterToolStrip.TabIndex = 8;
			this.filterToolStrip.Text = "filterToolStrip";
			this.searchLabel.Font = new Font("B Lotus", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.searchLabel.Name = "searchLabel";
			this.searchLabel.Size = new Size(49, 22);
			this.searchLabel.Text = "جستجو :";
			this.searchTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.searchTextBox.Font = new Font("B Lotus", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.Size = new Size(100, 25);
			this.searchTextBox.TextChanged += new EventHandler(this.searchTextBox_TextChanged);
			this.groupLabel.Name = "groupLabel";
			this.groupLabel.Size = new Size(53, 22);
			this.groupLabel.Text = "گروه خرید :";
			this.groupComboBox.FlatStyle = FlatStyle.Standard;
			this.groupComboBox.Font = new Font("B Lotus", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupComboBox.HighlightMatches = false;
			this.groupComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
			this.groupComboBox.Name = "groupComboBox";
			this.groupComboBox.Size = new Size(140, 25);
			this.buyLabel.Name = "buyLabel";
			this.buyLabel.Size = new Size(45, 22);
			this.buyLabel.Text = "خرید : ";
			this.buyComboBox.FlatStyle = FlatStyle.Standard;
			this.buyComboBox.Font = new Font("B Lotus", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buyComboBox.HighlightMatches = false;
			this.buyComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
			this.buyComboBox.Name = "buyComboBox";
			this.buyComboBox.Size = new Size(140, 25);
			this.sellLabel.Name = "sellLabel";
			this.sellLabel.Size = new Size(31, 22);
			this.sellLabel.Text = "فروش :";
			this.sellComboBox.DropDownHeight = 300;
			this.sellComboBox.FlatStyle = FlatStyle.Standard;
			this.sellComboBox.Font = new Font("B Lotus", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.sellComboBox.HighlightMatches = false;
			this.sellComboBox.IntegralHeight = false;
			this.sellComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
			this.sellComboBox.Name = "sellComboBox";
			this.sellComboBox.Size = new Size(140, 25);
			this.refreshButton.Image = Resources.RefreshImage();
			this.refreshButton.ImageTransparentColor = Color.Magenta;
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new Size(91, 22);
			this.refreshButton.Text = "بروزآوری";
			this.refreshButton.ToolTipText = "نمایش مجدد اطلاعات";
			this.refreshButton.Click += new EventHandler(this.refreshButton_Click);
			this.helpButton.Image = Resources.HelpImage();
			this.helpButton.ImageTransparentColor = Color.Magenta;
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new Size(119, 22);
			this.helpButton.Text = "راهنمای محاسبه";
			this.helpButton.Click += new EventHandler(this.helpButton_Click);
			this.groupedCheckBox.BackColor = Color.Transparent;
			this.groupedCheckBox.Checked = false;
			this.groupedCheckBox.CheckState = CheckState.Unchecked;
			this.groupedCheckBox.Font = new Font("B Lotus", 9f);
			this.groupedCheckBox.Name = "groupedCheckBox";
			this.groupedCheckBox.Size = new Size(114, 22);
			this.groupedCheckBox.Text = "لیست جمع شده";
			this.groupedCheckBox.CheckedChanged += new EventHandler(this.groupedCheckBox_CheckedChanged);
			this.toggleToolbarButton.Alignment = ToolStripItemAlignment.Right;
			this.toggleToolbarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toggleToolbarButton.Image = Resources.CollapseImage();
			this.toggleToolbarButton.ImageScaling = ToolStripItemImageScaling.None;
			this.toggleToolbarButton.ImageTransparentColor = Color.Magenta;
			this.toggleToolbarButton.Name = "toggleToolbarButton";
			this.toggleToolbarButton.Size = new Size(23, 22);
			this.toggleToolbarButton.Click += new EventHandler(this.toggleToolbarButton_Click);
			this.autoSizeButton.Alignment = ToolStripItemAlignment.Right;
			this.autoSizeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.autoSizeButton.Image = Resources.AutoSizeImage();
			this.autoSizeButton.ImageScaling = ToolStripItemImageScaling.None;
			this.autoSizeButton.ImageTransparentColor = Color.Magenta;
			this.autoSizeButton.Name = "autoSizeButton";
			this.autoSizeButton.Size = new Size(23, 22);
			this.autoSizeButton.Text = "تنظیم عرض سطوح جدول";
			this.autoSizeButton.Click += new EventHandler(this.autoSizeButton_Click);
			this.mainToolStrip.Font = new Font("B Lotus", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.mainToolStrip.ImageScalingSize = new Size(48, 48);
			this.mainToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.newBuyButton,
				this.addSellButton,
				this.editButton,
				this.updatePricesButton,
				this.calcSettingButton,
				this.averageButton,
				this.separator4,
				this.marketSiteButton,
				this.chartButton,
				this.calendarButton,
				this.priceUpdateLabel
			});
			this.mainToolStrip.Location = new Point(0, 0);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Size = new Size(1226, 69);
			this.mainToolStrip.TabIndex = 6;
			this.mainToolStrip.Text = "mainToolStrip";
			this.newBuyButton.Image = Resources.NewImage();
			this.newBuyButton.ImageScaling = ToolStripItemImageScaling.None;
			this.newBuyButton.ImageTransparentColor = Color.Magenta;
			this.newBuyButton.Name = "newBuyButton";
			this.newBuyButton.Size = new Size(68, 66);
			this.newBuyButton.Text = "حواله تازه";
			this.newBuyButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.newBuyButton.ToolTipText = "حواله خرید جدید";
			this.newBuyButton.Click += new EventHandler(this.newBuyButton_Click);
			this.addSellButton.Image = Resources.AddImage();
			this.addSellButton.ImageScaling = ToolStripItemImageScaling.None;
			this.addSellButton.ImageTransparentColor = Color.Magenta;
			this.addSellButton.Name = "addSellButton";
			this.addSellButton.Size = new Size(75, 66);
			this.addSellButton.Text = "افزودن حواله";
			this.addSellButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.addSellButton.ToolTipText = "افزودن حواله فروش";
			this.addSellButton.Click += new EventHandler(this.addSellButton_Click);
			this.editButton.Enabled = false;
			this.editButton.Image = Resources.EditImage();
			this.editButton.ImageScaling = ToolStripItemImageScaling.None;
			this.editButton.ImageTransparentColor = Color.Magenta;
			this.editButton.Name = "editButton";
			this.editButton.Size = new Size(60, 66);
			this.editButton.Text = "ویرایش";
			this.editButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.editButton.ToolTipText = "ویرایش حواله خرید";
			this.editButton.Click += new EventHandler(this.editButton_Click);
			this.updatePricesButton.Image = Resources.NewImage();
			this.updatePricesButton.ImageScaling = ToolStripItemImageScaling.None;
			this.updatePricesButton.ImageTransparentColor = Color.Magenta;
			this.updatePricesButton.Name = "updatePricesButton";
			this.updatePricesButton.Size = new Size(99, 66);
			this.updatePricesButton.Text = "بروزرسانی";
			this.updatePricesButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.updatePricesButton.ToolTipText = "بروزرسانی سریع قیمت نمادها";
			this.updatePricesButton.Click += new EventHandler(this.updatePricesButton_Click);
			this.calcSettingButton.Image = Resources.CalculatorImage();
			this.calcSettingButton.ImageScaling = ToolStripItemImageScaling.None;
			this.calcSettingButton.ImageTransparentColor = Color.Magenta;
			this.calcSettingButton.Name = "calcSettingButton";
			this.calcSettingButton.Size = new Size(96, 66);
			this.calcSettingButton.Text = "محاسبات";
			this.calcSettingButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.calcSettingButton.ToolTipText = "تصمیم شما درباره محاسبات";
			this.calcSettingButton.Click += new EventHandler(this.calcSettingButton_Click);
			this.averageButton.Enabled = false;
			this.averageButton.Image = Resources.CalculatorImage();
			this.averageButton.ImageScaling = ToolStripItemImageScaling.None;
			this.averageButton.ImageTransparentColor = Color.Magenta;
			this.averageButton.Name = "averageButton";
			this.averageButton.Size = new Size(76, 66);
			this.averageButton.Text = "میانگین";
			this.averageButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.averageButton.ToolTipText = "میانگین قیمت و سود یک حواله";
			this.averageButton.Click += new EventHandler(this.averageButton_Click);
			this.separator4.Name = "separator4";
			this.separator4.Size = new Size(6, 69);
			this.marketSiteButton.Image = Resources.MarketImage();
			this.marketSiteButton.ImageScaling = ToolStripItemImageScaling.None;
			this.marketSiteButton.ImageTransparentColor = Color.Magenta;
			this.marketSiteButton.Name = "marketSiteButton";
			this.marketSiteButton.Size = new Size(72, 66);
			this.marketSiteButton.Text = "بازار تابان";
			this.marketSiteButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.marketSiteButton.ToolTipText = "بازدید از سایت بورس تهران";
			this.marketSiteButton.Click += new EventHandler(this.marketSiteButton_Click);
			this.chartButton.Image = Resources.ChartImage();
			this.chartButton.ImageScaling = ToolStripItemImageScaling.None;
			this.chartButton.ImageTransparentColor = Color.Magenta;
			this.chartButton.Name = "chartButton";
			this.chartButton.Size = new Size(69, 66);
			this.chartButton.Text = "تابلوبرگ";
			this.chartButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.chartButton.ToolTipText = "بازدید نمودارهای تابلوبرگ نماد";
			this.chartButton.Click += new EventHandler(this.chartButton_Click);
			this.calendarButton.Image = Resources.CalendarImage();
			this.calendarButton.ImageScaling = ToolStripItemImageScaling.None;
			this.calendarButton.ImageTransparentColor = Color.Magenta;
			this.calendarButton.Name = "calendarButton";
			this.calendarButton.Size = new Size(68, 66);
			this.calendarButton.Text = "تقویم بورس";
			this.calendarButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.calendarButton.ToolTipText = "تقویم نوسان قیمت نماد";
			this.calendarButton.Click += new EventHandler(this.calendarButton_Click);
			this.priceUpdateLabel.Alignment = ToolStripItemAlignment.Right;
			this.priceUpdateLabel.Name = "priceUpdateLabel";
			this.priceUpdateLabel.Size = new Size(0, 66);
			this.priceUpdateLabel.TextAlign = ContentAlignment.TopLeft;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1226, 383);
			base.Controls.Add(this.listView);
			base.Controls.Add(this.statusStrip);
			base.Controls.Add(this.filterToolStrip);
			base.Controls.Add(this.mainToolStrip);
			base.Icon = ((Icon)componentResourceManager.GetObject("$this.Icon"));
			base.KeyPreview = true;
			base.Name = "CurrentListForm";
			this.Text = "فهرست لحظه ای";
			base.Load += new EventHandler(this.CurrentListForm_Load);
			base.KeyDown += new KeyEventHandler(this.CurrentListForm_KeyDown);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.filterToolStrip.ResumeLayout(false);
			this.filterToolStrip.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// A combo entry made of a database Id and display text; ToString returns Text, which the
		/// combos display.
		/// </summary>
		private struct SelectItem
		{
			public int Id;
			public string Text;

			public override string ToString()
			{
				return this.Text;
			}
		}

		/// <summary>
		/// One Drivers row as used by the cost methods. PurchaseDate is read, but the methods
		/// compare only the ids and use Quantity and Cost.
		/// </summary>
		private struct PurchaseLot
		{
			public int GroupId;
			public int BuyId;
			public int SellId;
			public DateTime PurchaseDate;
			public double Quantity;
			public double Cost;
		}
	}
}
