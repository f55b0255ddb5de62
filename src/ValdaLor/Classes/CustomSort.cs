using System.Collections.Generic;
using System.Data.OleDb;
using AppData;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    /// <summary>
    /// A report's saved sort (table CustomSorts), one for each form title: the two sort columns,
    /// their directions, and whether the saved hidden columns (CustomShow) are to be used. Each
    /// call leaves the program's connection open or closed as it found it.
    /// </summary>
    public class CustomSort
    {
        public CustomSort(int id, string formName)
        {
            this.ID = id;
            this.FormName = formName;
        }

        public int ID { get; set; }
        public string FormName { get; set; }
        public string Level1Name { get; set; }
        public bool Level1Asc { get; set; }
        public string Level2Name { get; set; }
        public bool Level2Asc { get; set; }
        public bool UseCustomShow { get; set; }

        // The rows of a query on the program's connection.
        internal static List<object[]> Read(OleDbCommand command)
        {
            return ConnectionHolder.Run(() =>
            {
                command.Connection = ConnectionHolder.Connection;
                OleDbDataReader reader = command.ExecuteReader();
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = reader[i];
                    rows.Add(row);
                }
                reader.Close();
                return rows;
            });
        }

        internal static int Execute(OleDbCommand command)
        {
            return ConnectionHolder.Run(() =>
            {
                command.Connection = ConnectionHolder.Connection;
                return command.ExecuteNonQuery();
            });
        }

        public static CustomSort Get(string formName)
        {
            OleDbCommand command = new OleDbCommand("SELECT [ID], Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow FROM CustomSorts WHERE FormName = @FormName", null);
            command.Parameters.AddWithValue("@FormName", formName);
            List<object[]> rows = Read(command);
            if (rows.Count == 0)
                return null;
            return new CustomSort((int)rows[0][0], formName) { Level1Name = rows[0][1].ToString(), Level1Asc = (int)rows[0][2] != 0, Level2Name = rows[0][3].ToString(), Level2Asc = (int)rows[0][4] != 0, UseCustomShow = (int)rows[0][5] != 0 };
        }

        public static int Insert(CustomSort sort)
        {
            Execute(Command("INSERT INTO CustomSorts (Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow, FormName) VALUES (@Level1Name, @Level1Asc, @Level2Name, @Level2Asc, @UseCustomShow, @FormName)", sort));
            return Get(sort.FormName).ID;
        }

        public static void Update(CustomSort sort)
        {
            OleDbCommand command = Command("UPDATE CustomSorts SET Level1Name = @Level1Name, Level1Asc = @Level1Asc, Level2Name = @Level2Name, Level2Asc = @Level2Asc, UseCustomShow = @UseCustomShow, FormName = @FormName WHERE [ID] = @ID", sort);
            command.Parameters.AddWithValue("@ID", sort.ID);
            Execute(command);
        }

        private static OleDbCommand Command(string sql, CustomSort sort)
        {
            OleDbCommand command = new OleDbCommand(sql, null);
            command.Parameters.AddWithValue("@Level1Name", sort.Level1Name);
            command.Parameters.AddWithValue("@Level1Asc", sort.Level1Asc ? 1 : 0);
            command.Parameters.AddWithValue("@Level2Name", sort.Level2Name);
            command.Parameters.AddWithValue("@Level2Asc", sort.Level2Asc ? 1 : 0);
            command.Parameters.AddWithValue("@UseCustomShow", sort.UseCustomShow ? 1 : 0);
            command.Parameters.AddWithValue("@FormName", sort.FormName);
            return command;
        }
    }

    /// <summary>
    /// A column that a report hides (table CustomShows), saved for each form title.
    /// </summary>
    public class CustomShow
    {
        public string FormName { get; set; }
        public string ColumnNameFa { get; set; }

        public static List<CustomShow> GetList(string formName)
        {
            OleDbCommand command = new OleDbCommand("SELECT ColumnNameFa FROM CustomShows WHERE FormName = @FormName ORDER BY [ID]", null);
            command.Parameters.AddWithValue("@FormName", formName);
            List<CustomShow> list = new List<CustomShow>();
            foreach (object[] row in CustomSort.Read(command))
                list.Add(new CustomShow { FormName = formName, ColumnNameFa = row[0].ToString() });
            return list;
        }

        // The saved columns of the form become those of the list.
        public static void InsertGroup(string formName, List<CustomShow> list)
        {
            OleDbCommand command = new OleDbCommand("DELETE FROM CustomShows WHERE FormName = @FormName", null);
            command.Parameters.AddWithValue("@FormName", formName);
            CustomSort.Execute(command);
            foreach (CustomShow show in list)
            {
                command = new OleDbCommand("INSERT INTO CustomShows (FormName, ColumnNameFa) VALUES (@FormName, @ColumnNameFa)", null);
                command.Parameters.AddWithValue("@FormName", formName);
                command.Parameters.AddWithValue("@ColumnNameFa", show.ColumnNameFa);
                CustomSort.Execute(command);
            }
        }
    }

    // A slice of a report's chart.
    public class ChartData
    {
        public string text;
        public double amount;
    }

    public class Chart
    {
        public enum ChartModel { Pie }
    }
}
