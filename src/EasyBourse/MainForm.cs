using System.Windows.Forms;
using EasyBourse.Factor;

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
            this.Text = mjH52CCyco8CBNqlGi.AppSettings.otNEB2dtrM;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.IsMdiContainer = true;
            this.WindowState = FormWindowState.Maximized;
            this.mainMenu = new MenuStrip { Name = "mainMenu" };
            this.MainMenuStrip = this.mainMenu;
            this.Controls.Add(this.mainMenu);
            this.mainMenu.Items.Add(new ToolStripMenuItem("فهرست لحظه‌ای", null, delegate { this.ShowScreen(new CurrentListForm()); }) { Name = "CurrentListItem" });
        }

        private void ShowScreen(Form screen)
        {
            screen.MdiParent = this;
            screen.Show();
        }
    }
}
