// Stand-in for the Access (Jet) engine behind System.Data.OleDb, which Mono does not have: the
// connection keeps Access's connection string and opens the file its Data Source names as an SQLite
// database (Mono.Data.Sqlite), creating it when missing.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(NowFunction));
            SqliteFunction.RegisterFunction(typeof(CDateFunction));
            SqliteFunction.RegisterFunction(typeof(LastFunction));
        }

        public OleDbConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        public string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = this.ConnectionString;
                return (string)builder["Data Source"];
            }
        }

        public ConnectionState State
        {
            get { return this.Inner == null ? ConnectionState.Closed : this.Inner.State; }
        }

        public void Open()
        {
            if (this.State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            this.Inner = new SqliteConnection("Data Source=" + this.DataSource);
            this.Inner.Open();
        }

        public void Close()
        {
            if (this.Inner != null)
            {
                this.Inner.Dispose();
                this.Inner = null;
            }
        }

        public void Dispose()
        {
            this.Close();
        }
    }

    // Access's NOW(): the local date and time, stored as dates are ("yyyy-MM-dd HH:mm:ss").
    [SqliteFunction(Name = "NOW", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class NowFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return OleDbParameter.ToSql(DateTime.Now);
        }
    }

    // Access's CDATE(x): x read as a date.
    [SqliteFunction(Name = "CDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CDateFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
                return DBNull.Value;
            return OleDbParameter.ToSql(Convert.ToDateTime(args[0], Globalization.CultureInfo.InvariantCulture));
        }
    }

    // Access's LAST(x): the value of the group's last row.
    [SqliteFunction(Name = "LAST", Arguments = 1, FuncType = FunctionType.Aggregate)]
    internal class LastFunction : SqliteFunction
    {
        public override void Step(object[] args, int stepNumber, ref object contextData)
        {
            contextData = args[0];
        }

        public override object Final(object contextData)
        {
            return contextData;
        }
    }
}
