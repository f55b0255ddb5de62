// Stand-in for OleDb's data reader over the Access (Jet) engine (see OleDbConnection.cs): values
// come back as Jet gives them: whole numbers as Int32 where they fit, and dates as DateTime, also
// where a computed column (MAX, NOW()) has lost its declared type.
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader : IDisposable
    {
        private SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public bool HasRows
        {
            get { return this.inner.HasRows; }
        }

        public int FieldCount
        {
            get { return this.inner.FieldCount; }
        }

        public object this[int ordinal]
        {
            get { return this.GetValue(ordinal); }
        }

        public object this[string name]
        {
            get { return this.GetValue(this.inner.GetOrdinal(name)); }
        }

        public bool Read()
        {
            return this.inner.Read();
        }

        public string GetName(int ordinal)
        {
            return this.inner.GetName(ordinal);
        }

        public bool IsDBNull(int ordinal)
        {
            return this.inner.IsDBNull(ordinal);
        }

        public object GetValue(int ordinal)
        {
            object value = this.inner.GetValue(ordinal);
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            string text = value as string;
            if (text != null && this.inner.GetDataTypeName(ordinal) == "" && Regex.IsMatch(text, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$"))
                return DateTime.ParseExact(text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return value;
        }

        public void Close()
        {
            this.inner.Close();
        }

        public void Dispose()
        {
            this.inner.Dispose();
        }
    }
}
