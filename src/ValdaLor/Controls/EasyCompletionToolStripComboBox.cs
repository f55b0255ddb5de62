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
            EasyCompletionComboBox.SelectMatch(this.ComboBox);
        }
    }

    /// <summary>
    /// A combo box that, as the user types, selects the first item matching the text.
    /// </summary>
    public class EasyCompletionComboBox : ComboBox
    {
        public bool HighlightMatches;
        public StringMatchingMethod MatchingMethod;

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            SelectMatch(this);
        }

        internal static void SelectMatch(ComboBox comboBox)
        {
            string text = comboBox.Text;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (Regex.IsMatch(comboBox.Items[i].ToString(), Regex.Escape(text), RegexOptions.IgnoreCase))
                {
                    comboBox.SelectedIndex = i;
                    comboBox.Select(text.Length, comboBox.Text.Length - text.Length);
                    return;
                }
            }
        }
    }
}
