using System.Collections.Generic;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A checked list with a search box over it: typing shows only the items holding the text, and
    /// clearing it shows them all again in their first order, each as it was checked.
    /// </summary>
    public class EasyListCheckedBox : UserControl
    {
        private string[] items = new string[0];
        private bool[] checkedItems = new bool[0];
        private List<int> shown = new List<int>();

        public EasyListCheckedBox()
        {
            this.CheckedList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            this.TxtSearch = new TextBox { Dock = DockStyle.Top };
            this.Controls.Add(this.CheckedList);
            this.Controls.Add(this.TxtSearch);
            this.CheckedList.ItemCheck += delegate(object sender, ItemCheckEventArgs e) { this.checkedItems[this.shown[e.Index]] = e.NewValue == CheckState.Checked; };
            this.TxtSearch.TextChanged += delegate { this.ShowItems(); };
        }

        public TextBox TxtSearch { get; private set; }

        public CheckedListBox CheckedList { get; private set; }

        public void SetData(string[] items)
        {
            this.items = items;
            this.checkedItems = new bool[items.Length];
            this.ShowItems();
        }

        private void ShowItems()
        {
            this.CheckedList.Items.Clear();
            this.shown.Clear();
            for (int i = 0; i < this.items.Length; i++)
            {
                if (!this.items[i].Contains(this.TxtSearch.Text))
                    continue;
                this.shown.Add(i);
                this.CheckedList.Items.Add(this.items[i], this.checkedItems[i]);
            }
        }
    }
}
