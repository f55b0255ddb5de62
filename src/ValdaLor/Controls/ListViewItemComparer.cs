using System;
using System.Collections;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Sorts a list view by one column, as numbers where both cells are numbers; sorting by the
    /// same column again reverses the order.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int column;
        private int order = 1;

        public ListViewItemComparer(int column)
        {
            this.column = column;
        }

        public void UpdateComparer(int column)
        {
            this.order = column == this.column ? -this.order : 1;
            this.column = column;
        }

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[this.column].Text;
            string b = ((ListViewItem)y).SubItems[this.column].Text;
            double numberA, numberB;
            if (double.TryParse(a, out numberA) && double.TryParse(b, out numberB))
                return this.order * numberA.CompareTo(numberB);
            return this.order * string.Compare(a, b, StringComparison.CurrentCulture);
        }
    }
}
