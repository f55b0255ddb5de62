using System;
using System.Collections.Generic;
using System.Data.OleDb;
using AppData;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace AppState
{
    /// <summary>
    /// What the running program is: the forms show and hide their parts by CurrentSoftware. The SMS
    /// sections are those of table SmsSections.
    /// </summary>
    public static class AppContext
    {
        public static Constants.Softwares CurrentSoftware;

        private static SMSSection[] smsSections;

        public static SMSSection[] SmsSections
        {
            get
            {
                if (smsSections == null)
                    LoadSmsSections();
                return smsSections;
            }
        }

        // Reads the SMS sections from the database, leaving the connection open or closed as it was.
        public static void LoadSmsSections()
        {
            smsSections = ConnectionHolder.Run(() =>
            {
                List<SMSSection> sections = new List<SMSSection>();
                OleDbDataReader reader = new OleDbCommand("SELECT [ID], [AutoSend], [Text] FROM [SmsSections] ORDER BY [ID]", ConnectionHolder.Connection).ExecuteReader();
                while (reader.Read())
                    sections.Add(new SMSSection((int)reader["ID"], Convert.ToBoolean(reader["AutoSend"]), reader["Text"].ToString()));
                reader.Close();
                return sections.ToArray();
            });
        }
    }
}
