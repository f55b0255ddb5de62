using System.Data.OleDb;

namespace AppData
{
    /// <summary>
    /// The program's one connection to its Access database, shared by every form.
    /// </summary>
    public static class ConnectionHolder
    {
        public enum DbAction { Open }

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
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mjH52CCyco8CBNqlGi.AppSettings.AsqIzBDWIs; }
        }

        public static object CmdExecuteScalar(string sql)
        {
            return new OleDbCommand(sql, Connection).ExecuteScalar();
        }

        public static object ExecuteScalar(string sql)
        {
            return CmdExecuteScalar(sql);
        }

        public static object GetValue(string sql)
        {
            return CmdExecuteScalar(sql);
        }
    
        public static void Perform(DbAction action)
        {
            if (action == DbAction.Open)
                ValdaLor.Code.Utils.OpenConnection();
        }

        // Runs an UPDATE, INSERT or DELETE on the open connection.
        public static int Executesql(string sql)
        {
            return new OleDbCommand(sql, Connection).ExecuteNonQuery();
        }
    }
}
