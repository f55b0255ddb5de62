/*
 * Implements a Windows Forms dialog that adds a new row to, or edits an existing row in, the
 * BS_Transaction table for a chosen person. The constructors store the row ID and optional preset
 * values. PayAddForm_Load fills two in-memory person lists and their combo boxes from the Person
 * table and, when editing, loads the row's values into the controls. buttonOK_Click validates the
 * input, then inserts or updates the row through parameterised OleDb commands and closes the
 * dialog. After a successful insert it may send an automatic SMS. The combo box of kinds decides
 * whether an account is used and whether the details panel is shown.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyBourse.Financial
{
  /// <summary>
  /// Dialog state: m_id is 0 for a new row and is the row ID when editing. m_personList must hold
  /// the same items in the same order as comboPerson.Items, because saving reads the person through
  /// comboPerson.SelectedIndex.
  /// </summary>
  public class PayAddForm : LocalForm
  {
    bool m_firstLoad = true;
    int m_id;
    int m_price;
    int m_personID;
    List<PersonItem> m_personList = new List<PersonItem>();
    List<PersonItem> m_accountList = new List<PersonItem>();

    private System.ComponentModel.IContainer components = null;
    private GroupBox groupBoxMain;
    private ValidatorExtender validator;
    private Button buttonOK;
    private Button buttonCancel;
    private Label labelPerson;
    private Label labelAmount;
    private Label labelDate;
    private ComboBox comboKind;
    private Label labelKind;
    private ComboBox comboAccount;
    private Label labelAccount;
    private TextBox textDescription;
    private Label labelDescription;
    private NumericTextBox textAmount;
    private EasyCompletionComboBox comboPerson;
    private CurrencyLabel currencyLabel;
    private Button buttonAddPerson;
    private ValdaLor.EasyDateTime dateReg;
    private Label labelBottomLine;
    private GroupBox groupBoxDetails;
    private ToolStrip toolStripDetails;
    private ToolStripButton toolButtonAdd;
    private ToolStripButton toolButtonDelete;
    private ListView listDetails;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private ColumnHeader columnHeader6;
    private ColumnHeader columnHeader7;
    private ColumnHeader columnHeader8;
    private ToolStripButton toolButtonAutoSize;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel statusLabel1;
    private ToolStripStatusLabel statusLabel2;
    private ToolStripStatusLabel statusLabel3;
    private ToolStripStatusLabel statusLabel4;
    private ColumnHeader columnHeader9;
    private Label labelAmountText;
    private Label labelAmountTextTitle;
    private TextBox textVoucherNumber;
    private Label labelVoucherNumber;
    private Button buttonPersonOption;
    private ToolTip toolTip;

    /// <summary>
    /// Combo box entry for one Person row. ToString returns PersonName, so both combo boxes show
    /// and match on that text. SMSPhone always keeps the raw Mobile1 value, even when PersonName
    /// also has the mobile appended.
    /// </summary>
    struct PersonItem
    {
      public int PersonId;
      public string PersonName;
      //---------------------------
      public string SMSPhone;
      public override string ToString()
      {
        return this.PersonName;
      }
    }

    //------------------------
    public PayAddForm(int id)
    {
      // The controls must exist before the code below changes their visibility or the items in
      // comboKind.
      this.InitializeComponent();

      m_id = id;
      // Any positive id marks the dialog as opening an existing row.
      if (id > 0)
        m_firstLoad = false;

      Utils.EditListViewCurrency(ref this.listDetails);

      // In the Finance, Loan and Bourse products the person-info button is hidden and the third
      // kind is removed, which leaves only the first two kinds to choose from.
      if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
      {
        this.buttonPersonOption.Visible = false;
        this.comboKind.Items.RemoveAt(2);
      }
      // When ControlTools.BlockMenu returns true for this code, the add-person button is both
      // disabled and hidden.
      if (ValdaLor.Classes.ControlTools.BlockMenu("452663"))
        this.buttonAddPerson.Enabled = this.buttonAddPerson.Visible = false;
    }

    //--------------------------------
    public PayAddForm(int id, int personID, double price, string desc)
    {
      // Takes a preset person, amount and description. m_personID is applied at the end of
      // PayAddForm_Load, after the person list has been filled.
      this.InitializeComponent();

      m_id = id;
      m_personID = personID;
      this.textAmount.Text = price.ToString();
      this.textDescription.Text = desc;

      Utils.EditListViewCurrency(ref this.listDetails);

      // Unlike the first constructor, this one leaves all three kinds in comboKind.
      if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
      {
        this.buttonPersonOption.Visible = false;
      }
      if (ValdaLor.Classes.ControlTools.BlockMenu("452663"))
        this.buttonAddPerson.Enabled = this.buttonAddPerson.Visible = false;

      // A second BlockMenu code controls the person-info button separately.
      if (ValdaLor.Classes.ControlTools.BlockMenu("657067"))
        this.buttonPersonOption.Visible = this.buttonPersonOption.Enabled = false;

    }

    //--------------------------------
    private void PayAddForm_Load(object sender, System.EventArgs e)
    {
      // Setting SelectedIndex raises comboKind_SelectedIndexChanged, which resizes the form and
      // sets whether the account controls are enabled.
      comboKind.SelectedIndex = 0;
      // In Bourse mode the kind is fixed at the person-account entry and cannot be changed, and
      // TextReplace changes three wordings in the form's controls.
      if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
      {
        comboKind.SelectedIndex = 1;
        comboKind.Enabled = false;

        Utils.TextReplace(this, "مبلغ", "تعداد");
        Utils.TextReplace(this, "مشتری / حامي مالی", "کارگزار");
        Utils.TextReplace(this, "بابت", "شرح");
      }

      this.dateReg.Value = DateTime.Today;

      // An EnterDateLanguage value of 1 switches the date picker away from the Persian calendar
      // format.
      if (Utils.DisplayData.EnterDateLanguage == 1)
        this.dateReg.UsePersianFormat = false;

      Utils.OpenConnection();

      // load person
      string strSQL;
      // Loads the non-account persons (IsSaham = 0), sorted by CorpName and then NameFamily. Each
      // row is added to m_personList and comboPerson in the same order.
      strSQL = "Select [ID], NameFamily, CorpName, Mobile1, Mobile2, Surname From Person Where IsSaham = 0 Order by CorpName , [NameFamily]";
      OleDbCommand objDBCommand = new OleDbCommand(strSQL, AppData.ConnectionHolder.Connection);
      OleDbDataReader Reader = objDBCommand.ExecuteReader();

      while (Reader.Read())
      {
        PersonItem person = new PersonItem();
        person.PersonId = (int)Reader["ID"];
        person.PersonName = Reader["NameFamily"].ToString();

        // With ShowMobile equal to 2 and a mobile present, the display name becomes
        // "NameFamily-Mobile1", for example "N" and "M" give "N-M".
        if (Utils.DisplayData.ShowMobile == 2 && Reader["Mobile1"].ToString() != "")
        {
          person.PersonName += "-" + Reader["Mobile1"].ToString();
        }
        person.SMSPhone = Reader["Mobile1"].ToString();

        m_personList.Add(person);
        this.comboPerson.Items.Add(person);
      }
      Reader.Close();

      // load account person
      strSQL = "Select [ID], NameFamily, CorpName From Person Where IsSaham = 1 Order by CorpName , [NameFamily]";
      // Loads the account persons (IsSaham = 1) into m_accountList and comboAccount.
      objDBCommand = new OleDbCommand(strSQL, AppData.ConnectionHolder.Connection);
      Reader = objDBCommand.ExecuteReader();

      while (Reader.Read())
      {
        PersonItem personSaham = new PersonItem();
        personSaham.PersonId = (int)Reader["ID"];
        personSaham.PersonName = Reader["NameFamily"].ToString();

        m_accountList.Add(personSaham);
        // m_accountList keeps a row with ID 0 but the combo does not, so combo indexes may
        // not line up with this list. Read the account from SelectedItem, not by index.
        if (personSaham.PersonId != 0)
          this.comboAccount.Items.Add(personSaham);
      }
      Reader.Close();


      // Edit mode: reads the stored row and copies its values into the controls.
      if (m_id != 0)
      {
        // Modify
        strSQL = "Select * From BS_Transaction Where ID = " + m_id.ToString();
        objDBCommand = new OleDbCommand(strSQL, AppData.ConnectionHolder.Connection);
        Reader = objDBCommand.ExecuteReader();

        Reader.Read();
        // Selects the stored person by searching the in-memory list for a matching PersonID and
        // setting the combo text to that person's display name.
        this.comboPerson.Text = m_personList.Find(delegate(PersonItem person)
        {
          return person.PersonId == int.Parse(Reader["PersonID"].ToString());
        }).PersonName;

        this.textAmount.Text = Reader["Amount"].ToString();
        dateReg.Value = (DateTime)Reader["RegDate"];
        this.textDescription.Text = Reader["Description"].ToString();
        this.textVoucherNumber.Text = Reader["VoucherNumber"].ToString();
        // Kind is stored as a 1-based value, so a stored 2 selects index 1.
        this.comboKind.SelectedIndex = int.Parse(Reader["Kind"].ToString()) - 1;

        PersonItem account = new PersonItem();
        account.PersonId = int.Parse(Reader["AccountID"].ToString());

        // Accounts are looked up only when the stored AccountID is positive. A capital entry is
        // saved with AccountID 0.
        if (comboAccount.Items.Count > 0 && account.PersonId > 0)
        {
          this.comboAccount.Text = m_accountList.Find(delegate(PersonItem item)
          {
            return item.PersonId == account.PersonId;
          }).PersonName;
        }

        // In the accounting products, a row whose OrginalBTForID is not "0" keeps its person
        // fixed: the person combo and the add-person button are disabled.
        if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)
        {
          if (Reader["OrginalBTForID"].ToString() != "0")
          {
            this.comboPerson.Enabled = this.buttonAddPerson.Enabled = false;
          }
        }

        Reader.Close();
      }
      else
      {
        // For a new row whose first account has a non-zero ID, the dialog defaults to the
        // person-account kind with that account selected.
        if (m_accountList.Count > 0 && m_accountList[0].PersonId != 0)
        {
          this.comboKind.SelectedIndex = 1;
          this.comboAccount.Text = m_accountList[0].PersonName;
        }
      }

      // Makes sure some account is selected whenever accounts exist, so the comboAccount required
      // check can pass.
      if (comboAccount.Items.Count > 0 && this.comboAccount.SelectedIndex == -1)
        this.comboAccount.SelectedIndex = 0;

      AppData.ConnectionHolder.Connection.Close();

      // Applies the person preset from the second constructor. This runs after the edit-mode load,
      // so it overrides any person loaded there.
      if (m_personID > 0)
      {
        this.comboPerson.Text = m_personList.Find(delegate(PersonItem person)
        {
          return person.PersonId == m_personID;
        }).PersonName;
      }
    }

    //--------------------------------
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    //--------------------------------
    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      // The validator runs the required checks and validator_ValidatePro. Any failure keeps the
      // dialog open.
      if (!this.validator.Validate())
        return;

      // A date later than today needs the user's confirmation. Answering No returns without
      // saving.
      if (this.dateReg.Value > DateTime.Today)
      {
        if (MessageBoxFa.Show("تاریخ از امروز بزرگتر است؟", "اخطار", MessageBoxFaButtons.YesNo,
          MessageBoxFaIcon.Question) == MBFDialogResult.No)
          return;
      }

      Utils.OpenConnection();

      // account
      int accountID = -1;
      string accountName = "";

      // Index 0 saves AccountID 0 with a fixed capital account name. Index 1 saves the selected
      // account's ID and name. Any other index leaves -1 and an empty name.
      if (this.comboKind.SelectedIndex == 0)
      {
        accountID = 0;
        accountName = "سرمایه";
      }
      else if (this.comboKind.SelectedIndex == 1)
      {
        PersonItem account = (PersonItem)this.comboAccount.SelectedItem;
        accountID = account.PersonId;
        accountName = account.PersonName;
      }

      // add
      bool isAdd = false;
      // Insert path. The new ID is Max(ID) + 1. On an empty table the scalar cannot be cast to
      // int, the exception is swallowed and newID stays 0, so the first row gets ID 1.
      if (m_id == 0)
      {
        isAdd = true;
        int newID = 0;
        try
        {
          newID = (int)AppData.ConnectionHolder.ExecuteScalar("Select Max(ID) from BS_Transaction");
        }
        catch { }

        newID = newID + 1;
        string strSQL = "Insert into BS_Transaction (ID, RegDate, PersonID,Person,Amount,Description,Kind,AccountID,AccountName,UserID , VoucherNumber) " +
                         " Values (@ID, @RegDate, @PersonID,@Person,@Amount,@Description,@Kind,@AccountID,@AccountName,@UserID , @VoucherNumber)";
        // OleDb binds parameters by their position, so the AddWithValue calls must follow the
        // order of the placeholders in the SQL text.
        OleDbCommand objDBCommand = new OleDbCommand(strSQL, AppData.ConnectionHolder.Connection);
        objDBCommand.Parameters.AddWithValue("@ID", newID);
        objDBCommand.Parameters.AddWithValue("@RegDate", dateReg.Value);
        // The person comes from m_personList at the combo's selected index, which relies on the
        // list and the combo items being kept in the same order.
        objDBCommand.Parameters.AddWithValue("@PersonID", m_personList[this.comboPerson.SelectedIndex].PersonId);
        objDBCommand.Parameters.AddWithValue("@Person", m_personList[this.comboPerson.SelectedIndex].PersonName);
        // Amount is sent as the raw text of the box, not as a number.
        objDBCommand.Parameters.AddWithValue("@Amount", this.textAmount.Text);
        objDBCommand.Parameters.AddWithValue("@Description", this.textDescription.Text);
        // Stored 1-based, matching the Kind - 1 used when loading.
        objDBCommand.Parameters.AddWithValue("@Kind", this.comboKind.SelectedIndex + 1);
        objDBCommand.Parameters.AddWithValue("@AccountID", accountID);
        objDBCommand.Parameters.AddWithValue("@AccountName", accountName);
        objDBCommand.Parameters.AddWithValue("@UserID", ValdaLor.Classes.User.CurrentUser.ID);
        objDBCommand.Parameters.AddWithValue("@VoucherNumber", this.textVoucherNumber.Text);
        objDBCommand.ExecuteNonQuery();

        // Records the new ID so that SendSMS can query the row that was just inserted.
        m_id = newID;
      }
      else
      {
        // modify
        string strSQL = "Update BS_Transaction Set RegDate = @RegDate , PersonID = @PersonID , Person = @Person  , Amount = @Amount ,"
                         + " Description = @Description, Kind = @Kind, AccountID = @AccountID, AccountName = @AccountName, UserID = @UserID , VoucherNumber = @VoucherNumber " +
                         " Where ID = @Where_ID";
        // Update path. It sets the same columns as the insert, except ID.
        OleDbCommand objDBCommand = new OleDbCommand(strSQL, AppData.ConnectionHolder.Connection);
        objDBCommand.Parameters.AddWithValue("@RegDate", dateReg.Value);
        objDBCommand.Parameters.AddWithValue("@PersonID", m_personList[this.comboPerson.SelectedIndex].PersonId);
        objDBCommand.Parameters.AddWithValue("@Person", m_personList[this.comboPerson.SelectedIndex].PersonName);
        objDBCommand.Parameters.AddWithValue("@Amount", this.textAmount.Text);
        objDBCommand.Parameters.AddWithValue("@Description", this.textDescription.Text);
        objDBCommand.Parameters.AddWithValue("@Kind", this.comboKind.SelectedIndex + 1);
        objDBCommand.Parameters.AddWithValue("@AccountID", accountID);
        objDBCommand.Parameters.AddWithValue("@AccountName", accountName);
        objDBCommand.Parameters.AddWithValue("@UserID", ValdaLor.Classes.User.CurrentUser.ID);
        objDBCommand.Parameters.AddWithValue("@VoucherNumber", this.textVoucherNumber.Text);

        // Binds to @Where_ID by position, because it is the last parameter added and the last
        // placeholder in the SQL.
        objDBCommand.Parameters.AddWithValue("@ID", m_id);
        objDBCommand.ExecuteNonQuery();
      }

      // The SMS is sent only after the connection is closed and the dialog result is set, and only
      // for inserts.
      AppData.ConnectionHolder.Connection.Close();
      this.DialogResult = DialogResult.OK;
      this.Close();

      if (isAdd)
        SendSMS();
    }

    //-----------------------------
    private void SendSMS()
    {
      // Stops without sending when the selected person has no mobile number or SMS is turned off.
      if (m_personList[this.comboPerson.SelectedIndex].SMSPhone == "")
        return;

      if (!SMS.Enable)
        return;


      string strSQL = "";
      string sendStatus = "";
      // Uses SMS section 1, the same number passed to SendAutoSectionSMS. A message is sent only
      // when that section has AutoSend set.
      SMSSection sec = Array.Find(AppState.AppContext.SmsSections, delegate(SMSSection sectionItem)
      {
        return sectionItem.ID == 1;
      });
      if (sec.AutoSend)
      {
        // The field names to be filled from the query result of the new row. sendStatus receives
        // the outcome, which is not used here.
        string[] fields = new string[] { "AccountName", "AccountID", "AccountKind", "RegDate", "Amount",
                                          "Description", "Person", "VoucherNumber", "NameFamily" };
        strSQL = "Select * From BS_Transaction Where ID = " + m_id.ToString();
        sendStatus = "";
        SMS.SendAutoSectionSMS(1, strSQL, fields, out sendStatus);
      }
    }


    //-----------------------
    private void validator_ValidatePro(object sender, ValdaLor.Controls.ValidateProEventArgs e)
    {
      // Each branch sets PerformDefault to false so that only these checks apply to that control.
      // An empty person text is reported as required. Text that matches no item leaves
      // SelectedIndex at -1 and is reported as invalid.
      if (e.Control.Name == "comboPerson")
      {
        e.PerformDefault = false;
        if (this.comboPerson.Text == "")
        {
          e.ErrorString = "اجباری است";
          e.ValidateOK = false;
          return;
        }

        if (this.comboPerson.SelectedIndex == -1)
        {
          e.ErrorString = "نا معتبر است";
          e.ValidateOK = false;
          return;
        }
      }

      if (e.Control.Name == "dateReg")
      {
        e.PerformDefault = false;
        if (this.dateReg.Value == null)
        {
          e.ErrorString = "تاریخ صحیح نمی باشد";
          e.ValidateOK = false;
          return;
        }
      }

      // The amount must not be empty and must parse as a double. For example, "12a" fails the
      // TryParse check.
      if (e.Control.Name == "textAmount")
      {
        e.PerformDefault = false;
        if (this.textAmount.Text == "")
        {
          e.ErrorString = "اجباری است";
          e.ValidateOK = false;
          return;
        }

        double price;
        if (!double.TryParse(this.textAmount.Text, out price))
        {
          e.ErrorString = "نا معتبر است";
          e.ValidateOK = false;
          return;
        }
      }

      // An account must be selected. The validator checks comboAccount even when the chosen kind
      // does not use an account.
      if (e.Control.Name == "comboAccount")
      {
        e.PerformDefault = false;
        if (this.comboAccount.SelectedIndex == -1)
        {
          e.ErrorString = "اجباری است";
          e.ValidateOK = false;
          return;
        }
      }
    }

    //---------------------------
    private void comboKind_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Resets to the collapsed layout (height 275, details hidden, account disabled) before
      // applying the kind. Index 1 enables the account, and index 2 enlarges the form to 450 and
      // shows the details group.
      this.labelAccount.Enabled = this.comboAccount.Enabled = false;
      this.Size = new System.Drawing.Size(this.Size.Width, 275);
      this.groupBoxDetails.Visible = false;
      if (this.comboKind.SelectedIndex == 1)
      {
        this.labelAccount.Enabled = this.comboAccount.Enabled = true;
      }
      else if (this.comboKind.SelectedIndex == 2)
      {
        this.Size = new System.Drawing.Size(this.Size.Width, 450);
        this.groupBoxDetails.Visible = true;
      }
    }

    //-------------------------
    private void buttonAddPerson_Click(object sender, System.EventArgs e)
    {
      // After the add-person dialog returns OK, the person with the highest ID is read back and
      // treated as the one just added.
      EasyBourse.Framework.PersonAddForm frm = new EasyBourse.Framework.PersonAddForm(0, -1);

      if (frm.ShowDialog() == DialogResult.OK)
      {
        Utils.OpenConnection();
        string strSQL = "Select Top 1 [ID], NameFamily, CorpName, Mobile1, Mobile2, Surname From Person Order by [ID] Desc";
        OleDbCommand objDBCommand = new OleDbCommand(strSQL, AppData.ConnectionHolder.Connection);
        OleDbDataReader Reader = objDBCommand.ExecuteReader();

        Reader.Read();
        PersonItem person = new PersonItem();
        person.PersonId = (int)Reader["ID"];
        person.PersonName = Reader["NameFamily"].ToString();

        if (Utils.DisplayData.ShowMobile == 2 && Reader["Mobile1"].ToString() != "")
          person.PersonName += "-" + Reader["Mobile1"].ToString();
        person.SMSPhone = Reader["Mobile1"].ToString();

        // Appends to both the list and the combo so that their indexes stay aligned, then selects
        // the new person by its display text.
        m_personList.Add(person);
        this.comboPerson.Items.Add(person);
        this.comboPerson.Text = person.PersonName;

        Reader.Close();
        AppData.ConnectionHolder.Connection.Close();
      }
    }

    //----------------------
    private void listDetails_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The delete tool button is enabled only while at least one detail row is selected.
      if (this.listDetails.SelectedItems.Count > 0)
        this.toolButtonDelete.Enabled = true;
      else
        this.toolButtonDelete.Enabled = false;
    }

    private void toolButtonAutoSize_Click(object sender, System.EventArgs e)
    {
      ValdaLor.Classes.ControlTools.ListAutoSizeColumns(this.listDetails);
    }

    private void toolButtonAdd_Click(object sender, System.EventArgs e)
    {

    }

    private void toolButtonDelete_Click(object sender, System.EventArgs e)
    {

    }

    //--------------------
    private void textAmount_TextChanged(object sender, System.EventArgs e)
    {
      this.labelAmountText.Text = "";
      if (this.textAmount.Text == "")
        return;

      // Converts the typed amount to a display string. When the currency is the one the designer
      // sets on currencyLabel, the value is multiplied by 10 before formatting, so 1,500 is shown
      // as 15,000 followed by the other unit.
      double price = this.textAmount.GetValue();
      if (CurrencyLabel.Currency == "تومان")
      {
        price = price * 10;
        this.labelAmountText.Text = Formatters.Formatting.MakeCurrencyString(price) + "ریال";
      }
      else
        this.labelAmountText.Text = Formatters.Formatting.MakeCurrencyString(price) + " " + CurrencyLabel.Currency;
    }

    private void buttonPersonOption_Click(object sender, System.EventArgs e)
    {

    }

    private void comboPerson_SelectedIndexChanged(object sender, System.EventArgs e)
    {

    }

    //--------------------
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container, which holds the validator and the tooltip, before the
      // base form cleans up.
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    //--------------------
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayAddForm));
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.groupBoxDetails = new System.Windows.Forms.GroupBox();
      this.listDetails = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
      this.toolStripDetails = new System.Windows.Forms.ToolStrip();
      this.toolButtonAdd = new System.Windows.Forms.ToolStripButton();
      this.toolButtonDelete = new System.Windows.Forms.ToolStripButton();
      this.toolButtonAutoSize = new System.Windows.Forms.ToolStripButton();
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
      this.labelBottomLine = new System.Windows.Forms.Label();
      this.groupBoxMain = new System.Windows.Forms.GroupBox();
      this.buttonPersonOption = new System.Windows.Forms.Button();
      this.textVoucherNumber = new System.Windows.Forms.TextBox();
      this.labelVoucherNumber = new System.Windows.Forms.Label();
      this.labelAmountText = new System.Windows.Forms.Label();
      this.labelAmountTextTitle = new System.Windows.Forms.Label();
      this.dateReg = new ValdaLor.EasyDateTime();
      this.buttonAddPerson = new System.Windows.Forms.Button();
      this.currencyLabel = new ValdaLor.Controls.CurrencyLabel();
      this.comboPerson = new ValdaLor.Controls.EasyCompletionComboBox();
      this.textAmount = new ValdaLor.Controls.NumericTextBox();
      this.textDescription = new System.Windows.Forms.TextBox();
      this.labelDescription = new System.Windows.Forms.Label();
      this.comboAccount = new System.Windows.Forms.ComboBox();
      this.comboKind = new System.Windows.Forms.ComboBox();
      this.labelDate = new System.Windows.Forms.Label();
      this.labelAccount = new System.Windows.Forms.Label();
      this.labelKind = new System.Windows.Forms.Label();
      this.labelAmount = new System.Windows.Forms.Label();
      this.labelPerson = new System.Windows.Forms.Label();
      this.validator = new ValdaLor.Controls.ValidatorExtender(this.components);
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.groupBoxDetails.SuspendLayout();
      this.toolStripDetails.SuspendLayout();
      this.statusStrip.SuspendLayout();
      this.groupBoxMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonOK.Location = new System.Drawing.Point(526, 386);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 8;
      this.buttonOK.Text = "تایید";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(607, 386);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 9;
      this.buttonCancel.Text = "انصراف";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // groupBoxDetails
      // 
      this.groupBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxDetails.Controls.Add(this.listDetails);
      this.groupBoxDetails.Controls.Add(this.toolStripDetails);
      this.groupBoxDetails.Controls.Add(this.statusStrip);
      this.groupBoxDetails.Location = new System.Drawing.Point(12, 210);
      this.groupBoxDetails.Name = "groupBoxDetails";
      this.groupBoxDetails.Size = new System.Drawing.Size(670, 170);
      this.groupBoxDetails.TabIndex = 18;
      this.groupBoxDetails.TabStop = false;
      this.groupBoxDetails.Text = "جزئیات";
      // 
      // listDetails
      // 
      this.listDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
      this.listDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listDetails.FullRowSelect = true;
      this.listDetails.GridLines = true;
      this.listDetails.HideSelection = false;
      this.listDetails.Location = new System.Drawing.Point(3, 42);
      this.listDetails.Name = "listDetails";
      this.listDetails.RightToLeftLayout = true;
      this.listDetails.Size = new System.Drawing.Size(664, 103);
      this.listDetails.TabIndex = 66;
      this.listDetails.UseCompatibleStateImageBehavior = false;
      this.listDetails.View = System.Windows.Forms.View.Details;
      this.listDetails.SelectedIndexChanged += new System.EventHandler(this.listDetails_SelectedIndexChanged);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "ردیف";
      this.columnHeader1.Width = 45;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "کد";
      this.columnHeader2.Width = 70;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "نام";
      this.columnHeader3.Width = 80;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "بابت";
      this.columnHeader4.Width = 80;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "تعداد";
      this.columnHeader5.Width = 70;
      // 
      // columnHeader6
      // 
      this.columnHeader6.Text = "مبلغ";
      this.columnHeader6.Width = 80;
      // 
      // columnHeader7
      // 
      this.columnHeader7.Text = "مالیات";
      this.columnHeader7.Width = 70;
      // 
      // columnHeader8
      // 
      this.columnHeader8.Text = "تاریخ";
      this.columnHeader8.Width = 70;
      // 
      // columnHeader9
      // 
      this.columnHeader9.Text = "توضیحات";
      this.columnHeader9.Width = 70;
      // 
      // toolStripDetails
      // 
      this.toolStripDetails.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStripDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButtonAdd,
            this.toolButtonDelete,
            this.toolButtonAutoSize});
      this.toolStripDetails.Location = new System.Drawing.Point(3, 17);
      this.toolStripDetails.Name = "toolStripDetails";
      this.toolStripDetails.Size = new System.Drawing.Size(664, 25);
      this.toolStripDetails.TabIndex = 65;
      this.toolStripDetails.Text = "toolStripDetails";
      // 
      // toolButtonAdd
      // 
      this.toolButtonAdd.Image = EasyBourse.Properties.Resources.Add;
      this.toolButtonAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolButtonAdd.Name = "toolButtonAdd";
      this.toolButtonAdd.Size = new System.Drawing.Size(52, 22);
      this.toolButtonAdd.Text = "جدید";
      this.toolButtonAdd.ToolTipText = "افزودن ردیف";
      this.toolButtonAdd.Click += new System.EventHandler(this.toolButtonAdd_Click);
      // 
      // toolButtonDelete
      // 
      this.toolButtonDelete.Enabled = false;
      this.toolButtonDelete.Image = EasyBourse.Properties.Resources.Delete;
      this.toolButtonDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolButtonDelete.Name = "toolButtonDelete";
      this.toolButtonDelete.Size = new System.Drawing.Size(52, 22);
      this.toolButtonDelete.Text = "حذف";
      this.toolButtonDelete.ToolTipText = "حذف ردیف";
      this.toolButtonDelete.Click += new System.EventHandler(this.toolButtonDelete_Click);
      // 
      // toolButtonAutoSize
      // 
      this.toolButtonAutoSize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolButtonAutoSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolButtonAutoSize.Image = EasyBourse.Properties.Resources.ColumnsAutoSize;
      this.toolButtonAutoSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolButtonAutoSize.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolButtonAutoSize.Name = "toolButtonAutoSize";
      this.toolButtonAutoSize.Size = new System.Drawing.Size(23, 22);
      this.toolButtonAutoSize.Text = "تنظیم عرض ستونها";
      this.toolButtonAutoSize.Click += new System.EventHandler(this.toolButtonAutoSize_Click);
      // 
      // statusStrip
      // 
      this.statusStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel1,
            this.statusLabel2,
            this.statusLabel3,
            this.statusLabel4});
      this.statusStrip.Location = new System.Drawing.Point(3, 145);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.Size = new System.Drawing.Size(664, 22);
      this.statusStrip.TabIndex = 67;
      this.statusStrip.Text = "statusStrip";
      // 
      // statusLabel1
      // 
      this.statusLabel1.Name = "statusLabel1";
      this.statusLabel1.Size = new System.Drawing.Size(36, 17);
      this.statusLabel1.Text = "تعداد :";
      // 
      // statusLabel2
      // 
      this.statusLabel2.Name = "statusLabel2";
      this.statusLabel2.Size = new System.Drawing.Size(0, 17);
      // 
      // statusLabel3
      // 
      this.statusLabel3.Name = "statusLabel3";
      this.statusLabel3.Size = new System.Drawing.Size(12, 17);
      this.statusLabel3.Text = "|";
      // 
      // statusLabel4
      // 
      this.statusLabel4.Name = "statusLabel4";
      this.statusLabel4.Size = new System.Drawing.Size(52, 17);
      this.statusLabel4.Text = "جمع کل :";
      // 
      // labelBottomLine
      // 
      this.labelBottomLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      this.labelBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.labelBottomLine.Location = new System.Drawing.Point(0, 416);
      this.labelBottomLine.Name = "labelBottomLine";
      this.labelBottomLine.Size = new System.Drawing.Size(694, 5);
      this.labelBottomLine.TabIndex = 17;
      this.labelBottomLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // groupBoxMain
      // 
      this.groupBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxMain.Controls.Add(this.buttonPersonOption);
      this.groupBoxMain.Controls.Add(this.textVoucherNumber);
      this.groupBoxMain.Controls.Add(this.labelVoucherNumber);
      this.groupBoxMain.Controls.Add(this.labelAmountText);
      this.groupBoxMain.Controls.Add(this.labelAmountTextTitle);
      this.groupBoxMain.Controls.Add(this.dateReg);
      this.groupBoxMain.Controls.Add(this.buttonAddPerson);
      this.groupBoxMain.Controls.Add(this.currencyLabel);
      this.groupBoxMain.Controls.Add(this.comboPerson);
      this.groupBoxMain.Controls.Add(this.textAmount);
      this.groupBoxMain.Controls.Add(this.textDescription);
      this.groupBoxMain.Controls.Add(this.labelDescription);
      this.groupBoxMain.Controls.Add(this.comboAccount);
      this.groupBoxMain.Controls.Add(this.comboKind);
      this.groupBoxMain.Controls.Add(this.labelDate);
      this.groupBoxMain.Controls.Add(this.labelAccount);
      this.groupBoxMain.Controls.Add(this.labelKind);
      this.groupBoxMain.Controls.Add(this.labelAmount);
      this.groupBoxMain.Controls.Add(this.labelPerson);
      this.groupBoxMain.Location = new System.Drawing.Point(12, 12);
      this.groupBoxMain.Name = "groupBoxMain";
      this.groupBoxMain.Size = new System.Drawing.Size(670, 192);
      this.groupBoxMain.TabIndex = 0;
      this.groupBoxMain.TabStop = false;
      this.groupBoxMain.Text = "مشخصات";
      // 
      // buttonPersonOption
      // 
      this.buttonPersonOption.Enabled = false;
      this.buttonPersonOption.Image = EasyBourse.Properties.Resources.PersonInfo;
      this.buttonPersonOption.Location = new System.Drawing.Point(353, 24);
      this.buttonPersonOption.Name = "buttonPersonOption";
      this.buttonPersonOption.Size = new System.Drawing.Size(21, 21);
      this.buttonPersonOption.TabIndex = 73;
      this.toolTip.SetToolTip(this.buttonPersonOption, "اطلاعات طرف مقابل");
      this.buttonPersonOption.UseVisualStyleBackColor = true;
      this.buttonPersonOption.Click += new System.EventHandler(this.buttonPersonOption_Click);
      // 
      // textVoucherNumber
      // 
      this.textVoucherNumber.AcceptsReturn = true;
      this.textVoucherNumber.AccessibleName = "شماره سند";
      this.textVoucherNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textVoucherNumber.Location = new System.Drawing.Point(17, 133);
      this.textVoucherNumber.MaxLength = 255;
      this.textVoucherNumber.Name = "textVoucherNumber";
      this.textVoucherNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.textVoucherNumber.Size = new System.Drawing.Size(196, 21);
      this.textVoucherNumber.TabIndex = 7;
      // 
      // labelVoucherNumber
      // 
      this.labelVoucherNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelVoucherNumber.AutoSize = true;
      this.labelVoucherNumber.Location = new System.Drawing.Point(219, 136);
      this.labelVoucherNumber.Name = "labelVoucherNumber";
      this.labelVoucherNumber.Size = new System.Drawing.Size(76, 13);
      this.labelVoucherNumber.TabIndex = 72;
      this.labelVoucherNumber.Text = "شماره سند :";
      // 
      // labelAmountText
      // 
      this.labelAmountText.Location = new System.Drawing.Point(17, 166);
      this.labelAmountText.Name = "labelAmountText";
      this.labelAmountText.Size = new System.Drawing.Size(555, 13);
      this.labelAmountText.TabIndex = 69;
      // 
      // labelAmountTextTitle
      // 
      this.labelAmountTextTitle.AutoSize = true;
      this.labelAmountTextTitle.Location = new System.Drawing.Point(578, 166);
      this.labelAmountTextTitle.Name = "labelAmountTextTitle";
      this.labelAmountTextTitle.Size = new System.Drawing.Size(73, 13);
      this.labelAmountTextTitle.TabIndex = 70;
      this.labelAmountTextTitle.Text = "مبلغ به ریال :";
      // 
      // dateReg
      // 
      this.dateReg.AccessibleName = "تاریخ";
      this.dateReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.dateReg.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.dateReg.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.dateReg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dateReg.Location = new System.Drawing.Point(408, 51);
      this.dateReg.Name = "dateReg";
      this.validator.SetRequired(this.dateReg, true);
      this.dateReg.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.dateReg.Size = new System.Drawing.Size(164, 22);
      this.dateReg.TabIndex = 2;
      this.dateReg.UsePersianFormat = true;
      // 
      // buttonAddPerson
      // 
      this.buttonAddPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonAddPerson.Image = EasyBourse.Properties.Resources.PersonAdd;
      this.buttonAddPerson.Location = new System.Drawing.Point(380, 24);
      this.buttonAddPerson.Name = "buttonAddPerson";
      this.buttonAddPerson.Size = new System.Drawing.Size(21, 21);
      this.buttonAddPerson.TabIndex = 1;
      this.buttonAddPerson.UseVisualStyleBackColor = true;
      this.buttonAddPerson.Click += new System.EventHandler(this.buttonAddPerson_Click);
      // 
      // currencyLabel
      // 
      this.currencyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.currencyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.currencyLabel.Location = new System.Drawing.Point(347, 82);
      this.currencyLabel.Name = "currencyLabel";
      this.currencyLabel.Size = new System.Drawing.Size(55, 13);
      this.currencyLabel.TabIndex = 62;
      this.currencyLabel.Text = "تومان";
      // 
      // comboPerson
      // 
      this.comboPerson.AccessibleName = "طرف مقابل";
      this.comboPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.comboPerson.FormattingEnabled = true;
      this.comboPerson.HighlightMatches = false;
      this.comboPerson.Location = new System.Drawing.Point(407, 24);
      this.comboPerson.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
      this.comboPerson.Name = "comboPerson";
      this.validator.SetRequired(this.comboPerson, true);
      this.comboPerson.Size = new System.Drawing.Size(165, 21);
      this.comboPerson.TabIndex = 0;
      this.comboPerson.SelectedIndexChanged += new System.EventHandler(this.comboPerson_SelectedIndexChanged);
      // 
      // textAmount
      // 
      this.textAmount.AcceptNegative = false;
      this.textAmount.AccessibleName = "مبلغ";
      this.textAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textAmount.Format = "#,##0";
      this.textAmount.HasDecimal = true;
      this.textAmount.Location = new System.Drawing.Point(408, 79);
      this.textAmount.MaxLength = 17;
      this.textAmount.Name = "textAmount";
      this.validator.SetRequired(this.textAmount, true);
      this.textAmount.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.textAmount.Size = new System.Drawing.Size(164, 21);
      this.textAmount.TabIndex = 3;
      this.textAmount.TextChanged += new System.EventHandler(this.textAmount_TextChanged);
      // 
      // textDescription
      // 
      this.textDescription.AcceptsReturn = true;
      this.textDescription.AccessibleName = "توضیحات";
      this.textDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textDescription.Location = new System.Drawing.Point(17, 51);
      this.textDescription.Multiline = true;
      this.textDescription.Name = "textDescription";
      this.textDescription.Size = new System.Drawing.Size(275, 76);
      this.textDescription.TabIndex = 6;
      // 
      // labelDescription
      // 
      this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelDescription.AutoSize = true;
      this.labelDescription.Location = new System.Drawing.Point(244, 27);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(51, 13);
      this.labelDescription.TabIndex = 10;
      this.labelDescription.Text = "بابت :";
      // 
      // comboAccount
      // 
      this.comboAccount.AccessibleName = "حساب";
      this.comboAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.comboAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboAccount.FormattingEnabled = true;
      this.comboAccount.Location = new System.Drawing.Point(408, 133);
      this.comboAccount.Name = "comboAccount";
      this.validator.SetRequired(this.comboAccount, true);
      this.comboAccount.Size = new System.Drawing.Size(164, 21);
      this.comboAccount.TabIndex = 5;
      // 
      // comboKind
      // 
      this.comboKind.AccessibleName = "نوع حساب";
      this.comboKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.comboKind.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboKind.FormattingEnabled = true;
      this.comboKind.Items.AddRange(new object[] {
            "حساب سرمایه",
            "حساب شخص",
            "ریز اقلام"});
      this.comboKind.Location = new System.Drawing.Point(408, 106);
      this.comboKind.Name = "comboKind";
      this.comboKind.Size = new System.Drawing.Size(164, 21);
      this.comboKind.TabIndex = 4;
      this.comboKind.SelectedIndexChanged += new System.EventHandler(this.comboKind_SelectedIndexChanged);
      // 
      // labelDate
      // 
      this.labelDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelDate.AutoSize = true;
      this.labelDate.Location = new System.Drawing.Point(578, 55);
      this.labelDate.Name = "labelDate";
      this.labelDate.Size = new System.Drawing.Size(32, 13);
      this.labelDate.TabIndex = 9;
      this.labelDate.Text = "تاریخ :";
      // 
      // labelAccount
      // 
      this.labelAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelAccount.AutoSize = true;
      this.labelAccount.Location = new System.Drawing.Point(578, 136);
      this.labelAccount.Name = "labelAccount";
      this.labelAccount.Size = new System.Drawing.Size(58, 13);
      this.labelAccount.TabIndex = 0;
      this.labelAccount.Text = "حساب :";
      // 
      // labelKind
      // 
      this.labelKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelKind.AutoSize = true;
      this.labelKind.Location = new System.Drawing.Point(578, 109);
      this.labelKind.Name = "labelKind";
      this.labelKind.Size = new System.Drawing.Size(62, 13);
      this.labelKind.TabIndex = 0;
      this.labelKind.Text = "نوع حساب :";
      // 
      // labelAmount
      // 
      this.labelAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelAmount.AutoSize = true;
      this.labelAmount.Location = new System.Drawing.Point(578, 82);
      this.labelAmount.Name = "labelAmount";
      this.labelAmount.Size = new System.Drawing.Size(31, 13);
      this.labelAmount.TabIndex = 0;
      this.labelAmount.Text = "مبلغ :";
      // 
      // labelPerson
      // 
      this.labelPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelPerson.AutoSize = true;
      this.labelPerson.Location = new System.Drawing.Point(578, 27);
      this.labelPerson.Name = "labelPerson";
      this.labelPerson.Size = new System.Drawing.Size(58, 13);
      this.labelPerson.TabIndex = 0;
      this.labelPerson.Text = "مشتری / حامي مالی :";
      // 
      // validator
      // 
      this.validator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.validator_ValidatePro);
      // 
      // PayAddForm
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(694, 421);
      this.Controls.Add(this.groupBoxDetails);
      this.Controls.Add(this.labelBottomLine);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.groupBoxMain);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PayAddForm";
      this.Text = "ثبت دریافت / پرداخت";
      this.Load += new System.EventHandler(this.PayAddForm_Load);
      this.groupBoxDetails.ResumeLayout(false);
      this.groupBoxDetails.PerformLayout();
      this.toolStripDetails.ResumeLayout(false);
      this.toolStripDetails.PerformLayout();
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.groupBoxMain.ResumeLayout(false);
      this.groupBoxMain.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
