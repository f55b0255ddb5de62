// Stand-in for OleDb's command over the Access (Jet) engine (see OleDbConnection.cs): the Access
// SQL that the program writes is turned into SQLite's before it runs: @names and ? become
// positional parameters, TOP n becomes LIMIT n, & joins text, #dates# become date text, and
// COUNTER columns become SQLite's integer keys. IIF, [names] and the rest SQLite takes as they are.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            this.CommandText = cmdText;
            this.Connection = connection;
            this.Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(this.Prepare().ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = this.Prepare())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = this.ExecuteReader())
                return reader.Read() ? reader[0] : null;
        }

        public void Dispose()
        {
        }

        private SqliteCommand Prepare()
        {
            if (this.Connection == null || this.Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            if (string.IsNullOrEmpty(this.CommandText))
                throw new InvalidOperationException("ExecuteReader: CommandText property has not been initialized");
            int markers;
            SqliteCommand command = this.Connection.Inner.CreateCommand();
            command.CommandText = Translate(this.CommandText, out markers);
            // This stub rejects a missing parameter value before the statement runs, as an
            // InvalidOperationException; the Jet provider under the real OleDbCommand reports it
            // while executing, as an OleDbException.
            if (markers > this.Parameters.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            foreach (OleDbParameter parameter in this.Parameters)
                command.Parameters.Add(new SqliteParameter { Value = OleDbParameter.ToSql(parameter.Value) });
            return command;
        }

        /// <summary>
        /// The real command passes its text to the provider unchanged; this stub rewrites Access
        /// SQL for SQLite, copies quoted text and [names] as they are, and places any TOP n as one
        /// LIMIT at the end of the whole statement.
        /// </summary>
        internal static string Translate(string sql, out int markers)
        {
            StringBuilder result = new StringBuilder();
            string limit = null;
            markers = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int end;
                if (c == '\'' || c == '[')
                {
                    end = sql.IndexOf(c == '[' ? ']' : '\'', i + 1);
                    while (c == '\'' && end >= 0 && end + 1 < sql.Length && sql[end + 1] == '\'')
                        end = sql.IndexOf('\'', end + 2);
                    if (end < 0) end = sql.Length - 1;
                    result.Append(sql, i, end - i + 1);
                    i = end + 1;
                    continue;
                }
                end = i;
                while (end < sql.Length && sql[end] != '\'' && sql[end] != '[') end++;
                string part = sql.Substring(i, end - i);
                part = Regex.Replace(part, @"#([^#]+)#", m => "'" + OleDbParameter.ToSql(
                    DateTime.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)) + "'");
                part = Regex.Replace(part, @"@\w+|\?", "?");
                markers += Regex.Matches(part, @"\?").Count;
                part = part.Replace("&", "||");
                part = Regex.Replace(part, @"\bCOUNTER\b", "INTEGER", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\bTOP\s+(\d+)\s+", m => { limit = m.Groups[1].Value; return ""; }, RegexOptions.IgnoreCase);
                result.Append(part);
                i = end;
            }
            if (limit != null)
                result.Append(" LIMIT " + limit);
            return result.ToString();
        }
    }
}
