using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public enum StringMatchingMethod { UseRegexs }

    /// <summary>
    /// A tool-strip combo box that, as the user types, selects the first item matching the text.
    /// </summary>
    public class EasyCompletionToolStripComboBox : ToolStripComboBox
    {
        public bool HighlightMatches;
        public StringMatchingMethod MatchingMethod;

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            string text = this.Text;
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (Regex.IsMatch(this.Items[i].ToString(), Regex.Escape(text), RegexOptions.IgnoreCase))
                {
                    this.SelectedIndex = i;
                    this.ComboBox.Select(text.Length, this.Text.Length - text.Length);
                    return;
                }
            }
        }
    }
}
