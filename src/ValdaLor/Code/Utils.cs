using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using AppData;
using mjH52CCyco8CBNqlGi;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    public static class Utils
    {
        public static DisplayData DisplayData = new DisplayData();

        public static void InitSoftwareFonts()
        {
            DisplayData.SoftwareFont = new Font("Tahoma", 8.25F);
        }

        public static void OpenConnection()
        {
            if (ConnectionHolder.Connection.State != ConnectionState.Open)
                ConnectionHolder.Connection.Open();
        }

        // Whether the exchange's price site answers: a connection to its host is opened.
        public static bool IsConnectedtoInternet()
        {
            Uri site = new Uri(AppSettings.PriceSite);
            try
            {
                using (TcpClient client = new TcpClient())
                    return client.ConnectAsync(site.Host, site.Port).Wait(5000);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // The values that every form reads, set once the user has signed in.
        public static void InitValues()
        {
            AppState.AppContext.CurrentSoftware = Constants.Softwares.Bourse;
            AppState.AppContext.LoadSmsSections();
        }

        // The column captions name the currency that amounts are shown in.
        public static void EditListViewCurrency(ref ListView listView)
        {
            foreach (ColumnHeader column in listView.Columns)
                column.Text = column.Text.Replace("تومان", CurrencyLabel.Currency).Replace("ریال", CurrencyLabel.Currency);
        }

        // The captions of a checked list name the currency that amounts are shown in.
        public static void EditCheckedListCurrency(ref CheckedListBox list)
        {
            for (int i = 0; i < list.Items.Count; i++)
                list.Items[i] = list.Items[i].ToString().Replace("تومان", CurrencyLabel.Currency).Replace("ریال", CurrencyLabel.Currency);
        }

        // Replaces a text in the captions of a form and all it holds: controls, tool-strip items
        // and their tips, and list columns.
        public static void TextReplace(Control control, string find, string replace)
        {
            control.Text = control.Text.Replace(find, replace);
            ToolStrip toolStrip = control as ToolStrip;
            if (toolStrip != null)
                foreach (ToolStripItem item in toolStrip.Items)
                {
                    item.Text = item.Text.Replace(find, replace);
                    if (item.ToolTipText != null)
                        item.ToolTipText = item.ToolTipText.Replace(find, replace);
                }
            ListView listView = control as ListView;
            if (listView != null)
                foreach (ColumnHeader column in listView.Columns)
                    column.Text = column.Text.Replace(find, replace);
            foreach (Control child in control.Controls)
                TextReplace(child, find, replace);
        }

        // A number with its thousands grouped, with up to two decimals when decimals is set.
        public static string ToNumberStringList(double value, bool decimals)
        {
            return value.ToString(decimals ? "#,0.##" : "#,0");
        }

        public static string ToNumberString(double value, bool decimals)
        {
            return ToNumberStringList(value, decimals);
        }

        // The dates of a period of the lists' period box: 1 today, 2 to 6 the last 7, 30, 90, 180
        // and 365 days, 7 all dates.
        public static void SetDates(int period, ref DateTime? from, ref DateTime? to)
        {
            int[] days = { 0, 0, 7, 30, 90, 180, 365 };
            from = period < days.Length ? DateTime.Today.AddDays(-days[period]) : (DateTime?)null;
            to = period < days.Length ? DateTime.Today : (DateTime?)null;
        }

        // The sql as a command on the program's connection, its rows limited to the dates from and
        // to (either may be null) of the date column.
        public static OleDbCommand GetDateCmd(string sql, string dateColumn, DateTime? from, DateTime? to)
        {
            int order = sql.LastIndexOf(" Order By ", StringComparison.OrdinalIgnoreCase);
            if (order < 0)
                order = sql.Length;
            string condition = "";
            if (from != null)
                condition += " AND [" + dateColumn + "] >= @From";
            if (to != null)
                condition += " AND [" + dateColumn + "] < @To";
            if (condition != "")
                condition = (sql.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase) >= 0 ? condition : " WHERE" + condition.Substring(4));
            OleDbCommand command = new OleDbCommand(sql.Substring(0, order) + condition + sql.Substring(order), ConnectionHolder.Connection);
            if (from != null)
                command.Parameters.AddWithValue("@From", from.Value.Date);
            if (to != null)
                command.Parameters.AddWithValue("@To", to.Value.Date.AddDays(1));
            return command;
        }
    }
}
