/*
 * Records one receipt of the same amount, date and memo for each person checked in a list, then
 * builds text messages for them. On load it reads account groups into the group filter, active
 * people into a master list, and cash and bank accounts into the account picker. Choosing a group
 * rebuilds shownPeople and the checked list from that master list in the same order. OK validates
 * the input, inserts one Orders row per checked person with consecutive receipt numbers, and
 * builds a condition naming those rows. After the dialog closes, SendSMS reads those rows back,
 * fills the section template for each row and shows a sending form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace EasyBourse.Financial
{
    public class ReceiveAddGroupForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Set to Received in the constructor; SendSMS uses it to look up the SMS section and to
        /// choose between its two queries.
        /// </summary>
        ValdaLor.Code.DocTypes docType;
        /// <summary>
        /// Prefix added to every table and column name in the SQL here, so "Persons" becomes the
        /// table fs_Persons.
        /// </summary>
        private string sCol = "fs_";
        /// <summary>
        /// Reset on each OK and filled with one "FactorNo=n and who=1 or " fragment per inserted
        /// row; SendSMS uses it as its WHERE clause.
        /// </summary>
        private string receiptsCondition = "";

        /// <summary>
        /// Entry used in the combo boxes and the person lists. ToString returns Name, so the combo
        /// boxes display the name. Category holds a person's group id and stays 0 for the other
        /// entries.
        /// </summary>
        struct AddGroupItem
        {
            public int Id;
            public string Name;
            public int Category;

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// people holds every active person, shownPeople the people shown under the current group
        /// filter, and accounts the cash and bank accounts.
        /// </summary>
        List<AddGroupItem> people = new List<AddGroupItem>();
        List<AddGroupItem> shownPeople = new List<AddGroupItem>();
        List<AddGroupItem> accounts = new List<AddGroupItem>();
        /// <summary>
        /// Cleared and refilled on each SendSMS call; a row without a mobile still gets an entry,
        /// with empty text.
        /// </summary>
        List<ValdaLor.Code.SMSMessage> messages = new List<ValdaLor.Code.SMSMessage>();

        public ReceiveAddGroupForm()
        {
            InitializeComponent();
            docType = ValdaLor.Code.DocTypes.Received;
            // In the Finance and Loan products the third receipt type is removed, leaving indexes
            // 0 and 1.
            if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Finance ||
                AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Loan)
            {
                comboBox1.Items.RemoveAt(2); 
            }
            // Selecting index 0 fires comboBox1_SelectedIndexChanged, which disables the account
            // picker.
            comboBox1.SelectedIndex = 0;
            // The Bourse product locks the type to index 1, the account picker, and rewrites some
            // label texts on the form.
            if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
            {
                comboBox1.SelectedIndex = 1;
                comboBox1.Enabled = false;
                ValdaLor.Code.Utils.TextReplace(this, "هزینه", "هزینه بانکی");
                ValdaLor.Code.Utils.TextReplace(this, "مانده حساب", "بانک");
                ValdaLor.Code.Utils.TextReplace(this, "گروه حساب معین", "گروه بانک");

            }
        }

        private void ReceiveGroupForm_Load(object sender, EventArgs e)
        {
            dateCalendar.Value = DateTime.Today;
            // An EnterDateLanguage of 1 turns off the Persian format of the date picker.
            if (ValdaLor.Code.Utils.DisplayData.EnterDateLanguage == 1)
                dateCalendar.UsePersianFormat = false;
            ValdaLor.Code.Utils.OpenConnection();
            // This Id 0 entry is the no-filter choice; comboBox2_SelectedIndexChanged shows every
            // person for it.
            AddGroupItem item = new AddGroupItem();
            item.Id = 0;
            item.Name = "همه گروه ها";
            comboBox2.Items.Add(item);

            string sqlsm = "SELECT " + sCol + "ID," + sCol + "Name from " + sCol + "CAccountGroups WHERE (" + sCol + "ShowEntity=0) order by " + sCol + "Name";
            OleDbCommand cmm = new OleDbCommand(sqlsm, AppData.ConnectionHolder.Connection);
            OleDbDataReader dr = cmm.ExecuteReader();
            while (dr.Read())
            {
                item = new AddGroupItem();
                item.Id = (int)dr[sCol + "ID"];
                item.Name = dr[sCol + "Name"].ToString();
                comboBox2.Items.Add(item);
            }
            dr.Close();

            // Only rows whose Activity is -1 are loaded, sorted by name.
            sqlsm = "SELECT *  from " + sCol + "Persons where " + sCol + "Activity=-1 order by " + sCol + "Name";
            cmm = new OleDbCommand(sqlsm, AppData.ConnectionHolder.Connection);
            dr = cmm.ExecuteReader();
            while (dr.Read())
            {
                item = new AddGroupItem();
                item.Id = (int)dr[sCol + "PersonID"];
                item.Name = dr[sCol + "Name"].ToString();
                // When ShowMobile is 2, the mobile is appended to the display name. This combined
                // text is also what FormBtnOk writes to fullname.
                if (ValdaLor.Code.Utils.DisplayData.ShowMobile == 2 && dr[sCol + "Mobile"].ToString() != "")
                    item.Name += " - " + dr[sCol + "Mobile"].ToString();
                // The ID column is compared with the group Ids loaded above when filtering by
                // group.
                item.Category = (int)dr[sCol + "ID"];
                people.Add(item);
            }
            dr.Close();

            // Loads the accounts whose Account column is the Cash or the Bank large group.
            sqlsm = "SELECT *  from " + sCol + "CAccounts where " + sCol + "Account=" + LargeGroups.Cash.ToString() + " or " + sCol + "Account=" + LargeGroups.Bank.ToString() + " order by " + sCol + "Name";
            cmm = new OleDbCommand(sqlsm, AppData.ConnectionHolder.Connection);
            dr = cmm.ExecuteReader();
            while (dr.Read())
            {
                item = new AddGroupItem();
                item.Id = (int)dr[sCol + "AccountId"];
                item.Name = dr[sCol + "Name"].ToString();
                accounts.Add(item);
                // An account with Id 0 stays in accounts but is not offered in the picker.
                if (item.Id != 0)
                    comboBox3.Items.Add(item);
            }
            dr.Close();
            AppData.ConnectionHolder.Connection.Close();
            // If the first account by name has a nonzero Id, the type switches to index 1 and that
            // account is selected by its name. Otherwise the first picker entry is selected.
            if (accounts.Count > 0 && accounts[0].Id != 0)
            {
                comboBox1.SelectedIndex = 1;
                comboBox3.Text = accounts[0].Name;
            }
            else
            if (comboBox3.Items.Count > 0)
            {
                comboBox3.SelectedIndex = 0;
            }
            // Fires comboBox2_SelectedIndexChanged, which fills shownPeople and the checked list
            // for the first time. It must run after people has been loaded.
            comboBox2.SelectedIndex = 0;
        }

        private void FormBtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormBtnOk_Click(object sender, EventArgs e)
        {
            // The search box is cleared first so the list shows every row of shownPeople again.
            // Only then does index i in the checked list point to the same person in shownPeople.
            checkedListBox1.TxtSearch.Text = "";
            // Runs ValidatorExtender_ValidatePro for the date, amount and account fields and stops
            // on any failure.
            if (!ValidatorExtender.Validate())
                return;
            if (checkedListBox1.CheckedList.CheckedItems.Count == 0)
            {
                ValdaLor.Controls.MessageBoxFa.Show("هیچ شخصی انتخاب نشده است.", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // A date after today needs confirmation, and answering No aborts the save.
            if (dateCalendar.Value > DateTime.Today)
            {
                if (ValdaLor.Controls.MessageBoxFa.Show("تاریخ بعد از امروز است آیا ادامه میدهید؟", "سؤال", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == ValdaLor.Controls.MBFDialogResult.No)
                    return;
            }
            AppData.ConnectionHolder.Perform(AppData.ConnectionHolder.DbAction.ReceiveAddGroup);
            ValdaLor.Code.Utils.OpenConnection();
            // Index 0 is cash with Id 0 and index 1 takes the picked account. For index 2 the Id
            // stays -1 and the name stays empty.
            int accountId = -1;
            string accountName = "";
            if (comboBox1.SelectedIndex == 0)
            {
                accountId = 0;
                accountName = "صندوق";
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                AddGroupItem item = (AddGroupItem)comboBox3.SelectedItem;
                accountId = item.Id;
                accountName = item.Name;
            }

            // Receipt numbers continue from the stored RpID setting. If reading it throws,
            // numbering starts from 0. For example, a setting of 41 with three checked people
            // gives 42, 43 and 44.
            int RpID = 0;
            try
            {
                RpID = (int)AppData.ConnectionHolder.GetSetting("RpID");
            }
            catch
            {
            }
            receiptsCondition = "";
            // Items are walked by position rather than through CheckedItems, because position i is
            // the only link back to the person's Id and Name in shownPeople.
            for (int i = 0; i < checkedListBox1.CheckedList.Items.Count; i++)
            {
                if (checkedListBox1.CheckedList.GetItemCheckState(i) == CheckState.Checked)
                {
                    RpID++;
                    // OLE DB binds ? placeholders by position, so the parameter names "1" to "10"
                    // do not matter, only their order. The who column is the literal 1, so ten
                    // parameters fill eleven columns.
                    string sqlsm = "INSERT INTO " + sCol + "Orders (" + sCol + "FactorNo," + sCol + "FactorDate," + sCol + "persons," + sCol + "fullname,"
                                 + sCol + "amnt," + sCol + "memo," + sCol + "who," + sCol + "Activity," + sCol + "WhoID,"
                                 + sCol + "Functions," + sCol + "UserID)  VALUES (?,?,?,?,?,?,1,?,?,?,?)";
                    OleDbCommand cmm = new OleDbCommand(sqlsm, AppData.ConnectionHolder.Connection);
                    cmm.Parameters.AddWithValue("1", RpID);
                    cmm.Parameters.AddWithValue("2", dateCalendar.Value);
                    cmm.Parameters.AddWithValue("3", shownPeople[i].Id);
                    cmm.Parameters.AddWithValue("4", shownPeople[i].Name);
                    // The raw text of the amount box is stored; validation has already checked
                    // that it parses as a double.
                    cmm.Parameters.AddWithValue("5", numericTextBoxAmount.Text);
                    cmm.Parameters.AddWithValue("6", textBox2.Text);
                    // Functions stores the receipt type as index plus one, so cash is 1.
                    cmm.Parameters.AddWithValue("7", comboBox1.SelectedIndex + 1);
                    cmm.Parameters.AddWithValue("8", accountId);
                    cmm.Parameters.AddWithValue("9", accountName);
                    cmm.Parameters.AddWithValue("10", ValdaLor.Classes.User.CurrentUser.ID);
                    cmm.ExecuteNonQuery();
                    // For RpID 42 this appends "fs_Orders.fs_FactorNo=42 and fs_Orders.fs_who=1 or
                    // ". AND binds tighter than OR, so each fragment selects one receipt row.
                    receiptsCondition += sCol + "Orders." + sCol + "FactorNo=" + RpID.ToString() + " and " + sCol + "Orders." + sCol + "who=1 or ";
                }
            }
            AppData.ConnectionHolder.Connection.Close();
            // The dialog result is set and the form closed before SendSMS runs, so messages are
            // prepared after the dialog has closed.
            DialogResult = DialogResult.OK;
            Close();
            SendSMS();
        }

        private void SendSMS()
        {
            // Does nothing when SMS is turned off, leaving receiptsCondition untrimmed.
            if (!ValdaLor.Code.SMS.Enable)
                return;

            // Picks the section whose ID matches the one configured for docType; its Text is the
            // template filled below.
            ValdaLor.Code.SMSSection section = Array.Find(AppState.AppContext.SmsSections, x => x.ID == AppData.ConnectionHolder.GetSmsSectionId(docType));
            messages.Clear();
            // The last fragment's trailing "or " is cut off before the text is placed after WHERE.
            receiptsCondition = receiptsCondition.Substring(0, receiptsCondition.Length - 3);
            ValdaLor.Code.Utils.OpenConnection();
            // LEFT JOINs keep every inserted receipt even without a matching person or account.
            // The account Name feeds the account-name tag.
            string sqlsms = "SELECT " + sCol + "Orders.*," + sCol + "Persons." + sCol + "Mobile," + sCol + "CAccounts." + sCol + "Name " +
                                     " FROM (" + sCol + "Orders LEFT JOIN " + sCol + "Persons ON " + sCol + "Orders." + sCol + "persons=" + sCol + "Persons." + sCol + "PersonID) " +
                                     " LEFT JOIN " + sCol + "CAccounts ON " + sCol + "Orders." + sCol + "WhoID=" + sCol + "CAccounts." + sCol + "AccountId WHERE " + receiptsCondition;
            // For Creditor and Debtor documents the query joins TempOrders instead and leaves out
            // the account name.
            if (docType == ValdaLor.Code.DocTypes.Creditor || docType == ValdaLor.Code.DocTypes.Debtor)
            {
                sqlsms = "SELECT " + sCol + "Orders.*," + sCol + "Persons." + sCol + "Mobile " +
                 " FROM (" + sCol + "Orders LEFT JOIN  " + sCol + "Persons ON " + sCol + "Orders." + sCol + "persons=" + sCol + "Persons." + sCol + "PersonID) " +
                 " INNER JOIN " + sCol + "TempOrders ON (" + sCol + "Orders." + sCol + "who=" + sCol + "TempOrders.Ydb) AND (" + sCol + "Orders." + sCol + "persons = " + sCol + "TempOrders.Persons) WHERE " + receiptsCondition;
            }
            OleDbCommand cmm = new OleDbCommand(sqlsms, AppData.ConnectionHolder.Connection);
            OleDbDataReader dr1 = cmm.ExecuteReader();
            while (dr1.Read())
            {
                // Rows without a mobile are still listed, with empty text, and skip the template.
                if (dr1[sCol + "Mobile"].ToString() == "")
                {
                    messages.Add(new ValdaLor.Code.SMSMessage(dr1[sCol + "FullName"].ToString().Trim(), dr1[sCol + "Mobile"].ToString(), ""));
                    continue;
                }
                // Each tag in the template is replaced in turn. The amount is reparsed from its
                // stored text and formatted, and the date is written as a Persian date string.
                string s = section.Text;
                s = s.Replace(ValdaLor.Code.SMS.AccNameTag, dr1[sCol + "Name"].ToString());
                s = s.Replace(ValdaLor.Code.SMS.PersonNameTag, dr1[sCol + "FullName"].ToString());
                s = s.Replace(StringResources.StringTable.Get(120514), dr1[StringResources.StringTable.Get(120546)].ToString());
                s = s.Replace(ValdaLor.Code.SMS.DateTag, Formatters.Formatting.ToPersianDateString((DateTime)dr1[sCol + "FactorDate"]));
                s = s.Replace(ValdaLor.Code.SMS.AmountTag, ValdaLor.Code.Utils.ToNumberString(double.Parse(dr1[sCol + "amnt"].ToString()), true));
                s = s.Replace(ValdaLor.Code.SMS.MemoTag, dr1[sCol + "memo"].ToString());
                // The receipt number tag is filled only for document types other than Creditor and
                // Debtor.
                if (docType != ValdaLor.Code.DocTypes.Creditor && docType != ValdaLor.Code.DocTypes.Debtor)
                    s = s.Replace(ValdaLor.Code.SMS.FactorNoTag, dr1[sCol + "FactorNo"].ToString());
                messages.Add(new ValdaLor.Code.SMSMessage(dr1[sCol + "FullName"].ToString().Trim(), dr1[sCol + "Mobile"].ToString(), Formatters.Formatting.PrepareSmsText(s)));
            }
            dr1.Close();
            AppData.ConnectionHolder.Connection.Close();

            new EasyBourse.Tools.SMSSendingForm(messages).ShowDialog();
        }

        /// <summary>
        /// Replaces the default check for the date, amount and account fields and supplies the
        /// error text shown for each.
        /// </summary>
        private void ValidatorExtender_ValidatePro(object sender, ValidateProEventArgs e)
        {
            double amount;
            if (e.Control.Name == "dateCalendar")
            {
                e.PerformDefault = false;
                if (dateCalendar.Value == null)
                {
                    e.ErrorString = "تاریخ دریافت را مشخص کنید.";
                    e.ValidateOK = false;
                }
            }
            else
            if (e.Control.Name == "numericTextBoxAmount")
            {
                e.PerformDefault = false;
                // An empty amount and a non-numeric amount are rejected with different messages.
                if (numericTextBoxAmount.Text == "")
                {
                    e.ErrorString = "باید باشد.";
                    e.ValidateOK = false;
                }
                else if (!double.TryParse(numericTextBoxAmount.Text, out amount))
                {
                    e.ErrorString = "فقط عدد";
                    e.ValidateOK = false;
                }
            }
            else
            if (e.Control.Name == "comboBox3")
            {
                e.PerformDefault = false;
                // Fails when no account is selected in the picker.
                if (comboBox3.SelectedIndex == -1)
                {
                    e.ErrorString = "باید باشد.";
                    e.ValidateOK = false;
                }
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The account picker and its label are enabled only for index 1, the account type.
            comboBox3.Enabled = label4.Enabled = comboBox1.SelectedIndex == 1;
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // shownPeople is rebuilt in the same order as the list it feeds, which keeps the indexes
            // in FormBtnOk valid.
            shownPeople.Clear();
            checkedListBox1.TxtSearch.Text = "";
            // A groupId of 0 means no filter. If the cast fails, it stays 0 and every person is
            // shown.
            int groupId = 0;
            if (comboBox2.SelectedIndex > 0)
            {
                try
                {
                    groupId = ((AddGroupItem)comboBox2.SelectedItem).Id;
                }
                catch { }
            }
            foreach (AddGroupItem person in people)
            {
                if (groupId == 0)
                    shownPeople.Add(person);
                else if (groupId == person.Category)
                    shownPeople.Add(person);
            }
            // The list receives only names, so position is the only link back to shownPeople.
            checkedListBox1.SetData(Array.ConvertAll(shownPeople.ToArray(), new Converter<AddGroupItem, string>(p => p.Name)));
        }

        private void numericTextBoxAmount_TextChanged(object sender, EventArgs e)
        {
            // Spells out the amount in words under the box and clears the label when the box is
            // empty.
            labelword.Text = "";
            if (numericTextBoxAmount.Text == "")
                return;

            double amnt = numericTextBoxAmount.GetValue();
            // Amounts in rials are divided by 10 and spelled in toman, so 250000 is shown as 25000
            // toman. Any other currency name is appended unchanged.
            if (ValdaLor.Controls.CurrencyLabel.Currency == "ریال")
            {
                amnt = amnt / 10;
                labelword.Text = Formatters.Formatting.NumberToWords(amnt) + " تومان";
            }
            else
                labelword.Text = Formatters.Formatting.NumberToWords(amnt) + " " + ValdaLor.Controls.CurrencyLabel.Currency;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the validator extender, so disposing the form also disposes it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. comboBox1 gets three receipt types, and the form events are wired to
        /// the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveAddGroupForm));
            this.FormBtnOk = new System.Windows.Forms.Button();
            this.FormBtnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dateCalendar = new ValdaLor.EasyDateTime();
            this.currencyLabel1 = new ValdaLor.Controls.CurrencyLabel();
            this.numericTextBoxAmount = new ValdaLor.Controls.NumericTextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ValidatorExtender = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkedListBox1 = new ValdaLor.Controls.EasyListCheckedBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelword = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormBtnOk
            // 
            this.FormBtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FormBtnOk.Location = new System.Drawing.Point(606, 355);
            this.FormBtnOk.Name = "FormBtnOk";
            this.FormBtnOk.Size = new System.Drawing.Size(75, 23);
            this.FormBtnOk.TabIndex = 2;
            this.FormBtnOk.Text = StringResources.StringTable.Get(33296);
            this.FormBtnOk.UseVisualStyleBackColor = true;
            this.FormBtnOk.Click += new System.EventHandler(this.FormBtnOk_Click);
            // 
            // FormBtnCancel
            // 
            this.FormBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FormBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.FormBtnCancel.Location = new System.Drawing.Point(687, 355);
            this.FormBtnCancel.Name = "FormBtnCancel";
            this.FormBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.FormBtnCancel.TabIndex = 3;
            this.FormBtnCancel.Text = StringResources.StringTable.Get(33328);
            this.FormBtnCancel.UseVisualStyleBackColor = true;
            this.FormBtnCancel.Click += new System.EventHandler(this.FormBtnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.groupBox1.Controls.Add(this.labelword);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dateCalendar);
            this.groupBox1.Controls.Add(this.currencyLabel1);
            this.groupBox1.Controls.Add(this.numericTextBoxAmount);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(392, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 337);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringResources.StringTable.Get(682030);
            // 
            // dateCalendar
            // 
            this.dateCalendar.AccessibleName = StringResources.StringTable.Get(8594);
            this.dateCalendar.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dateCalendar.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dateCalendar.Font = new System.Drawing.Font(StringResources.StringTable.Get(3110), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCalendar.Location = new System.Drawing.Point(112, 27);
            this.dateCalendar.Name = "dateCalendar";
            this.ValidatorExtender.SetRequired(this.dateCalendar, true);
            this.dateCalendar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateCalendar.Size = new System.Drawing.Size(164, 22);
            this.dateCalendar.TabIndex = 2;
            this.dateCalendar.UsePersianFormat = true;
            // 
            // currencyLabel1
            // 
            this.currencyLabel1.Font = new System.Drawing.Font(StringResources.StringTable.Get(3110), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currencyLabel1.Location = new System.Drawing.Point(50, 61);
            this.currencyLabel1.Name = "currencyLabel1";
            this.currencyLabel1.Size = new System.Drawing.Size(55, 13);
            this.currencyLabel1.TabIndex = 62;
            this.currencyLabel1.Text = "ریال";
            // 
            // numericTextBoxAmount
            // 
            this.numericTextBoxAmount.AcceptNegative = false;
            this.numericTextBoxAmount.AccessibleName = StringResources.StringTable.Get(27624);
            this.numericTextBoxAmount.Format = StringResources.StringTable.Get(10908);
            this.numericTextBoxAmount.HasDecimal = true;
            this.numericTextBoxAmount.Location = new System.Drawing.Point(112, 58);
            this.numericTextBoxAmount.MaxLength = 17;
            this.numericTextBoxAmount.Name = "numericTextBoxAmount";
            this.ValidatorExtender.SetRequired(this.numericTextBoxAmount, true);
            this.numericTextBoxAmount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericTextBoxAmount.Size = new System.Drawing.Size(164, 21);
            this.numericTextBoxAmount.TabIndex = 3;
            this.numericTextBoxAmount.TextChanged += new System.EventHandler(this.numericTextBoxAmount_TextChanged);
            // 
            // textBox2
            // 
            this.textBox2.AcceptsReturn = true;
            this.textBox2.AccessibleName = StringResources.StringTable.Get(154104);
            this.textBox2.Location = new System.Drawing.Point(18, 139);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(258, 132);
            this.textBox2.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(282, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = StringResources.StringTable.Get(8086);
            // 
            // comboBox3
            // 
            this.comboBox3.AccessibleName = StringResources.StringTable.Get(158760);
            this.comboBox3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(112, 112);
            this.comboBox3.Name = "comboBox3";
            this.ValidatorExtender.SetRequired(this.comboBox3, true);
            this.comboBox3.Size = new System.Drawing.Size(164, 21);
            this.comboBox3.TabIndex = 5;
            // 
            // comboBox1
            // 
            this.comboBox1.AccessibleName = StringResources.StringTable.Get(674864);
            this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            StringResources.StringTable.Get(682072),
            StringResources.StringTable.Get(682104),
            StringResources.StringTable.Get(682146)});
            this.comboBox1.Location = new System.Drawing.Point(112, 85);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(164, 21);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(282, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = StringResources.StringTable.Get(473438);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(282, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = StringResources.StringTable.Get(664352);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(282, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = StringResources.StringTable.Get(682184);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(282, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = StringResources.StringTable.Get(681242);
            // 
            // ValidatorExtender
            // 
            this.ValidatorExtender.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.ValidatorExtender_ValidatePro);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.groupBox2.Controls.Add(this.checkedListBox1);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(370, 337);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringResources.StringTable.Get(681256);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Font = new System.Drawing.Font(StringResources.StringTable.Get(3110), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBox1.Location = new System.Drawing.Point(6, 56);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox1.Size = new System.Drawing.Size(358, 270);
            this.checkedListBox1.TabIndex = 30;
            // 
            // comboBox2
            // 
            this.comboBox2.AccessibleName = StringResources.StringTable.Get(670286);
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(123, 28);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(164, 21);
            this.comboBox2.TabIndex = 0;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(293, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = StringResources.StringTable.Get(487256);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.label8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label8.Location = new System.Drawing.Point(0, 385);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(774, 5);
            this.label8.TabIndex = 16;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelword
            // 
            this.labelword.Location = new System.Drawing.Point(18, 276);
            this.labelword.Name = "labelword";
            this.labelword.Size = new System.Drawing.Size(258, 50);
            this.labelword.TabIndex = 80;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(282, 276);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 79;
            this.label6.Text = StringResources.StringTable.Get(8056);
            // 
            // ReceiveAddGroupForm
            // 
            this.AcceptButton = this.FormBtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.FormBtnCancel;
            this.ClientSize = new System.Drawing.Size(774, 390);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.FormBtnOk);
            this.Controls.Add(this.FormBtnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceiveAddGroupForm";
            this.Text = StringResources.StringTable.Get(682252);
            this.Load += new System.EventHandler(this.ReceiveGroupForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Control fields created in InitializeComponent. comboBox1 is the receipt type, comboBox2
        /// the group filter and comboBox3 the account picker.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private ValdaLor.Controls.ValidatorExtender ValidatorExtender;
        private System.Windows.Forms.Button FormBtnOk;
        private System.Windows.Forms.Button FormBtnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label5;
        private ValdaLor.Controls.NumericTextBox numericTextBoxAmount;
        private ValdaLor.Controls.CurrencyLabel currencyLabel1;
        private ValdaLor.EasyDateTime dateCalendar;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label7;
        private ValdaLor.Controls.EasyListCheckedBox checkedListBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelword;
        private System.Windows.Forms.Label label6;
    }
}
