/*
 * Lets the user view and change the '$'-separated settings row. The constructor reads the first
 * Config row, keeping its ID and its split fields, and fills the check box, the two text boxes and
 * the two lists from them. okButton_Click checks both percentages, joins the fields back in the
 * same order, and writes them to the Custom row with that ID. The field array read in the
 * constructor is kept so that the save can carry over the sixth field.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using AppData;
using EasyBourse.Factor;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyBourse.Setting
{
    /// <summary>
    /// Edits the calculation settings of the list of sell slips, the '$'-separated settings row
    /// (Custom.Field1, read as Config.RealPriceColor): row colours on or off, the upper and lower
    /// profit percentages that colour a row, the cost method and what the sell percentage is
    /// worked out from. The time of the last price update stays as it is.
    /// </summary>
    public class CalcSettingForm : LocalForm
    {
        /// <summary>
        /// ID of the Config row read in the constructor, used as the key of the Custom update.
        /// </summary>
        private int id;
        /// <summary>
        /// The stored row split on '$', in this order: colours on or off, upper percentage, lower
        /// percentage, cost method index, percent base index, and the sixth field, which is kept as
        /// read.
        /// </summary>
        private string[] settings;
        private CheckBox colorCheckBox;
        private TextBox upperTextBox;
        private TextBox lowerTextBox;
        private ComboBox methodComboBox;
        private ComboBox percentBaseComboBox;

        public CalcSettingForm()
        {
            this.Text = "تنظیمات محاسبات";
            this.colorCheckBox = new CheckBox { Name = "colorCheckBox", Text = "رنگ سطرها بر پایه‌ی سود" };
            this.upperTextBox = new TextBox { Name = "upperTextBox" };
            this.lowerTextBox = new TextBox { Name = "lowerTextBox" };
            this.methodComboBox = new ComboBox { Name = "methodComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            this.methodComboBox.Items.AddRange(new object[] { "اولین صادره از اولین وارده (FIFO)", "میانگین", "اولین صادره از آخرین وارده (LIFO)" });
            this.percentBaseComboBox = new ComboBox { Name = "percentBaseComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            this.percentBaseComboBox.Items.AddRange(new object[] { "قیمت فروش", "مبلغ نهایی فروش" });
            DialogForms.Layout(this, new string[] { "", "درصد سود خوب", "درصد زیان بد", "روش محاسبه‌ی بها", "درصد فروش از" },
                new Control[] { this.colorCheckBox, this.upperTextBox, this.lowerTextBox, this.methodComboBox, this.percentBaseComboBox }, new EventHandler(this.okButton_Click));
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM Config", ConnectionHolder.Connection).ExecuteReader();
            reader.Read();
            this.id = (int)reader["ID"];
            this.settings = reader["RealPriceColor"].ToString().Split('$');
            reader.Close();
            ConnectionHolder.Connection.Close();
            // The row must hold at least four fields, and the fourth must be a whole number from 0
            // to 2, or the constructor throws. For "True$5$-3$2", the box is checked, the
            // percentages are 5 and -3, LIFO is chosen, and the percent base falls back to 0.
            this.colorCheckBox.Checked = this.settings[0] == "True";
            this.upperTextBox.Text = this.settings[1];
            this.lowerTextBox.Text = this.settings[2];
            this.methodComboBox.SelectedIndex = int.Parse(this.settings[3]);
            this.percentBaseComboBox.SelectedIndex = this.settings.Length > 4 ? int.Parse(this.settings[4]) : 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            double upper, lower;
            // TryParse and the concatenation below both use the current culture, so the saved text
            // reads back the same way while the culture stays the same.
            if (!double.TryParse(this.upperTextBox.Text, out upper) || !double.TryParse(this.lowerTextBox.Text, out lower))
            {
                MessageBoxFa.Show("درصدها را درست وارد کنید.", this.Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Booleans concatenate as True or False, which matches the "True" test in the
            // constructor; 5.5 and -2 with FIFO and sell price give "True$5.5$-2$0$0" where the
            // decimal separator is a dot.
            string value = this.colorCheckBox.Checked + "$" + upper + "$" + lower + "$" + this.methodComboBox.SelectedIndex + "$" + this.percentBaseComboBox.SelectedIndex;
            // Only the sixth field is carried over; a row read with four fields is written back
            // with five.
            if (this.settings.Length > 5)
                value += "$" + this.settings[5];
            Utils.OpenConnection();
            // OLE DB binds parameters by position, not by name, so @Field1 must be added before
            // @ID.
            OleDbCommand command = new OleDbCommand("UPDATE Custom SET Field1 = @Field1 WHERE ID = @ID", ConnectionHolder.Connection);
            command.Parameters.AddWithValue("@Field1", value);
            command.Parameters.AddWithValue("@ID", this.id);
            command.ExecuteNonQuery();
            ConnectionHolder.Connection.Close();
            // Under ShowDialog this closes the form with OK, while the error path above leaves it
            // open for correction.
            this.DialogResult = DialogResult.OK;
        }
    }
}
