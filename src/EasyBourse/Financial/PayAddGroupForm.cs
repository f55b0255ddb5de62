/*
 * Inserts one Tbl_Doc row per checked person, all with the same date, amount, description and
 * fund, and can then send SMS notices for the new rows. On load it fills the filter combo with
 * document types, ItemsAll with active personnel, and ItemsWallet and the fund combo with rows of
 * Tbl_DocPersonWithoutAccount. Choosing a filter copies the matching people into ItemsFilter and
 * shows their labels in the checked list CL. On Add, each checked row of CL is matched by index to
 * ItemsFilter and inserted with consecutive numbers after the current maximum. The new numbers are
 * gathered in ItemInsertString, which SendMessageHelper uses to read the rows back and fill the
 * SMS template.
 */
using AppData;
using AppState;
using EasyBourse.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Formatters;
using StringResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace EasyBourse.Financial
{
    public class PayAddGroupForm : LocalForm
    {
        /// <summary>
        /// Entry for the filter combo, the people lists and the fund list. FilterId is set only for
        /// people, and ToString returns Label so combo boxes display it.
        /// </summary>
        private struct PayItem
        {
            public int Id;

            public String Label;

            public Int32 FilterId;

            public override string ToString()
            {
                return this.Label;
            }
        }

        /// <summary>
        /// Set to Pay in the constructor; it picks the SMS section and which query shape
        /// SendMessageHelper builds.
        /// </summary>
        private DocTypes DocKind;

        /// <summary>
        /// Text taken from the string table. It is placed before each SELECT fragment, between the
        /// query pieces, and before some column names read in SendMessageHelper.
        /// </summary>
        private string BreakItem;

        /// <summary>
        /// Collects one " SELECT n," fragment per inserted document number; reset at the start of
        /// each Add.
        /// </summary>
        private string ItemInsertString;

        /// <summary>
        /// Every active person loaded once at form load; filtering copies from this list and never
        /// changes it.
        /// </summary>
        private List<PayItem> ItemsAll;

        private List<PayItem> ItemsWallet;

        /// <summary>
        /// The people currently shown in CL, in the same order, so an index into CL is an index
        /// into this list.
        /// </summary>
        private List<PayItem> ItemsFilter;

        /// <summary>
        /// Filled fresh on each SendMessageHelper call and handed to the sending form.
        /// </summary>
        private List<SMSMessage> MessagesList;

        private IContainer components = null;

        private GroupBox GrpVoucher;

        private ValidatorExtender validator;

        private Button Cmd_Add;

        private Button Cmd_Exit;

        private Label LblAmount;

        private Label LblDate;

        private ComboBox VoucherType;

        private Label LblVoucherType;

        private ComboBox VoucherItems;

        private Label LblItems;

        private TextBox TxtDescription;

        private Label LblDescription;

        private NumericTextBox Txt_Amount;

        private CurrencyLabel CurrencyLbl;

        private ValdaLor.EasyDateTime PayDate;

        private GroupBox GrpPersons;

        private ComboBox CmbFilter;

        private Label LblFilter;

        /// <summary>
        /// Checked list whose items are the labels of ItemsFilter; it has a search box that the
        /// code clears before filtering or reading checks.
        /// </summary>
        private EasyListCheckedBox CL;

        private Label LblBottomLine;

        private Label Lbl_NumberToString;

        private Label LblAmountInWords;

        public PayAddGroupForm()
        {
            this.InitializeComponent();
            this.DocKind = DocTypes.Pay;
            this.BreakItem = StringTable.Get(72748);
            this.ItemInsertString = "";
            this.ItemsAll = new List<PayItem>();
            this.ItemsWallet = new List<PayItem>();
            this.ItemsFilter = new List<PayItem>();
            this.MessagesList = new List<SMSMessage>();
            // For Finance and Loan the third voucher type is removed, so only indexes 0 and 1 can
            // be selected there. The removal must come before SelectedIndex is set.
            if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Loan)
            {
                this.VoucherType.Items.RemoveAt(2);
            }
            // Setting the index raises PayGroup_VoucherTypeChanged, which enables the fund combo
            // only for index 1.
            this.VoucherType.SelectedIndex = 0;
            if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
            {
                // Bourse locks the type to fund payment; the label replacements below then change
                // on-screen text.
                this.VoucherType.SelectedIndex = 1;
                this.VoucherType.Enabled = false;
                Utils.TextReplace(this, "شماره پرسنلی", "مساب فرعی");
                Utils.TextReplace(this, "همه لیست شماره پرسنلی", "همه لیست حساب فرعی");
                Utils.TextReplace(this, "ش پرسنلی", "حساب فرعی");
            }
        }

        private void PayGroup_Load(object sender, EventArgs e)
        {
            // The date defaults to today. With EnterDateLanguage 1 the picker leaves Persian
            // format.
            this.PayDate.Value = DateTime.Today;
            if (Utils.DisplayData.EnterDateLanguage == 1)
            {
                this.PayDate.UsePersianFormat = false;
            }
            Utils.OpenConnection();
            // The first filter entry has Id 0, which CmbFilter_SelectedIndexChanged treats as
            // "show everyone".
            PayAddGroupForm.PayItem item = default(PayAddGroupForm.PayItem);
            item.Id = 0;
            item.Label = "تمام کیف های شرکت در حسابداری";
            this.CmbFilter.Items.Add(item);
            String sql = "SELECT * FROM Tbl_Doc_Types Where RawStatus = 0 ORDER BY ID";
            OleDbCommand command = new OleDbCommand(sql, ConnectionHolder.Connection);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                PayAddGroupForm.PayItem docType = default(PayAddGroupForm.PayItem);
                docType.Id = (int)reader["ID"];
                docType.Label = reader["Title"].ToString();
                this.CmbFilter.Items.Add(docType);
            }
            // Each reader is closed before the next command runs on the same connection.
            reader.Close();

            sql = "SELECT ID, [LastName] & '-' & [FirstName] AS DocTitle, AccountNumber, MobileNo, DocTypeID FROM Tbl_Personel WHERE (((Tbl_Personel.Status) = 0)) ORDER BY ID";
            command = new OleDbCommand(sql, ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                PayAddGroupForm.PayItem person = default(PayAddGroupForm.PayItem);
                person.Id = (int)reader["ID"];
                person.Label = reader[StringTable.Get(154746)].ToString();
                // With ShowMobile set to 2 and a non-empty mobile number, the label gets " - " and
                // the number appended.
                if (Utils.DisplayData.ShowMobile == 2 && reader["MobileNo"].ToString() != "")
                {
                    person.Label += " - " + reader["MobileNo"].ToString();
                }
                // FilterId is the person's document type, so choosing a filter shows that type's
                // people.
                person.FilterId = (int)reader["DocTypeID"];
                this.ItemsAll.Add(person);
            }
            reader.Close();

            sql = "SELECT [ID], [FirstName] & ' ' & [LastName] AS WalletName FROM Tbl_DocPersonWithoutAccount WHERE (((Tbl_DocPersonWithoutAccount.Status) = 0)) ORDER BY ID";
            command = new OleDbCommand(sql, ConnectionHolder.Connection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                PayAddGroupForm.PayItem fund = default(PayAddGroupForm.PayItem);
                fund.Id = (int)reader["ID"];
                fund.Label = reader[StringTable.Get(159812)].ToString();
                this.ItemsWallet.Add(fund);
                // Rows with Id 0 stay in ItemsWallet but are not offered in the fund combo.
                if (fund.Id != 0)
                {
                    this.VoucherItems.Items.Add(fund);
                }
            }
            reader.Close();

            ConnectionHolder.Connection.Close();
            // When the first fund row's Id is not 0, fund payment is preselected.
            if (this.ItemsWallet.Count > 0 && this.ItemsWallet[0].Id != 0)
            {
                this.VoucherType.SelectedIndex = 1;
                this.VoucherItems.Text = this.ItemsWallet[0].Label;
            }
            else if (this.VoucherItems.Items.Count > 0)
            {
                this.VoucherItems.SelectedIndex = 0;
            }
            // This raises CmbFilter_SelectedIndexChanged, which fills CL with all people for the
            // first time.
            this.CmbFilter.SelectedIndex = 0;
        }

        private void Cmd_Exit_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void Cmd_Add_Click(object sender, EventArgs e)
        {
            // The loop below reads ItemsFilter by CL's item index, so the list must show all of
            // ItemsFilter in order; the search text is emptied before the checks are read.
            this.CL.TxtSearch.Text = "";
            if (!this.validator.Validate())
            {
                return;
            }
            if (this.CL.CheckedList.CheckedItems.Count == 0)
            {
                MessageBoxFa.Show("هیچ موردی برای ثبت سند علی الحساب گروهی انتخاب نشده است", "", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            // A future date only asks for confirmation; answering No cancels the whole batch
            // before anything is written.
            if (this.PayDate.Value > DateTime.Today)
            {
                if (MessageBoxFa.Show("تاریخ پرداخت در آینده قرار دارد : " + Environment.NewLine + Environment.NewLine + "ادامه می دهید؟", "", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                {
                    return;
                }
            }

            ConnectionHolder.Perform(ConnectionHolder.DbAction.Voucher);

            Utils.OpenConnection();
            // Index 0 stores Kind 0 with a fixed name, and index 1 stores the chosen fund's Id and
            // label. For any other index, which can only be the third type where it exists, the
            // row gets Kind -1 and an empty Personage.
            int fundId = -1;
            string fundName = "";
            if (this.VoucherType.SelectedIndex == 0)
            {
                fundId = 0;
                fundName = "تنخواهگردان";
            }
            else if (this.VoucherType.SelectedIndex == 1)
            {
                PayAddGroupForm.PayItem payItem = (PayAddGroupForm.PayItem)this.VoucherItems.SelectedItem;
                fundId = payItem.Id;
                fundName = payItem.Label;
            }
            int docNumber = 0;
            // When the query fails, the numbering starts at 1, since docNumber stays 0.
            try
            {
                docNumber = (int)ConnectionHolder.ExecuteScalar("SELECT MAX(DocNumber) AS M FROM Tbl_Doc");
            }
            catch
            {
            }
            this.ItemInsertString = "";
            for (int i = 0; i < this.CL.CheckedList.Items.Count; i++)
            {
                if (this.CL.CheckedList.GetItemCheckState(i) == CheckState.Checked)
                {
                    // Numbers are given out one per checked row. For example, with a current
                    // maximum of 120 and three checked people, the rows get 121, 122 and 123.
                    docNumber++;
                    string cmdText = "Insert Into Tbl_Doc(DocNumber,DocDate,DocPerson,DocPersonTitle,Amount,Description,Type,Kind,Personage,CreateUserID) VALUES(@DocNumber, @DocDate, @DocPerson, @DocPersonTitle, @Amount, @Description,@Type,@Kind,@Personage,@CreateUserID)";
                    OleDbCommand oleDbCommand = new OleDbCommand(cmdText, ConnectionHolder.Connection);
                    oleDbCommand.Parameters.AddWithValue("@DocNumber", docNumber);
                    oleDbCommand.Parameters.AddWithValue("@DocDate", this.PayDate.Value);
                    // i indexes CL's items, so the person is taken from ItemsFilter at the same
                    // position.
                    oleDbCommand.Parameters.AddWithValue("@DocPerson", this.ItemsFilter[i].Id);
                    oleDbCommand.Parameters.AddWithValue("@DocPersonTitle", this.ItemsFilter[i].Label);
                    oleDbCommand.Parameters.AddWithValue("@Amount", this.Txt_Amount.Text);
                    oleDbCommand.Parameters.AddWithValue("@Description", this.TxtDescription.Text);
                    // The stored Type is the combo index plus one, so the types are 1, 2 and,
                    // where present, 3.
                    oleDbCommand.Parameters.AddWithValue("@Type", this.VoucherType.SelectedIndex + 1);
                    oleDbCommand.Parameters.AddWithValue("@Kind", fundId);
                    oleDbCommand.Parameters.AddWithValue("@Personage", fundName);
                    oleDbCommand.Parameters.AddWithValue("@CreateUserID", User.CurrentUser.ID);
                    oleDbCommand.ExecuteNonQuery();
                    // Each inserted number is added as a SELECT fragment followed by a comma;
                    // SendMessageHelper joins these fragments into its lookup query and strips the
                    // trailing comma.
                    this.ItemInsertString = this.ItemInsertString + this.BreakItem + " SELECT " + docNumber.ToString() + ",";
                }
            }
            ConnectionHolder.Connection.Close();
            // The dialog result is set and the close requested before the SMS step, which opens
            // its own connection and shows its own modal form.
            base.DialogResult = DialogResult.OK;
            base.Close();

            // ارسال خودکار پیامک این سند
            SendMessageHelper();
        }

        /// <summary>
        /// Sends nothing when SMS is disabled. Otherwise it reads the new documents back through a
        /// query made of string-table pieces followed by ItemInsertString, fills the section's
        /// template for each row, and opens the sending form with the resulting list.
        /// </summary>
        private void SendMessageHelper()
        {
            if (!SMS.Enable)
            {
                return;
            }
            SMSSection section = Array.Find(AppState.AppContext.SmsSections, (SMSSection a) => a.ID == ConnectionHolder.GetSmsSectionId(this.DocKind));
            // The trim below assumes Cmd_Add_Click appended at least one fragment, so the string
            // ends in a comma.
            this.MessagesList.Clear();
            // This cuts the comma that ends the last fragment.
            this.ItemInsertString = this.ItemInsertString.Substring(0, this.ItemInsertString.Length - 1);
            Utils.OpenConnection();
            string query = StringTable.Get(678224) + this.BreakItem + StringTable.Get(157834) + this.BreakItem + StringTable.Get(157888) + this.BreakItem + StringTable.Get(680692) + this.BreakItem + StringTable.Get(582796) + this.BreakItem + StringTable.Get(582854) + this.BreakItem + StringTable.Get(678820) + this.ItemInsertString;
            // For Creditor and Debtor kinds two middle pieces of the query differ. The
            // %AccountCode% placeholder is filled only for the other kinds.
            if (this.DocKind == DocTypes.Creditor || this.DocKind == DocTypes.Debtor)
            {
                query = StringTable.Get(678224) + this.BreakItem + StringTable.Get(157834) + this.BreakItem + StringTable.Get(157888) + this.BreakItem + StringTable.Get(678944) + this.BreakItem + StringTable.Get(679164) + this.BreakItem + StringTable.Get(678820) + this.ItemInsertString;
            }
            OleDbCommand oleDbCommand = new OleDbCommand(query, ConnectionHolder.Connection);
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            while (oleDbDataReader.Read())
            {
                // A row without a mobile number still becomes a message, but with empty text and
                // no template filling.
                if (oleDbDataReader["MobileNo"].ToString() == "")
                {
                    this.MessagesList.Add(new SMSMessage(oleDbDataReader[StringTable.Get(154746)].ToString().Trim(), oleDbDataReader["MobileNo"].ToString(), ""));
                }
                else
                {
                    string text = section.Text;
                    text = text.Replace("%F_Last_Name%", oleDbDataReader["FirstName"].ToString());
                    text = text.Replace("%L_Last_Name%", oleDbDataReader["LastName"].ToString());
                    text = text.Replace("%Doc_Number%", oleDbDataReader["DocNumber"].ToString());
                    // The date, amount and description columns are read under names prefixed with
                    // BreakItem, matching how the query is built. The amount is parsed as a double
                    // and formatted by ToNumberString.
                    text = text.Replace("%Doc_Date%", Formatting.ToPersianDateString((DateTime)oleDbDataReader[this.BreakItem + "DocDate"]));
                    text = text.Replace("%Amount%", Utils.ToNumberString(double.Parse(oleDbDataReader[this.BreakItem + "Amount"].ToString()), true));
                    text = text.Replace("%Description%", oleDbDataReader[this.BreakItem + "Description"].ToString());
                    if (this.DocKind != DocTypes.Creditor && this.DocKind != DocTypes.Debtor)
                    {
                        text = text.Replace("%AccountCode%", oleDbDataReader[StringTable.Get(159812)].ToString());
                    }
                    this.MessagesList.Add(new SMSMessage(oleDbDataReader[StringTable.Get(154746)].ToString().Trim(), oleDbDataReader["MobileNo"].ToString(), Formatting.PrepareSmsText(text)));
                }
            }
            oleDbDataReader.Close();
            ConnectionHolder.Connection.Close();
            // The sending form shows modally with every message, including those without a mobile
            // number.
            new SMSSendingForm(this.MessagesList).ShowDialog();
        }

        /// <summary>
        /// Handles the three controls whose Name values InitializeComponent sets to the literals
        /// compared here. For each, the default validation is turned off and failing checks set
        /// ErrorString and ValidateOK false. A passing check leaves the event arguments as they
        /// were.
        /// </summary>
        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            if (e.Control.Name == "PayDate")
            {
                e.PerformDefault = false;
                if (!this.PayDate.Value.HasValue)
                {
                    e.ErrorString = "تاریخ نمی تواند خالی باشد";
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == "Txt_Amount")
            {
                e.PerformDefault = false;
                if (this.Txt_Amount.Text == "")
                {
                    e.ErrorString = "مبلغ پرداخت را وارد نمایید";
                    e.ValidateOK = false;
                    return;
                }
                double amount;
                // An amount that is present but fails double parsing is rejected here.
                if (!double.TryParse(this.Txt_Amount.Text, out amount))
                {
                    e.ErrorString = "مبلغ پرداخت صحیح نیست";
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == "VoucherItems")
            {
                e.PerformDefault = false;
                // Fails only when nothing is selected in the fund combo, whatever the voucher
                // type.
                if (this.VoucherItems.SelectedIndex == -1)
                {
                    e.ErrorString = "مبلغ پرداخت را وارد نمایید";
                    e.ValidateOK = false;
                }
            }
        }

        private void PayGroup_VoucherTypeChanged(object sender, EventArgs e)
        {
            // Only fund payment, index 1, needs a fund, so the combo and its label are disabled
            // for the other types.
            bool enabled = (this.VoucherType.SelectedIndex == 1);
            this.VoucherItems.Enabled = enabled;
            this.LblItems.Enabled = enabled;
        }

        private void CmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds ItemsFilter from ItemsAll, which drops any checks in CL because SetData
            // replaces its items.
            this.ItemsFilter.Clear();
            this.CL.TxtSearch.Text = "";
            int ID = 0;
            // Index 0 is the "all" entry, so ID stays 0. A failed cast in the try also leaves ID
            // at 0, so everyone is shown.
            if (this.CmbFilter.SelectedIndex > 0)
            {
                try
                {
                    ID = ((PayAddGroupForm.PayItem)this.CmbFilter.SelectedItem).Id;
                }
                catch
                {
                }
            }
            foreach (PayAddGroupForm.PayItem payItem in this.ItemsAll)
            {
                // With ID 0 everyone is kept; otherwise only people whose DocTypeID equals the
                // chosen type's Id. For example, choosing a type with Id 5 keeps just the people
                // whose FilterId is 5.
                if (ID == 0)
                {
                    this.ItemsFilter.Add(payItem);
                }
                else if (ID == payItem.FilterId)
                {
                    this.ItemsFilter.Add(payItem);
                }
            }
            // CL receives only labels, and ItemsFilter keeps the Ids in the same order for
            // Cmd_Add_Click to use.
            this.CL.SetData(Array.ConvertAll(this.ItemsFilter.ToArray(), (PayAddGroupForm.PayItem a) => a.Label));
        }

        private void Txt_Amount_TextChanged(object sender, EventArgs e)
        {
            this.Lbl_NumberToString.Text = "";
            if (this.Txt_Amount.Text == "")
            {
                return;
            }
            // For rial the value is divided by ten and spelled out in toman; other currencies are
            // spelled out with their own name. For example, 250000 rial becomes the words for
            // 25000 followed by toman.
            double num = this.Txt_Amount.GetValue();
            if (CurrencyLabel.Currency == "ریال")
            {
                num /= 10.0;
                this.Lbl_NumberToString.Text = Formatting.NumberToWords(num) + " تومان ";
                return;
            }
            this.Lbl_NumberToString.Text = Formatting.NumberToWords(num) + " " + CurrencyLabel.Currency;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the handlers. PayDate, Txt_Amount and
        /// VoucherItems get literal names that validator_ValidatePro matches, and they are marked
        /// required. Cmd_Add and Cmd_Exit become the accept and cancel buttons, and the Load event
        /// runs PayGroup_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PayAddGroupForm));
            this.Cmd_Add = new Button();
            this.Cmd_Exit = new Button();
            this.GrpVoucher = new GroupBox();
            this.PayDate = new ValdaLor.EasyDateTime();
            this.CurrencyLbl = new CurrencyLabel();
            this.Txt_Amount = new NumericTextBox();
            this.TxtDescription = new TextBox();
            this.LblDescription = new Label();
            this.VoucherItems = new ComboBox();
            this.VoucherType = new ComboBox();
            this.LblDate = new Label();
            this.LblItems = new Label();
            this.LblVoucherType = new Label();
            this.LblAmount = new Label();
            this.validator = new ValidatorExtender(this.components);
            this.GrpPersons = new GroupBox();
            this.CL = new EasyListCheckedBox();
            this.CmbFilter = new ComboBox();
            this.LblFilter = new Label();
            this.LblBottomLine = new Label();
            this.Lbl_NumberToString = new Label();
            this.LblAmountInWords = new Label();
            this.GrpVoucher.SuspendLayout();
            this.GrpPersons.SuspendLayout();
            base.SuspendLayout();

            this.Cmd_Add.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cmd_Add.Location = new Point(606, 355);
            this.Cmd_Add.Name = StringTable.Get(2996);
            this.Cmd_Add.Size = new Size(75, 23);
            this.Cmd_Add.TabIndex = 2;
            this.Cmd_Add.Text = StringTable.Get(33296);
            this.Cmd_Add.UseVisualStyleBackColor = true;
            this.Cmd_Add.Click += new EventHandler(this.Cmd_Add_Click);

            this.Cmd_Exit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cmd_Exit.DialogResult = DialogResult.Cancel;
            this.Cmd_Exit.Location = new Point(687, 355);
            this.Cmd_Exit.Name = StringTable.Get(33306);
            this.Cmd_Exit.Size = new Size(75, 23);
            this.Cmd_Exit.TabIndex = 3;
            this.Cmd_Exit.Text = StringTable.Get(33328);
            this.Cmd_Exit.UseVisualStyleBackColor = true;
            this.Cmd_Exit.Click += new EventHandler(this.Cmd_Exit_Click);

            this.GrpVoucher.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.GrpVoucher.Controls.Add(this.Lbl_NumberToString);
            this.GrpVoucher.Controls.Add(this.LblAmountInWords);
            this.GrpVoucher.Controls.Add(this.PayDate);
            this.GrpVoucher.Controls.Add(this.CurrencyLbl);
            this.GrpVoucher.Controls.Add(this.Txt_Amount);
            this.GrpVoucher.Controls.Add(this.TxtDescription);
            this.GrpVoucher.Controls.Add(this.LblDescription);
            this.GrpVoucher.Controls.Add(this.VoucherItems);
            this.GrpVoucher.Controls.Add(this.VoucherType);
            this.GrpVoucher.Controls.Add(this.LblDate);
            this.GrpVoucher.Controls.Add(this.LblItems);
            this.GrpVoucher.Controls.Add(this.LblVoucherType);
            this.GrpVoucher.Controls.Add(this.LblAmount);
            this.GrpVoucher.Location = new Point(392, 12);
            this.GrpVoucher.Name = StringTable.Get(3696);
            this.GrpVoucher.Size = new Size(370, 337);
            this.GrpVoucher.TabIndex = 1;
            this.GrpVoucher.TabStop = false;
            this.GrpVoucher.Text = StringTable.Get(681062);

            this.PayDate.AccessibleName = StringTable.Get(8594);
            this.PayDate.CalendarRightToLeft = RightToLeft.Yes;
            this.PayDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            this.PayDate.Font = new Font(StringTable.Get(3110), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.PayDate.Location = new Point(112, 27);
            this.PayDate.Name = "PayDate";
            this.validator.SetRequired(this.PayDate, true);
            this.PayDate.RightToLeft = RightToLeft.No;
            this.PayDate.Size = new Size(164, 22);
            this.PayDate.TabIndex = 2;
            this.PayDate.UsePersianFormat = true;

            this.CurrencyLbl.Font = new Font(StringTable.Get(3110), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.CurrencyLbl.Location = new Point(50, 61);
            this.CurrencyLbl.Name = StringTable.Get(623946);
            this.CurrencyLbl.Size = new Size(55, 13);
            this.CurrencyLbl.TabIndex = 62;
            this.CurrencyLbl.Text = "ریال";

            this.Txt_Amount.AcceptNegative = false;
            this.Txt_Amount.AccessibleName = StringTable.Get(27624);
            this.Txt_Amount.Format = StringTable.Get(10908);
            this.Txt_Amount.HasDecimal = true;
            this.Txt_Amount.Location = new Point(112, 58);
            this.Txt_Amount.MaxLength = 17;
            this.Txt_Amount.Name = "Txt_Amount";
            this.validator.SetRequired(this.Txt_Amount, true);
            this.Txt_Amount.RightToLeft = RightToLeft.No;
            this.Txt_Amount.Size = new Size(164, 21);
            this.Txt_Amount.TabIndex = 3;
            this.Txt_Amount.TextChanged += new EventHandler(this.Txt_Amount_TextChanged);

            this.TxtDescription.AcceptsReturn = true;
            this.TxtDescription.AccessibleName = StringTable.Get(154104);
            this.TxtDescription.Location = new Point(18, 139);
            this.TxtDescription.Multiline = true;
            this.TxtDescription.Name = StringTable.Get(473162);
            this.TxtDescription.Size = new Size(258, 132);
            this.TxtDescription.TabIndex = 6;

            this.LblDescription.AutoSize = true;
            this.LblDescription.Location = new Point(282, 142);
            this.LblDescription.Name = StringTable.Get(13640);
            this.LblDescription.Size = new Size(51, 13);
            this.LblDescription.TabIndex = 10;
            this.LblDescription.Text = StringTable.Get(8086);

            this.VoucherItems.AccessibleName = StringTable.Get(158760);
            this.VoucherItems.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.VoucherItems.DropDownStyle = ComboBoxStyle.DropDownList;
            this.VoucherItems.FormattingEnabled = true;
            this.VoucherItems.Location = new Point(112, 112);
            this.VoucherItems.Name = "VoucherItems";
            this.validator.SetRequired(this.VoucherItems, true);
            this.VoucherItems.Size = new Size(164, 21);
            this.VoucherItems.TabIndex = 5;

            this.VoucherType.AccessibleName = StringTable.Get(674980);
            this.VoucherType.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.VoucherType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.VoucherType.FormattingEnabled = true;
            this.VoucherType.Items.AddRange(new object[] { StringTable.Get(681104), StringTable.Get(681136), StringTable.Get(681178) });
            this.VoucherType.Location = new Point(112, 85);
            this.VoucherType.Name = StringTable.Get(670228);
            this.VoucherType.Size = new Size(164, 21);
            this.VoucherType.TabIndex = 4;
            this.VoucherType.SelectedIndexChanged += new EventHandler(this.PayGroup_VoucherTypeChanged);

            this.LblDate.AutoSize = true;
            this.LblDate.Location = new Point(282, 31);
            this.LblDate.Name = StringTable.Get(13624);
            this.LblDate.Size = new Size(32, 13);
            this.LblDate.TabIndex = 9;
            this.LblDate.Text = StringTable.Get(473438);

            this.LblItems.AutoSize = true;
            this.LblItems.Location = new Point(282, 115);
            this.LblItems.Name = StringTable.Get(651708);
            this.LblItems.Size = new Size(58, 13);
            this.LblItems.TabIndex = 0;
            this.LblItems.Text = StringTable.Get(664352);

            this.LblVoucherType.AutoSize = true;
            this.LblVoucherType.Location = new Point(282, 88);
            this.LblVoucherType.Name = StringTable.Get(2774);
            this.LblVoucherType.Size = new Size(62, 13);
            this.LblVoucherType.TabIndex = 0;
            this.LblVoucherType.Text = StringTable.Get(681216);

            this.LblAmount.AutoSize = true;
            this.LblAmount.Location = new Point(282, 61);
            this.LblAmount.Name = StringTable.Get(2908);
            this.LblAmount.Size = new Size(31, 13);
            this.LblAmount.TabIndex = 0;
            this.LblAmount.Text = StringTable.Get(681242);

            this.validator.ValidatePro += new EventHandler<ValidateProEventArgs>(this.validator_ValidatePro);

            this.GrpPersons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.GrpPersons.Controls.Add(this.CL);
            this.GrpPersons.Controls.Add(this.CmbFilter);
            this.GrpPersons.Controls.Add(this.LblFilter);
            this.GrpPersons.Location = new Point(12, 12);
            this.GrpPersons.Name = StringTable.Get(3036);
            this.GrpPersons.Size = new Size(374, 337);
            this.GrpPersons.TabIndex = 0;
            this.GrpPersons.TabStop = false;
            this.GrpPersons.Text = StringTable.Get(681256);

            this.CL.Font = new Font(StringTable.Get(3110), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.CL.Location = new Point(6, 56);
            this.CL.Name = StringTable.Get(681284);
            this.CL.RightToLeft = RightToLeft.Yes;
            this.CL.Size = new Size(358, 270);
            this.CL.TabIndex = 29;

            this.CmbFilter.AccessibleName = StringTable.Get(670286);
            this.CmbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbFilter.FormattingEnabled = true;
            this.CmbFilter.Location = new Point(122, 28);
            this.CmbFilter.Name = StringTable.Get(479752);
            this.CmbFilter.Size = new Size(164, 21);
            this.CmbFilter.TabIndex = 0;
            this.CmbFilter.SelectedIndexChanged += new EventHandler(this.CmbFilter_SelectedIndexChanged);

            this.LblFilter.AutoSize = true;
            this.LblFilter.Location = new Point(292, 31);
            this.LblFilter.Name = StringTable.Get(4754);
            this.LblFilter.Size = new Size(71, 13);
            this.LblFilter.TabIndex = 28;
            this.LblFilter.Text = StringTable.Get(487256);

            this.LblBottomLine.BackColor = Color.FromArgb(255, 128, 128);
            this.LblBottomLine.Dock = DockStyle.Bottom;
            this.LblBottomLine.Location = new Point(0, 385);
            this.LblBottomLine.Name = StringTable.Get(681306);
            this.LblBottomLine.Size = new Size(774, 5);
            this.LblBottomLine.TabIndex = 17;
            this.LblBottomLine.TextAlign = ContentAlignment.MiddleCenter;

            this.Lbl_NumberToString.Location = new Point(18, 274);
            this.Lbl_NumberToString.Name = StringTable.Get(681328);
            this.Lbl_NumberToString.Size = new Size(258, 50);
            this.Lbl_NumberToString.TabIndex = 80;

            this.LblAmountInWords.AutoSize = true;
            this.LblAmountInWords.Location = new Point(282, 274);
            this.LblAmountInWords.Name = StringTable.Get(14116);
            this.LblAmountInWords.Size = new Size(73, 13);
            this.LblAmountInWords.TabIndex = 79;
            this.LblAmountInWords.Text = StringTable.Get(8056);

            base.AcceptButton = this.Cmd_Add;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.Cmd_Exit;
            base.ClientSize = new Size(774, 390);
            base.Controls.Add(this.LblBottomLine);
            base.Controls.Add(this.GrpPersons);
            base.Controls.Add(this.Cmd_Add);
            base.Controls.Add(this.Cmd_Exit);
            base.Controls.Add(this.GrpVoucher);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject(StringTable.Get(27300));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = StringTable.Get(681348);
            this.Text = StringTable.Get(681382);
            base.Load += new EventHandler(this.PayGroup_Load);
            this.GrpVoucher.ResumeLayout(false);
            this.GrpVoucher.PerformLayout();
            this.GrpPersons.ResumeLayout(false);
            this.GrpPersons.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
