using System;
using System.Collections.Generic;

namespace ValdaLor.Forms
{
    // The type that a field's cells are converted to: string, DateTime or double.
    public enum ExcelDataType { String, Date, Double }

    // What the import callback did with a row: None (the row was invalid and left alone), Insert
    // (saved) or Fail (refused, with the reason in Desc).
    public enum AddDBResult { None, Insert, Fail }

    /// <summary>
    /// A field that the import needs from the sheet. Its cells are converted to its type, or by its
    /// converter when it has one.
    /// </summary>
    public class ExcelField
    {
        public string Name;
        public bool Optional;
        public string Description;
        public Func<string, object> Converter;
        public ExcelDataType DataType;

        // The last argument is "" in every caller.
        public ExcelField(string name, bool optional, string description, Func<string, object> converter, ExcelDataType dataType, string defaultValue)
        {
            this.Name = name;
            this.Optional = optional;
            this.Description = description;
            this.Converter = converter;
            this.DataType = dataType;
        }
    }

    /// <summary>
    /// A row of the sheet: its number in the sheet and one value a field, in the order of the fields.
    /// </summary>
    public class ExcelRow
    {
        public int SourceRow;
        public object[] Values;
        public bool IsValid;
        public AddDBResult AddResult;
        public string Desc = "";
    }

    /// <summary>
    /// What an import reads from a sheet: the header names of each field (Schema[0, k] and
    /// Schema[1, k]), the fields, and the callback that stores the rows.
    /// </summary>
    public class ExcelData
    {
        public string[,] Schema;
        public List<ExcelField> Fields = new List<ExcelField>();
        public Func<List<ExcelRow>, bool, bool> ImportCallback;

        public ExcelData(string[,] schema, Func<List<ExcelRow>, bool, bool> importCallback)
        {
            this.Schema = schema;
            this.ImportCallback = importCallback;
        }
    }
}
