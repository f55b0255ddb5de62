/*
 * Imports product rows from an Excel sheet for one subject. ShowImportWizard stores the subject id
 * in a static field, describes the expected columns and opens the wizard, passing ImportRows as
 * the callback for the parsed rows. ImportRows first deletes that subject's sector and ALL rows
 * from Products. Then, for each valid row, it resolves a group, an instrument and a base product
 * and writes two linked Products rows. Each row's outcome is recorded on the row itself, and the
 * static id means ShowImportWizard must run before ImportRows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Forms;
using ValdaLor.Code;

class ProductExcelImporter
{
    /// <summary>
    /// Set by ShowImportWizard and read by ImportRows, which has no other source for the subject;
    /// it is placed directly into the DELETE and INSERT statements.
    /// </summary>
    static string ImportSubId;
    public static void ShowImportWizard(string subId)
    {
        ImportSubId = subId;
        // Two rows of header names are handed to ExcelData together with ImportRows as its
        // callback.
        string[,] headers = { { "Symbole", "Lib_fr", "Date", "Libelle", "R", "Prix", "Volume" }, { "Code", "Nom", "Heure", "Lib_courte", "Cloture", "Dernier", "" } };
        ExcelData excelData = new ExcelData(headers, ImportRows);
        // Field order fixes the positions ImportRows reads from Values: 0 Symbole, 1 Lib_fr, 2
        // Date, 3 Libelle, 4 R, 5 Prix, 6 Volume; the casts there rely on these declared types.
        excelData.Fields.Add(new ExcelField("Symbole", false, "", null, ExcelDataType.String, ""));
        excelData.Fields.Add(new ExcelField("Lib_fr", false, "", null, ExcelDataType.String, ""));
        excelData.Fields.Add(new ExcelField("Date", false, "", null, ExcelDataType.Date, ""));
        excelData.Fields.Add(new ExcelField("Libelle", false, "", null, ExcelDataType.String, ""));
        excelData.Fields.Add(new ExcelField("R", false, "", null, ExcelDataType.Double, ""));
        excelData.Fields.Add(new ExcelField("Prix", false, "", null, ExcelDataType.Double, ""));
        excelData.Fields.Add(new ExcelField("Volume", true, "", null, ExcelDataType.String, ""));
        using (ExcelImportWizardForm wizard = new ExcelImportWizardForm(excelData, false))
            wizard.ShowDialog();
    }
    /// <summary>
    /// Returns true whatever happens to the rows, so per-row success or failure is reported only
    /// through each row's AddResult and Desc; rows with IsValid false are skipped and their result
    /// is left untouched.
    /// </summary>
    private static bool ImportRows(List<ExcelRow> rows, bool confirmed)
    {
        Utils.OpenConnection();
        int sectorCode = 0;
        try
        {
            // The scalar from the delete seeds the sector code counter; if the call throws or the
            // cast fails, the empty catch leaves it at 0, so new codes start at 1. The ALL counter
            // below is seeded the same way.
            sectorCode = (int)AppData.ConnectionHolder.ExecuteScalar("DELETE FROM Products WHERE SubID = " + ImportSubId + " AND LibGrp like 'SECTEUR%'");
        }
        catch { }
        int allCode = 0;
        try
        {
            allCode = (int)AppData.ConnectionHolder.ExecuteScalar("DELETE FROM Products WHERE SubID = " + ImportSubId + " AND LibGrp = 'ALL'");
        }
        catch { }
        int rowCount = rows.Count;
        for (int j = 0; j < rowCount; j++)
        {
            if (!rows[j].IsValid) continue;
            int groupId = 0;
            string groupName = "";
            int instrumentId;
            int productId = 0;

            try
            {
                string sql = "Select IDGrp,LibGrp from ProdGrp where symbole = @Symbole";
                OleDbCommand cmd = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
                cmd.Parameters.AddWithValue("@Symbole", (string)rows[j].Values[0]);
                // Only the first matching group is read; a groupId still 0 afterwards means no
                // match and fails the row.
                OleDbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    groupId = (int)reader["IDGrp"];
                    groupName = reader["LibGrp"].ToString();
                }
                // Each reader is closed before the next command runs on the same connection.
                reader.Close();
                if (groupId == 0)
                {
                    rows[j].AddResult = AddDBResult.Fail;
                    rows[j].Desc = "Code groupe non trouvé";
                    continue;
                }
                sql = "Select InsID from Instruments where symbole = @symbole";
                cmd = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
                cmd.Parameters.AddWithValue("@symbole", ((string)rows[j].Values[1]).Trim());
                reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    instrumentId = (int)reader["InsID"];
                }
                else instrumentId = -1;
                reader.Close();
                if (instrumentId == -1)
                {
                    rows[j].AddResult = AddDBResult.Fail;
                    rows[j].Desc = "Instrument non trouvé";
                    continue;
                }
                // The base product is looked up by the trimmed, upper-cased Libelle among CMP
                // products; a ProductID of 0 is treated as not found.
                sql = "select ProductID from Products where Type = 'CMP' and CodeA = @s";
                cmd = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
                cmd.Parameters.AddWithValue("@s", ((string)rows[j].Values[3]).Trim().ToUpper());
                reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    productId = (int)reader["ProductID"];
                }
                reader.Close();
                if (productId == 0)
                {
                    rows[j].AddResult = AddDBResult.Fail;
                    rows[j].Desc = "Produit non trouvé";
                    continue;
                }
                double ratio = 0;
                // Ratio is Prix divided by R, and 0 when either is 0, which avoids dividing by
                // zero; for Prix 50 and R 2 the ratio is 25.
                if ((double)rows[j].Values[5] != 0 && (double)rows[j].Values[4] != 0)
                {
                    ratio = (double)rows[j].Values[5] / (double)rows[j].Values[4];
                }
                // Each imported row gets the next sector code, and the ALL row inserted below
                // points to it through CodeParent, linking the pair.
                sectorCode++;
                sql = "INSERT INTO Products (SubID,CodeA,IDGrp,LibGrp,DateCours,Prix,Volume,InstrumentID,UserID,Type) " +
                "VALUES (" + ImportSubId + ",@code,@grp,@lib,@date,@prix,@volume,@ins,@c,'CMP')";
                cmd = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
                // OleDb binds parameters by position, so they must be added in the order their
                // placeholders appear in the SQL.
                cmd.Parameters.AddWithValue("@code", sectorCode);
                cmd.Parameters.AddWithValue("@grp", groupId);
                cmd.Parameters.AddWithValue("@lib", groupName);
                cmd.Parameters.AddWithValue("@date", (DateTime)rows[j].Values[2]);
                cmd.Parameters.AddWithValue("@prix", (double)rows[j].Values[5]);
                cmd.Parameters.AddWithValue("@volume", (string)rows[j].Values[6]);
                cmd.Parameters.AddWithValue("@ins", instrumentId);
                cmd.Parameters.AddWithValue("@c", ValdaLor.Classes.User.CurrentUser.ID);
                cmd.ExecuteNonQuery();
                allCode++;
                sql = "INSERT INTO Products (SubID,CodeA,CodeParent,LibA,LibGrp,R,Ratio,Type) " +
                "VALUES (" + ImportSubId + ",@id,@code,@b,'ALL',@r,@g,'CMP')";
                cmd = new OleDbCommand(sql, AppData.ConnectionHolder.Connection);
                cmd.Parameters.AddWithValue("@id", allCode);
                cmd.Parameters.AddWithValue("@code", sectorCode);
                cmd.Parameters.AddWithValue("@b", productId);
                cmd.Parameters.AddWithValue("@r", (double)rows[j].Values[4]);
                cmd.Parameters.AddWithValue("@g", ratio);
                cmd.ExecuteNonQuery();
                rows[j].AddResult = AddDBResult.Insert;
            }
            catch
            {
                // Any exception in this row's lookups or inserts fails only this row and the loop
                // continues; counters already incremented stay incremented.
                rows[j].AddResult = AddDBResult.Fail;
                rows[j].Desc = "Erreur système";

            }
        }
        // Closes the connection opened at the start, after all rows are processed.
        AppData.ConnectionHolder.Connection.Close();
        return true;
    }
}
