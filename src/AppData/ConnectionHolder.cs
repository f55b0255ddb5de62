using System;
using System.Data;
using System.Data.OleDb;
using ValdaLor.Code;

namespace AppData
{
    /// <summary>
    /// The program's one connection to its Access database, shared by every form.
    /// </summary>
    public static class ConnectionHolder
    {
        public enum DbAction { Open, Voucher, ReceiveAddGroup }

        private static OleDbConnection connection;

        public static OleDbConnection Connection
        {
            get
            {
                if (connection == null)
                    connection = new OleDbConnection(ConnectionString);
                return connection;
            }
            set { connection = value; }
        }

        public static string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppState.AppSettings.DatabasePath; }
        }

        // Does work on the connection, opened for it if it is closed, and leaves the connection
        // open or closed as it was.
        public static T Run<T>(Func<T> work)
        {
            bool wasOpen = Connection.State == ConnectionState.Open;
            ValdaLor.Code.Utils.OpenConnection();
            T result = work();
            if (!wasOpen)
                Connection.Close();
            return result;
        }

        public static object ExecuteScalar(string sql)
        {
            return new OleDbCommand(sql, Connection).ExecuteScalar();
        }
    
        // Readies the database for an action: every action works on the open connection.
        public static void Perform(DbAction action)
        {
            ValdaLor.Code.Utils.OpenConnection();
        }

        // The SMS section of a kind of document: 1 of payments, 2 of receipts; the other kinds have none.
        public static int GetSmsSectionId(DocTypes docType)
        {
            if (docType == DocTypes.Pay)
                return 1;
            if (docType == DocTypes.Received)
                return 2;
            return 0;
        }

        // Runs an UPDATE, INSERT or DELETE on the open connection.
        public static int ExecuteCommand(string sql)
        {
            return new OleDbCommand(sql, Connection).ExecuteNonQuery();
        }

        // A value of table Settings, or null where it has none.
        public static object GetSetting(string name)
        {
            OleDbCommand command = new OleDbCommand("SELECT [Value] FROM [Settings] WHERE [Name] = @Name", Connection);
            command.Parameters.AddWithValue("@Name", name);
            return command.ExecuteScalar();
        }

        // The kind of document that the print form prints for a list's kind: a payment for Pay, a
        // receipt for every other kind, as the lists' add and edit buttons open them.
        public static ValdaLor.Code.DocTypes GetDocumentKind(ValdaLor.Code.DocTypes docType)
        {
            return docType == ValdaLor.Code.DocTypes.Pay ? docType : ValdaLor.Code.DocTypes.Received;
        }
    }
}
