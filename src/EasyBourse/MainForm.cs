using System.Windows.Forms;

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
        }
    }
}
