/*
 * Opens the program's screens as MDI children of a maximized right-to-left window. Each menu item
 * builds a new list or report form and hands it to ShowScreen, which makes this window its parent
 * before showing it.
 */
using System.Windows.Forms;
using EasyBourse.Factor;
using EasyBourse.Financial;
using EasyBourse.Report;
using ValdaLor.Code;

namespace EasyBourse
{
    /// <summary>
    /// The main window: its menu opens the program's screens inside it.
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip mainMenu;

        public MainForm()
        {
            this.Text = AppState.AppSettings.Title;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            // Child screens open inside this window.
            this.IsMdiContainer = true;
            this.WindowState = FormWindowState.Maximized;
            this.mainMenu = new MenuStrip { Name = "mainMenu" };
            this.MainMenuStrip = this.mainMenu;
            this.Controls.Add(this.mainMenu);
            // Each click builds a new screen, so choosing an item again opens another window.
            this.mainMenu.Items.Add(new ToolStripMenuItem("دریافت‌ها", null, delegate { this.ShowScreen(new FinancialListForm(DocTypes.Received, 0, "")); }) { Name = "ReceiveItem" });
            this.mainMenu.Items.Add(new ToolStripMenuItem("پرداخت‌ها", null, delegate { this.ShowScreen(new FinancialListForm(DocTypes.Pay, 0, "")); }) { Name = "PayItem" });
            this.mainMenu.Items.Add(new ToolStripMenuItem("فهرست لحظه‌ای", null, delegate { this.ShowScreen(new CurrentListForm()); }) { Name = "CurrentListItem" });
            this.mainMenu.Items.Add(new ToolStripMenuItem("گزارش دارایی", null, delegate { this.ShowScreen(new CurrentReportForm()); }) { Name = "CurrentReportItem" });
        }

        private void ShowScreen(Form screen)
        {
            // The parent must be set before Show, so the screen opens inside the main window.
            screen.MdiParent = this;
            screen.Show();
        }
    }
}
