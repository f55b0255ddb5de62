/*
 * Downloads a symbol list from a web page, parses it, and merges it into the local `products` and
 * `defaultproducts` tables while a small progress dialog is shown. On load, the form opens the
 * shared connection, hooks the browser's completion event, and starts `UpdateProduct` on a
 * separate thread. That thread waits for the page by polling a volatile flag, then pulls the page
 * text through `ReadDocumentText` on the UI thread. It splits the text into records and keeps only
 * some of them. For each kept record it then chooses insert, update or merge by counting matching
 * default rows. A volatile cancel flag, set by the Stop button, is checked before the download,
 * while waiting, and once per record in both loops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using AppData;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using FormHelpers;

namespace EasyBourse.Products
{
    public class ProductUpdatingForm : LocalForm
    {
        /// <summary>
        /// Signature used by `ReadDocumentText` to call itself again on the UI thread.
        /// </summary>
        private delegate void ReadDocumentTextDelegate(WebBrowser ctrl);
        /// <summary>
        /// Never added to `Controls`; it is created with the form, on the UI thread, and is only
        /// used to fetch page text.
        /// </summary>
        private WebBrowser webProductUpdate = new WebBrowser();
        /// <summary>
        /// Written by `Reader_DocumentCompleted` on the UI thread and polled by the worker thread;
        /// volatile so the polling loop sees the write.
        /// </summary>
        private volatile bool DocumentCompleted = false;
        /// <summary>
        /// Set only by `StopButton_Click`; the worker stops at its next check, so a running
        /// database command finishes first.
        /// </summary>
        private volatile bool UserCancelled = false;
        /// <summary>
        /// Raw page text, empty until `ReadDocumentText` runs; if it stays empty, parsing throws
        /// and the outer catch reports an error.
        /// </summary>
        private string _ResultHTML = "";

        private System.ComponentModel.IContainer components = null;
        private ProgressBar progPostUpdateProduct;
        public Button btnStop;
        private Label label1;

        public ProductUpdatingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler is attached before the thread starts, so a completion cannot arrive before
        /// anyone listens for it.
        /// </summary>
        private void PostUpdateProduct_Load(object sender, EventArgs e)
        {
            ConnectionHolder.Perform(ConnectionHolder.DbAction.Open);
            webProductUpdate.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Reader_DocumentCompleted);
            progPostUpdateProduct.Value = 0;
            System.Threading.Thread MyThread = new System.Threading.Thread(UpdateProduct);
            MyThread.Start();
        }

        /// <summary>
        /// Inserts one row into `products` stamped with the current user and the given priority.
        /// OleDb binds parameters by position, so the `AddWithValue` order must match the column
        /// list exactly.
        /// </summary>
        private void AddNewProduct(int MainPriority, Symbols Product)
        {
            string q1 = "INSERT INTO products(product_name, product_fullname, product_subid, product_inscode, product_instrumentid, product_latinsymbol, product_latinname, product_companycode, product_cisin, product_deven, product_flow, product_lsoc30, product_cgdsval, product_cgrvalcot, product_ymarnsc, product_ccomval, product_csosecval, product_yval, user_id, priority) values(@product_name, @product_fullname, @product_subid, @product_inscode, @product_instrumentid, @product_latinsymbol, @product_latinname, @product_companycode, @product_cisin, @product_deven, @product_flow, @product_lsoc30, @product_cgdsval, @product_cgrvalcot, @product_ymarnsc, @product_ccomval, @product_csosecval, @product_yval, @user_id, @priority)";
            OleDbCommand ocmd = new OleDbCommand(q1, ConnectionHolder.Connection);
            ocmd.Parameters.AddWithValue("@product_name", Product.ProductName);
            ocmd.Parameters.AddWithValue("@product_fullname", Product.ProductFullName);
            ocmd.Parameters.AddWithValue("@product_subid", Product.ProductSubID);
            ocmd.Parameters.AddWithValue("@product_inscode", Product.ProductInsCode);
            ocmd.Parameters.AddWithValue("@product_instrumentid", Product.ProductInstrumentID);
            ocmd.Parameters.AddWithValue("@product_latinsymbol", Product.ProductLatinSymbol);
            ocmd.Parameters.AddWithValue("@product_latinname", Product.ProductLatinName);
            ocmd.Parameters.AddWithValue("@product_companycode", Product.ProductCompanyCode);
            ocmd.Parameters.AddWithValue("@product_cisin", Product.ProductCIsin);
            ocmd.Parameters.AddWithValue("@product_deven", Product.ProductDEven);
            ocmd.Parameters.AddWithValue("@product_flow", Product.ProductFlow);
            ocmd.Parameters.AddWithValue("@product_lsoc30", Product.ProductLSoc30);
            ocmd.Parameters.AddWithValue("@product_cgdsval", Product.ProductCGdSVal);
            ocmd.Parameters.AddWithValue("@product_cgrvalcot", Product.ProductCGrValCot);
            ocmd.Parameters.AddWithValue("@product_ymarnsc", Product.ProductYMarNSC);
            ocmd.Parameters.AddWithValue("@product_ccomval", Product.ProductCComVal);
            ocmd.Parameters.AddWithValue("@product_csosecval", Product.ProductCSoSecVal);
            ocmd.Parameters.AddWithValue("@product_yval", Product.ProductYVal);
            ocmd.Parameters.AddWithValue("@user_id", User.CurrentUser.ID);
            ocmd.Parameters.AddWithValue("@priority", MainPriority);
            ocmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Same insert as `AddNewProduct` but into `defaultproducts` and without a priority column;
        /// again parameter order must follow the placeholder order.
        /// </summary>
        private void SetDefaultProduct(Symbols Product)
        {
            string q1 = "INSERT INTO defaultproducts(product_name, product_fullname, product_subid, product_inscode, product_instrumentid, product_latinsymbol, product_latinname, product_companycode, product_cisin, product_deven, product_flow, product_lsoc30, product_cgdsval, product_cgrvalcot, product_ymarnsc, product_ccomval, product_csosecval, product_yval, user_id) values(@product_name, @product_fullname, @product_subid, @product_inscode, @product_instrumentid, @product_latinsymbol, @product_latinname, @product_companycode, @product_cisin, @product_deven, @product_flow, @product_lsoc30, @product_cgdsval, @product_cgrvalcot, @product_ymarnsc, @product_ccomval, @product_csosecval, @product_yval, @user_id)";
            OleDbCommand ocmd = new OleDbCommand(q1, ConnectionHolder.Connection);
            ocmd.Parameters.AddWithValue("@product_name", Product.ProductName);
            ocmd.Parameters.AddWithValue("@product_fullname", Product.ProductFullName);
            ocmd.Parameters.AddWithValue("@product_subid", Product.ProductSubID);
            ocmd.Parameters.AddWithValue("@product_inscode", Product.ProductInsCode);
            ocmd.Parameters.AddWithValue("@product_instrumentid", Product.ProductInstrumentID);
            ocmd.Parameters.AddWithValue("@product_latinsymbol", Product.ProductLatinSymbol);
            ocmd.Parameters.AddWithValue("@product_latinname", Product.ProductLatinName);
            ocmd.Parameters.AddWithValue("@product_companycode", Product.ProductCompanyCode);
            ocmd.Parameters.AddWithValue("@product_cisin", Product.ProductCIsin);
            ocmd.Parameters.AddWithValue("@product_deven", Product.ProductDEven);
            ocmd.Parameters.AddWithValue("@product_flow", Product.ProductFlow);
            ocmd.Parameters.AddWithValue("@product_lsoc30", Product.ProductLSoc30);
            ocmd.Parameters.AddWithValue("@product_cgdsval", Product.ProductCGdSVal);
            ocmd.Parameters.AddWithValue("@product_cgrvalcot", Product.ProductCGrValCot);
            ocmd.Parameters.AddWithValue("@product_ymarnsc", Product.ProductYMarNSC);
            ocmd.Parameters.AddWithValue("@product_ccomval", Product.ProductCComVal);
            ocmd.Parameters.AddWithValue("@product_csosecval", Product.ProductCSoSecVal);
            ocmd.Parameters.AddWithValue("@product_yval", Product.ProductYVal);
            ocmd.Parameters.AddWithValue("@user_id", User.CurrentUser.ID);
            ocmd.ExecuteNonQuery();
        }

        private void UpdateDefaultProduct(Symbols Product)
        {
            string q2 = "UPDATE defaultproducts SET product_fullname = @product_fullname, product_subid = @product_subid, product_inscode = @product_inscode, product_instrumentid = @product_instrumentid, product_latinsymbol = @product_latinsymbol, product_latinname = @product_latinname, product_companycode = @product_companycode, product_cisin = @product_cisin, product_deven = @product_deven, product_flow = @product_flow, product_lsoc30 = @product_lsoc30, product_cgdsval = @product_cgdsval, product_cgrvalcot = @product_cgrvalcot, product_ymarnsc = @product_ymarnsc, product_ccomval = @product_ccomval, product_csosecval = @product_csosecval, product_yval = @product_yval, user_id = @user_id WHERE product_name = @product_name";
            OleDbCommand ocmd = new OleDbCommand(q2, ConnectionHolder.Connection);
            ocmd.Parameters.AddWithValue("@product_fullname", Product.ProductFullName);
            ocmd.Parameters.AddWithValue("@product_subid", Product.ProductSubID);
            ocmd.Parameters.AddWithValue("@product_inscode", Product.ProductInsCode);
            ocmd.Parameters.AddWithValue("@product_instrumentid", Product.ProductInstrumentID);
            ocmd.Parameters.AddWithValue("@product_latinsymbol", Product.ProductLatinSymbol);
            ocmd.Parameters.AddWithValue("@product_latinname", Product.ProductLatinName);
            ocmd.Parameters.AddWithValue("@product_companycode", Product.ProductCompanyCode);
            ocmd.Parameters.AddWithValue("@product_cisin", Product.ProductCIsin);
            ocmd.Parameters.AddWithValue("@product_deven", Product.ProductDEven);
            ocmd.Parameters.AddWithValue("@product_flow", Product.ProductFlow);
            ocmd.Parameters.AddWithValue("@product_lsoc30", Product.ProductLSoc30);
            ocmd.Parameters.AddWithValue("@product_cgdsval", Product.ProductCGdSVal);
            ocmd.Parameters.AddWithValue("@product_cgrvalcot", Product.ProductCGrValCot);
            ocmd.Parameters.AddWithValue("@product_ymarnsc", Product.ProductYMarNSC);
            ocmd.Parameters.AddWithValue("@product_ccomval", Product.ProductCComVal);
            ocmd.Parameters.AddWithValue("@product_csosecval", Product.ProductCSoSecVal);
            ocmd.Parameters.AddWithValue("@product_yval", Product.ProductYVal);
            ocmd.Parameters.AddWithValue("@user_id", User.CurrentUser.ID);
            ocmd.Parameters.AddWithValue("@product_name", Product.ProductName);
            ocmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs on the worker thread: download, parse into `NewProductCollection`, then merge each
        /// symbol; every exit path closes the connection and the form.
        /// </summary>
        private void UpdateProduct()
        {
            // Stop starts disabled in the designer and is enabled only once work begins.
            ControlHelper.SetEnabled(btnStop, true);
            List<Symbols> NewProductCollection = new List<Symbols>();
            string q1;
            try
            {
                if (UserCancelled)
                {
                    ConnectionHolder.Connection.Close();
                    ControlHelper.CloseForm(this);
                    return;
                }
                try
                {
                    // Reset before navigating so a completion from an earlier load cannot end the
                    // wait early.
                    DocumentCompleted = false;
                    string URL = "http://tadbirrlc.com/Content.aspx?PartID=Symbol";
                    ControlHelper.NavigateToUrl(this, webProductUpdate, URL);
                    // Ends only when the completion event sets the flag or the user cancels.
                    while (!DocumentCompleted)
                    {
                        if (UserCancelled)
                        {
                            ConnectionHolder.Connection.Close();
                            ControlHelper.CloseForm(this);
                            return;
                        }
                    }
                    // The browser belongs to the UI thread, so the text is read through `Invoke`
                    // rather than directly from here.
                    ReadDocumentText(webProductUpdate);
                }
                catch { }
                // Navigation errors are swallowed just above, leaving `_ResultHTML` empty. Only
                // the text before the first '@' is used, with records separated by ';' and fields
                // by ','. With empty text, the split gives one record of one field, and `data[13]`
                // throws into the outer catch.
                string[] result = _ResultHTML.Split('@');
                // Replaces Arabic yeh and kaf with their Persian forms before splitting, so stored
                // names use the Persian letters.
                string[] productCollection = result[0].Replace('ي', 'ی').Replace('ك', 'ک').Split(';');
                // Maximum equals the record count. Each record steps the bar exactly once: here if
                // skipped, or in the save loop if kept.
                ControlHelper.SetMaximum(progPostUpdateProduct, productCollection.Length);

                foreach (string record in productCollection)
                {
                    if (UserCancelled)
                    {
                        ConnectionHolder.Connection.Close();
                        ControlHelper.CloseForm(this);
                        return;
                    }
                    // A record needs at least 18 fields, indices 0 to 17. A shorter one throws,
                    // and the outer catch abandons the whole update before anything is written.
                    string[] data = record.Split(',');
                    // Only records whose field 13 is "I" are kept; that same value is stored as
                    // `ProductYMarNSC`.
                    if (data[13] != "I")
                    {
                        ControlHelper.StepProgressBar(progPostUpdateProduct);
                        continue;
                    }
                    Symbols S = new Symbols();
                    S.ProductName = data[5];
                    S.ProductFullName = data[6];
                    S.ProductSubID = data[15];
                    S.ProductInsCode = data[0];
                    S.ProductInstrumentID = data[1];
                    S.ProductLatinSymbol = data[2];
                    S.ProductLatinName = data[3];
                    S.ProductCompanyCode = data[4];
                    S.ProductCIsin = data[7];
                    S.ProductDEven = data[8];
                    S.ProductFlow = data[9];
                    S.ProductLSoc30 = data[10];
                    S.ProductCGdSVal = data[11];
                    S.ProductCGrValCot = data[12];
                    S.ProductYMarNSC = data[13];
                    S.ProductCComVal = data[14];
                    S.ProductCSoSecVal = data[16];
                    S.ProductYVal = data[17];
                    NewProductCollection.Add(S);
                }
            }
            catch
            {
                // Nothing has been written to the database yet at this point. The message shown
                // depends on whether an internet connection is detected.
                if (Utils.IsConnectedToInternet())
                {
                    MessageBoxFa.Show("تغییری در ساختار سایت صورت گرفته ، لطفا به پشتیبانی ایزی سافت گزارش دهید", "پشتیبانی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
                else
                {
                    MessageBoxFa.Show("ارتباط با اینترنت برقرار نیست", "پشتیبانی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
                ConnectionHolder.Connection.Close();
                ControlHelper.CloseForm(this);
                return;
            }
            // Reopens the connection before the save phase, since the error paths above close it.
            Utils.OpenConnection();
            string q = "SELECT MAX(priority) FROM products";
            OleDbCommand MaxPriorityCmd = new OleDbCommand(q, ConnectionHolder.Connection);
            int MaxPriority = 0;
            try
            {
                // On an empty table, MAX yields NULL, so the cast throws and `MaxPriority` stays
                // 0. New products are numbered on from the current maximum: with 7 stored, they
                // get 8, 9 and so on.
                MaxPriority = (int)MaxPriorityCmd.ExecuteScalar();
            }
            catch { }

            foreach (Symbols p in NewProductCollection)
            {
                if (UserCancelled)
                {
                    ConnectionHolder.Connection.Close();
                    ControlHelper.CloseForm(this);
                    return;
                }

                ControlHelper.StepProgressBar(progPostUpdateProduct);

                // Two counts steer the merge: default rows sharing the instrument code, and
                // default rows sharing the name.
                q1 = "SELECT COUNT(*) FROM defaultproducts WHERE product_inscode LIKE @product_inscode";
                OleDbCommand CountDefaultNameIDcmd = new OleDbCommand(q1, ConnectionHolder.Connection);
                CountDefaultNameIDcmd.Parameters.AddWithValue("@product_inscode", p.ProductInsCode);
                int DefaultNameIDCount = (int)CountDefaultNameIDcmd.ExecuteScalar();
                q1 = "SELECT COUNT(*) FROM defaultproducts WHERE product_name LIKE @name";
                OleDbCommand CountDefaultcmd = new OleDbCommand(q1, ConnectionHolder.Connection);
                // The placeholder is `@name` but the parameter is named `@product_name`;
                // positional OleDb binding still fills it.
                CountDefaultcmd.Parameters.AddWithValue("@product_name", p.ProductName);
                int DefaultNameCount = (int)CountDefaultcmd.ExecuteScalar();
                // The branches are tested in order. (0,0) inserts into `products` with the next
                // priority. (1,0) and (1,1) insert another default row. (0,1) updates the default
                // row found by name. (1,2) inserts and then merges. Any other pair, such as (2,0)
                // or (0,2), writes nothing, though the progress bar still stepped.
                if ((DefaultNameIDCount == 0) && (DefaultNameCount == 0))
                {
                    MaxPriority++;
                    AddNewProduct(MaxPriority, p);
                    continue;
                }
                else if ((DefaultNameIDCount == 1) && (DefaultNameCount <= 1))
                {
                    SetDefaultProduct(p);
                    continue;
                }
                else if ((DefaultNameIDCount == 0) && (DefaultNameCount == 1))
                {
                    UpdateDefaultProduct(p);
                    continue;
                }
                else if ((DefaultNameIDCount == 1) && (DefaultNameCount == 2))
                {
                    // After this insert, three default rows carry the name, and
                    // `CheckDefaultProduct` reconciles them by id.
                    SetDefaultProduct(p);
                    CheckDefaultProduct(p);
                    continue;
                }
            }
            // The closing message tells the user to close and reopen the symbols book to see the
            // changes.
            ConnectionHolder.Connection.Close();
            MessageBoxFa.Show("عملیات ثبت نماد ها به پایان رسید" + Environment.NewLine + "لازم است دفتر نمادها را بسته و مجددا باز کنید", "پشتیبانی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            ControlHelper.CloseForm(this);
        }

        /// <summary>
        /// Reads every default row with this exact name. The id of the row whose code matches goes
        /// to `rowID`, and any other row's id goes to `rowName`; later rows overwrite earlier ones.
        /// When both are found, the code writes `rowID` as text into `product_inscode` of row
        /// `rowName` in both tables, then deletes that row from `defaultProducts`. For example,
        /// with matching row 12 and other row 30, row 30 is set to '12' in both tables and then
        /// deleted from `defaultProducts`.
        /// </summary>
        private void CheckDefaultProduct(Symbols p)
        {
            int rowID = 0;
            int rowName = 0;
            string q1 = "SELECT * FROM defaultproducts WHERE product_name = @product_name";
            OleDbCommand DefaultProductCmd = new OleDbCommand(q1, ConnectionHolder.Connection);
            DefaultProductCmd.Parameters.AddWithValue("@product_name", p.ProductName);
            OleDbDataReader DefaultProductReader = DefaultProductCmd.ExecuteReader();
            while (DefaultProductReader.Read())
            {
                if (DefaultProductReader["product_inscode"].ToString() == p.ProductInsCode)
                {
                    rowID = int.Parse(DefaultProductReader["id"].ToString());
                }
                else
                {
                    rowName = int.Parse(DefaultProductReader["id"].ToString());
                }
            }
            // The reader is closed before the following commands run, since an open data reader
            // keeps the connection busy.
            DefaultProductReader.Close();
            // Zero means no row of that kind was found; the merge runs only when both kinds exist.
            if (rowID > 0 && rowName > 0)
            {
                string query = "update defaultProducts set product_inscode = '" + rowID.ToString()
                            + "' where id = " + rowName.ToString();
                ConnectionHolder.ExecuteCommand(query);
                string query2 = "update products set product_inscode = '" + rowID.ToString()
                            + "' where id = " + rowName.ToString();
                ConnectionHolder.ExecuteCommand(query2);
                string query3 = "delete from defaultProducts where id = " + rowName.ToString();
                ConnectionHolder.ExecuteCommand(query3);
            }
        }

        /// <summary>
        /// Raised on the UI thread; the first firing ends the worker's wait.
        /// </summary>
        private void Reader_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            DocumentCompleted = true;
        }

        /// <summary>
        /// Only raises the flag; the worker performs the actual close.
        /// </summary>
        private void StopButton_Click(object sender, EventArgs e)
        {
            UserCancelled = true;
        }

        /// <summary>
        /// Called from the worker, so `InvokeRequired` is true and the method re-enters itself on
        /// the UI thread. `Invoke` blocks until `_ResultHTML` is assigned, so the caller can read
        /// it right after returning.
        /// </summary>
        private void ReadDocumentText(WebBrowser ctrl)
        {
            if (InvokeRequired)
            {
                ReadDocumentTextDelegate MyDlgMarshal = new ReadDocumentTextDelegate(ReadDocumentText);
                Invoke(MyDlgMarshal, new object[] { ctrl });
                return;
            }
            else
            {
                _ResultHTML = ctrl.DocumentText;
            }
        }

        /// <summary>
        /// Releases designer components, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stop begins disabled and is the form's `CancelButton`, so Escape clicks it once enabled.
        /// `ControlBox` is false, so Stop is the only way to stop.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductUpdatingForm));
            this.btnStop = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.progPostUpdateProduct = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(289, 86);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(120, 29);
            this.btnStop.TabIndex = 4;
            this.btnStop.Text = "انصراف";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "در دست بروز رسانی ...";
            // 
            // progPostUpdateProduct
            // 
            this.progPostUpdateProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progPostUpdateProduct.Location = new System.Drawing.Point(12, 47);
            this.progPostUpdateProduct.Name = "progPostUpdateProduct";
            this.progPostUpdateProduct.Size = new System.Drawing.Size(397, 19);
            this.progPostUpdateProduct.Step = 1;
            this.progPostUpdateProduct.TabIndex = 2;
            // 
            // PostUpdateProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStop;
            this.ClientSize = new System.Drawing.Size(421, 127);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.progPostUpdateProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PostUpdateProduct";
            this.Text = "EasyBourse_Patch";
            this.Load += new System.EventHandler(this.PostUpdateProduct_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
