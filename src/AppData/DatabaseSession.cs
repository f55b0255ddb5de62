using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;
using AppState;
using ValdaLor.Controls;

namespace AppData
{
    /// <summary>
    /// The session with the database file: opens it, tells whether its schema is older than the
    /// program's, adds the columns it lacks, and hands the stored licence to the licence check.
    /// </summary>
    internal static class DatabaseSession
    {
        // The schema of the database is older than the program's.
        public static bool SchemaIsOlder;
        // The licence stored in the database.
        public static string bZF5pjjkoH = "";
        private static int storedVersion;

        public static OleDbConnection Connection
        {
            get { return ConnectionHolder.Connection; }
        }

        // Opens the database file (a new one when it is missing) and reads its version and licence.
        public static bool Open()
        {
            try
            {
                ConnectionHolder.Connection.Close();
                ConnectionHolder.Connection = new OleDbConnection(ConnectionHolder.ConnectionString);
                ConnectionHolder.Connection.Open();
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پایگاه داده باز نشد:\n" + ex.Message, AppSettings.Title, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            storedVersion = 0;
            bZF5pjjkoH = "";
            if (Columns("DBInfo") != null)
            {
                OleDbDataReader reader = new OleDbCommand("SELECT [Version], [Licence] FROM [DBInfo]", Connection).ExecuteReader();
                if (reader.Read())
                {
                    storedVersion = (int)reader["Version"];
                    bZF5pjjkoH = reader["Licence"].ToString();
                }
                reader.Close();
            }
            SchemaIsOlder = storedVersion < AppSettings.SchemaVersion;
            return true;
        }

        // A database of a newer program is not opened.
        public static bool IsVersionSupported()
        {
            if (storedVersion <= AppSettings.SchemaVersion)
                return true;
            MessageBoxFa.Show("این پایگاه داده از نسخه‌ی تازه‌تری از برنامه است.", AppSettings.Title, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            return false;
        }

        public static void Close()
        {
            ConnectionHolder.Connection.Close();
        }

        // Adds the columns of Schema.sql that the tables lack, then stamps the program's version.
        public static bool AddMissingColumns()
        {
            try
            {
                foreach (string statement in SchemaStatements())
                {
                    Match table = Regex.Match(statement, @"^CREATE TABLE \[?((?<=\[)[^\]]+|\w+)\]?\s*\((.*)\)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    if (!table.Success)
                        continue;
                    List<string> columns = Columns(table.Groups[1].Value);
                    foreach (string column in Regex.Split(table.Groups[2].Value, @",(?![^(]*\))"))
                    {
                        Match name = Regex.Match(column.Trim(), @"^\[?((?<=\[)[^\]]+|\w+)\]?\s+(.*)$", RegexOptions.Singleline);
                        if (!columns.Exists(c => c.Equals(name.Groups[1].Value, StringComparison.OrdinalIgnoreCase)))
                            new OleDbCommand("ALTER TABLE [" + table.Groups[1].Value + "] ADD COLUMN [" + name.Groups[1].Value + "] " + name.Groups[2].Value, Connection).ExecuteNonQuery();
                    }
                }
                OleDbCommand stamp = new OleDbCommand("UPDATE [DBInfo] SET [Version] = @Version", Connection);
                stamp.Parameters.AddWithValue("@Version", AppSettings.SchemaVersion);
                stamp.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("ساختار پایگاه داده به‌روز نشد:\n" + ex.Message, AppSettings.Title, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            SchemaIsOlder = false;
            return true;
        }

        // The statements of the schema script (Data/Schema.sql), comments left out.
        internal static List<string> SchemaStatements()
        {
            string script;
            using (StreamReader reader = new StreamReader(typeof(DatabaseSession).Assembly.GetManifestResourceStream("Portfolio.Schema.sql")))
                script = Regex.Replace(reader.ReadToEnd(), @"--[^\n]*", "");
            List<string> statements = new List<string>();
            foreach (string statement in script.Split(';'))
                if (statement.Trim() != "")
                    statements.Add(statement.Trim());
            return statements;
        }

        // The column names of a table, or null when the table does not exist.
        internal static List<string> Columns(string table)
        {
            OleDbDataReader reader;
            try
            {
                reader = new OleDbCommand("SELECT * FROM [" + table + "] WHERE 1 = 0", Connection).ExecuteReader();
            }
            catch (Exception)
            {
                return null;
            }
            List<string> columns = new List<string>();
            for (int i = 0; i < reader.FieldCount; i++)
                columns.Add(reader.GetName(i));
            reader.Close();
            return columns;
        }
    }
}
