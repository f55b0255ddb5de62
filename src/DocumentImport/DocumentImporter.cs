/*
 * Imports accounting documents from Excel rows into a database table chosen at run time. A Show
 * method stores the target table name and document type in static fields, builds a column schema,
 * and opens an ExcelImportWizardForm with ImportFullRows or ImportSimpleRows as its callback; the
 * callback reads those static fields to build its SQL. Each callback opens the shared OleDb
 * connection and reads the table's current maximum document number. For each valid row it resolves
 * the account, validates the row, inserts one record numbered one past the previous, and records
 * the outcome on the row. It then closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace DocumentImport
{
    /// <summary>
    /// Has only static members. The Show methods and the import callbacks share data through
    /// tableName and currentDocType rather than through parameters.
    /// </summary>
    internal class DocumentImporter
    {
        /// <summary>
        /// Target table, set by whichever Show method ran last. It is concatenated into every SQL
        /// statement as the table name and as the prefix of its number column, so a value of Orders
        /// gives the number column OrdersNo.
        /// </summary>
        private static string tableName;
        /// <summary>
        /// Document type from the last Show call. ImportFullRows uses it to choose between its two
        /// INSERT shapes.
        /// </summary>
        private static ValdaLor.Code.DocTypes currentDocType;

        /// <summary>
        /// Stores the table and type before the dialog opens, so the callback finds them set
        /// whenever the wizard invokes it, then shows the seven-column wizard modally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowFullImportWizard(string strTableName, ValdaLor.Code.DocTypes docType)
        {
            tableName = strTableName;
            currentDocType = docType;

            // Import excel file
            string[,] strExcelFileSchema = new string[,] {
                { "رقم الحساب", "التاريخ", "القيمة", "العملة", "حساب التجميع", "البيان", "الرقم المرجعي" },
                { "Account", "Date", "Value", "فاتح وطني", "فاتح وطني", "Type", "Expl" }
            };
            // The callback reads Values by position, casting index 0 to string, 1 to DateTime and
            // 2 to double, so these fields must keep this order.
            ExcelData edScheme = new ExcelData(strExcelFileSchema, new Func<List<ExcelRow>, bool, bool>(ImportFullRows));
            edScheme.Fields.Add(new ExcelField("رقم الحساب", false, "رقم الحساب", null, ValdaLor.Forms.ExcelDataType.String, ""));
            edScheme.Fields.Add(new ExcelField("التاريخ", false, "تاريخ السند", null, ValdaLor.Forms.ExcelDataType.Date, ""));
            edScheme.Fields.Add(new ExcelField("القيمة", false, "القيمة", null, ValdaLor.Forms.ExcelDataType.Double, ""));
            // ParseCurrencyType is attached only to the currency field.
            edScheme.Fields.Add(new ExcelField("العملة", false, "العملة", new Func<string, object>(ParseCurrencyType), ValdaLor.Forms.ExcelDataType.String, ""));
            edScheme.Fields.Add(new ExcelField("حساب التجميع", true, "يقوم البرنامج تلقائيا بتحديد حساب التجميع بناء على رقم الحساب", null, ValdaLor.Forms.ExcelDataType.String, ""));
            edScheme.Fields.Add(new ExcelField("البيان", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            edScheme.Fields.Add(new ExcelField("الرقم المرجعي", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            // For Bourse the whole ExcelData is rebuilt, which discards the default field list
            // above rather than editing it.
            if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
            {
                edScheme = new ExcelData(strExcelFileSchema, new Func<List<ExcelRow>, bool, bool>(ImportFullRows));
                edScheme.Fields.Add(new ExcelField("رقم الحساب", false, "رقم المساهم", null, ValdaLor.Forms.ExcelDataType.String, ""));
                edScheme.Fields.Add(new ExcelField("التاريخ", false, "تاريخ السند", null, ValdaLor.Forms.ExcelDataType.Date, ""));
                edScheme.Fields.Add(new ExcelField("القيمة", false, "القيمة", null, ValdaLor.Forms.ExcelDataType.Double, ""));
                edScheme.Fields.Add(new ExcelField("العملة", false, "RYAL", new Func<string, object>(ParseCurrencyType), ValdaLor.Forms.ExcelDataType.String, ""));
                // Unlike the default schema, the grouping field is passed false here. Bourse rows
                // can only be imported as the second currency type, which looks up the grouping
                // account id.
                edScheme.Fields.Add(new ExcelField("حساب التجميع", false, "القيمة", null, ValdaLor.Forms.ExcelDataType.String, ""));
                edScheme.Fields.Add(new ExcelField("البيان", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
                edScheme.Fields.Add(new ExcelField("الرقم المرجعي", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            }
            // The using block disposes the form once the modal dialog returns.
            using (ExcelImportWizardForm f = new ExcelImportWizardForm(edScheme, false))
                f.ShowDialog();
        }

        /// <summary>
        /// Callback for the full wizard. It returns true whatever happens to individual rows; each
        /// row reports its own outcome through AddResult and Desc, with Insert on success and Fail
        /// plus a message otherwise. Rows whose IsValid is false are skipped and left untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ImportFullRows(List<ExcelRow> rowsList, bool DataInForm)
        {
            // Open connection
            ValdaLor.Code.Utils.OpenConnection();

            // Get documents count
            OleDbDataReader reader;
            // Stays 0 when the MAX query throws. On an empty table MAX yields DBNull, the int cast
            // fails, and the first inserted document gets number 1. If MAX returns 41, three
            // successful rows get 42, 43 and 44.
            int iDocsCount = 0;

            // Table and column names are concatenated because OleDb parameters can only carry
            // values, not identifiers.
            string strSql = "SELECT MAX([" + tableName + "No]) FROM [" + tableName + "]";
            OleDbCommand cmdGet = new OleDbCommand(strSql, AppData.ConnectionHolder.Connection);
            try
            {
                iDocsCount = (int)cmdGet.ExecuteScalar();
            }
            catch
            {
                // nothing
            }

            // Loop on the rows in the list
            for (int i = 0; i < rowsList.Count; ++i)
            {
                // Check if row is valid
                if (!rowsList[i].IsValid)
                    continue;

                // 0 doubles as the not-found marker, so an account whose No is 0 is rejected like
                // a missing one.
                int iAccountNo = 0;
                string strCurrency = "";

                // -1 marks an unresolved grouping account. Type 1 overwrites it with 0 and type 2
                // with the looked-up No. Type 3 leaves it at -1, and that is what gets inserted.
                int groupingNo = -1;
                string GroupingCurrency = "";
                int currencyType = 0;
                // Import row to db
                try
                {
                    // Get account No
                    strSql = "SELECT [No],[Currency] FROM [Accounts] WHERE [Id]=@Code";
                    cmdGet = new OleDbCommand(strSql, AppData.ConnectionHolder.Connection);
                    // Values[0] is cast to string, so a cell holding any other type throws here
                    // and ends in the catch that rejects the row.
                    cmdGet.Parameters.AddWithValue("@Code", (string)rowsList[i].Values[0]);
                    reader = cmdGet.ExecuteReader();
                    // Only the first matching account is read; further rows with the same Id are
                    // ignored.
                    if (reader.HasRows)
                    {
                        reader.Read();
                        iAccountNo = (int)reader["No"];
                        strCurrency = reader["Currency"].ToString();
                    }
                    reader.Close();
                    if (iAccountNo == 0)
                    {
                        rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        rowsList[i].Desc = "رقم الحساب غير موجود";
                        continue;
                    }

                    // Check Act
                    switch ((string)rowsList[i].Values[3])
                    {
                        // Maps the currency label in Values[3] to type code 1, 2 or 3; any other
                        // text gives 0 and is rejected below. Only the first label presets the
                        // grouping values, because it needs no grouping account lookup.
                        case "فاتح وطني":
                            currencyType = 1;
                            groupingNo = 0;
                            GroupingCurrency = "فاتح وطني";
                            break;
                        case "فاتح أجنبي":
                            currencyType = 2;
                            break;
                        case "عام":
                            currencyType = 3;
                            break;
                        default:
                            currencyType = 0;
                            break;
                    }

                    // Check Act
                    if (currencyType == 0)
                    {
                        rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        rowsList[i].Desc = "رفض الحقل النوع";
                        continue;
                    }

                    // Bourse accepts no type 1 rows.
                    if (currencyType == 1)
                    {
                        if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
                        {
                            rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                            rowsList[i].Desc = "رفض الحقل النوع";
                            continue;
                        }
                    }

                    // Type 2 requires the grouping account id in Values[4] to exist. Its No and
                    // Currency become the grouping values.
                    if (currencyType == 2)
                    {
                        // Get grouping account No
                        strSql = "SELECT [No], [Currency] FROM [Accounts] WHERE [Id]=@Grouping";
                        cmdGet = new OleDbCommand(strSql, AppData.ConnectionHolder.Connection);
                        cmdGet.Parameters.AddWithValue("@Grouping", (string)rowsList[i].Values[4]);
                        reader = cmdGet.ExecuteReader();
                        if (reader.HasRows)
                        {
                            reader.Read();
                            groupingNo = (int)reader["No"];
                            GroupingCurrency = reader["Currency"].ToString();
                        }
                        reader.Close();
                        if (groupingNo == -1)
                        {
                            rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                            rowsList[i].Desc = "رقم حساب التجميع غير موجود";
                            continue;
                        }
                    }

                    // Type 3 is rejected in Finance, Loan and Bourse. These are the same three
                    // products for which ParseCurrencyType will not return the third label.
                    if (currencyType == 3)
                    {
                        if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
                        {
                            rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                            rowsList[i].Desc = "رفض الحقل النوع";
                            continue;
                        }
                    }
                    // No++
                    ++iDocsCount;

                    // Insert row
                    if (currentDocType == ValdaLor.Code.DocTypes.Pay || currentDocType == ValdaLor.Code.DocTypes.Received)
                    {
                        // The document number is incremented before the insert runs, so a row
                        // whose INSERT throws still uses up a number and the next row gets the one
                        // after it. OleDb binds parameters by position, not by name, so the
                        // AddWithValue calls below must follow the placeholder order.
                        strSql = "INSERT INTO [" + tableName + "] ([" + tableName + "No], [Date], [AccountNo], [Account], [Value], [Currency], [Type], [GroupingNo], [Grouping], [UserId], [Expl], [EntryDate]) VALUES ( @No, @Date, @AccountNo, @Account, @Value, @Currency, @Type, @GroupingNo, @Grouping, @UserId, @Expl, CDATE(NOW()) )";
                        cmdGet = new OleDbCommand(strSql, AppData.ConnectionHolder.Connection);
                        cmdGet.Parameters.AddWithValue("@No", iDocsCount);
                        cmdGet.Parameters.AddWithValue("@Date", (DateTime)rowsList[i].Values[1]);
                        cmdGet.Parameters.AddWithValue("@AccountNo", iAccountNo);
                        // @Account receives the Currency column of the looked-up account, not the
                        // row's currency label.
                        cmdGet.Parameters.AddWithValue("@Account", strCurrency);
                        cmdGet.Parameters.AddWithValue("@Value", (double)rowsList[i].Values[2]);
                        cmdGet.Parameters.AddWithValue("@Currency", (string)rowsList[i].Values[5]);
                        cmdGet.Parameters.AddWithValue("@Type", currencyType);
                        cmdGet.Parameters.AddWithValue("@GroupingNo", groupingNo);
                        cmdGet.Parameters.AddWithValue("@Grouping", GroupingCurrency);
                        cmdGet.Parameters.AddWithValue("@UserId", ValdaLor.Classes.User.CurrentUser.ID);
                        cmdGet.Parameters.AddWithValue("@Expl", (string)rowsList[i].Values[6]);
                        cmdGet.ExecuteNonQuery();
                    }
                    else if (currentDocType == ValdaLor.Code.DocTypes.Harvest || currentDocType == ValdaLor.Code.DocTypes.Fund || currentDocType == ValdaLor.Code.DocTypes.Wage)
                    {
                        // This shape has no Account or Grouping columns. Because binding is
                        // positional, the value added as @GroupingNo lands in RefNo.
                        strSql = "INSERT INTO [" + tableName + "] ([" + tableName + "No], [Date], [AccountNo], [Value], [Currency], [Type], [RefNo], [UserId], [Expl], [EntryDate]) VALUES ( @No, @Date, @AccountNo, @Value, @Currency, @Type, @GroupingNo, @UserId, @Expl, CDATE(NOW()) )";
                        cmdGet = new OleDbCommand(strSql, AppData.ConnectionHolder.Connection);
                        cmdGet.Parameters.AddWithValue("@No", iDocsCount);
                        cmdGet.Parameters.AddWithValue("@Date", (DateTime)rowsList[i].Values[1]);
                        cmdGet.Parameters.AddWithValue("@AccountNo", iAccountNo);
                        cmdGet.Parameters.AddWithValue("@Value", (double)rowsList[i].Values[2]);
                        cmdGet.Parameters.AddWithValue("@Currency", (string)rowsList[i].Values[5]);
                        cmdGet.Parameters.AddWithValue("@Type", currencyType);
                        cmdGet.Parameters.AddWithValue("@GroupingNo", groupingNo);
                        cmdGet.Parameters.AddWithValue("@UserId", ValdaLor.Classes.User.CurrentUser.ID);
                        cmdGet.Parameters.AddWithValue("@Expl", (string)rowsList[i].Values[6]);
                        cmdGet.ExecuteNonQuery();
                    }
                    // Also reached when currentDocType is in neither group. In that case no INSERT
                    // runs, but the row is still marked Insert.
                    rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                }
                catch
                {
                    // Any exception from the lookups, casts or insert ends here with a generic
                    // rejection message, and the loop moves on to the next row.
                    rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    rowsList[i].Desc = "رفض السجل";
                }
            }
            // Close connection
            AppData.ConnectionHolder.Connection.Close();

            // Returns true whenever the loop completes.
            return true;
        }

        /// <summary>
        /// Four-column variant with no currency or grouping fields. It stores docType like the full
        /// wizard does, but ImportSimpleRows never reads it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowSimpleImportWizard(string strTableName, ValdaLor.Code.DocTypes docType)
        {
            tableName = strTableName;
            currentDocType = docType;

            // Import excel file
            string[,] strExcelFileSchema = new string[,] {
                { "رقم الحساب", "التاريخ", "القيمة", "البيان" },
                { "Account", "Date", "Value", "Expl" }
            };
            // ImportSimpleRows reads Values by position: 0 account id, 1 date, 2 value, 3 the
            // trailing text field.
            ExcelData edScheme = new ExcelData(strExcelFileSchema, new Func<List<ExcelRow>, bool, bool>(ImportSimpleRows));
            edScheme.Fields.Add(new ExcelField("رقم الحساب", false, "رقم حساب الموظف", null, ValdaLor.Forms.ExcelDataType.String, ""));
            edScheme.Fields.Add(new ExcelField("التاريخ", false, "تاريخ السند", null, ValdaLor.Forms.ExcelDataType.Date, ""));
            edScheme.Fields.Add(new ExcelField("القيمة", false, "القيمة", null, ValdaLor.Forms.ExcelDataType.Double, ""));
            edScheme.Fields.Add(new ExcelField("البيان", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            using (ExcelImportWizardForm f = new ExcelImportWizardForm(edScheme, false))
                f.ShowDialog();
        }

        /// <summary>
        /// Uses the same numbering, account lookup and per-row result handling as ImportFullRows,
        /// without the currency-type checks. Every inserted row gets EmployeeManager set to 1 as a
        /// literal in the SQL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ImportSimpleRows(List<ExcelRow> rowsList, bool DataInForm)
        {
            // Open connection
            ValdaLor.Code.Utils.OpenConnection();

            // Get documents count
            OleDbDataReader reader;
            // Starts at 0, so an empty table, whose MAX cast throws, numbers its documents from 1.
            int iDocsCount = 0;

            string strSql = "SELECT MAX([" + tableName + "No]) FROM [" + tableName + "]";
            OleDbCommand cmdGet = new OleDbCommand(strSql, AppData.ConnectionHolder.Connection);
            try
            {
                iDocsCount = (int)cmdGet.ExecuteScalar();
            }
            catch
            {
                // nothing
            }

            // Loop on the rows in the list
            for (int i = 0; i < rowsList.Count; ++i)
            {
                // Check if row is valid
                if (!rowsList[i].IsValid)
                    continue;

                // 0 is the not-found marker, as in ImportFullRows.
                int iAccountNo = 0;
                string strCurrency = "";
                // Import row to db
                try
                {
                    // Get account No
                    strSql = "SELECT [No],[Currency] FROM [Accounts] WHERE [Id]=@Code";
                    cmdGet = new OleDbCommand(strSql, AppData.ConnectionHolder.Connection);
                    cmdGet.Parameters.AddWithValue("@Code", (string)rowsList[i].Values[0]);
                    reader = cmdGet.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Read();
                        iAccountNo = (int)reader["No"];
                        strCurrency = reader["Currency"].ToString();
                    }
                    reader.Close();
                    if (iAccountNo == 0)
                    {
                        rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        rowsList[i].Desc = "رقم الحساب غير موجود";
                        continue;
                    }

                    // No++
                    ++iDocsCount;

                    // Insert row
                    strSql = "INSERT INTO [" + tableName + "] ([" + tableName + "No], [Date], [AccountNo], [Account], [Value], [Currency], [UserId], [EmployeeManager], [EntryDate]) VALUES ( @No, @Date, @AccountNo, @Account, @Value, @Currency, @UserId, 1, CDATE(NOW()) )";
                    // Seven placeholders are bound by position in the order added below. @Currency
                    // receives Values[3], the fourth schema field.
                    cmdGet = new OleDbCommand(strSql, AppData.ConnectionHolder.Connection);
                    cmdGet.Parameters.AddWithValue("@No", iDocsCount);
                    cmdGet.Parameters.AddWithValue("@Date", (DateTime)rowsList[i].Values[1]);
                    cmdGet.Parameters.AddWithValue("@AccountNo", iAccountNo);
                    cmdGet.Parameters.AddWithValue("@Account", strCurrency);
                    cmdGet.Parameters.AddWithValue("@Value", (double)rowsList[i].Values[2]);
                    cmdGet.Parameters.AddWithValue("@Currency", (string)rowsList[i].Values[3]);
                    cmdGet.Parameters.AddWithValue("@UserId", ValdaLor.Classes.User.CurrentUser.ID);
                    cmdGet.ExecuteNonQuery();
                    rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                }
                catch
                {
                    rowsList[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    rowsList[i].Desc = "رفض السجل";
                }
            }
            // Close connection
            AppData.ConnectionHolder.Connection.Close();

            return true;
        }

        /// <summary>
        /// Normalizes the currency cell. The first two labels pass through unchanged. The third
        /// passes only outside Finance, Loan and Bourse. Anything else, including null or blank
        /// text, becomes the first label; for example, in Loan the third label comes back as the
        /// first one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object ParseCurrencyType(string data)
        {
            if (data == "فاتح وطني")
                return "فاتح وطني";
            if (data == "فاتح أجنبي")
                return "فاتح أجنبي";
            if (data == "عام" && AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Finance && AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Loan && AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Bourse)
                return "عام";
            return "فاتح وطني";
        }
    }
}
