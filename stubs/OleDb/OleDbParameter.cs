// Stand-in for OleDb's parameters (see OleDbConnection.cs): like Jet, they bind by position, and
// their names are ignored.
using System.Collections.Generic;
using System.Globalization;

namespace System.Data.OleDb
{
    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            this.ParameterName = name;
            this.Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }

        // Dates are kept as text in one sortable form, booleans as 1 and 0.
        internal static object ToSql(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? 1 : 0;
            return value ?? DBNull.Value;
        }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            this.Add(parameter);
            return parameter;
        }
    }
}
