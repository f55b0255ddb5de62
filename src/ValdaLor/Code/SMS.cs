using System;
using System.Collections.Specialized;
using System.Data.OleDb;
using System.Net;
using System.Text;
using AppData;
using AppState;

namespace ValdaLor.Code
{
    /// <summary>
    /// The program's SMS: whether it is on (the SmsEnable setting), the tags that the message
    /// templates hold, and the sending of messages to the SMS provider (the SmsProvider setting).
    /// </summary>
    public static class SMS
    {
        public static bool Enable = AppSettings.SmsEnable;

        public const string AccNameTag = "%AccountCode%";
        public const string PersonNameTag = "%Person_Name%";
        public const string DateTag = "%Doc_Date%";
        public const string AmountTag = "%Amount%";
        public const string MemoTag = "%Description%";
        public const string FactorNoTag = "%Doc_Number%";

        // Fills the section's template from the first row of the sql, %Field% by the row's Field for
        // each of the field names that the row has, and sends it to the mobile of the row's person
        // (PersonID). The connection is left open or closed as it was.
        public static void SendAutoSectionSMS(int sectionId, string sql, string[] fieldNames, out string status)
        {
            string text = Array.Find(AppState.AppContext.SmsSections, section => section.ID == sectionId).Text;
            string mobile = ConnectionHolder.Run(() =>
            {
                object personId = null;
                OleDbDataReader reader = new OleDbCommand(sql, ConnectionHolder.Connection).ExecuteReader();
                if (reader.Read())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (Array.IndexOf(fieldNames, reader.GetName(i)) >= 0)
                            text = text.Replace("%" + reader.GetName(i) + "%", reader[i].ToString());
                        if (reader.GetName(i) == "PersonID")
                            personId = reader[i];
                    }
                }
                reader.Close();
                OleDbCommand command = new OleDbCommand("SELECT [Mobile1] FROM [Person] WHERE [ID] = @ID", ConnectionHolder.Connection);
                command.Parameters.AddWithValue("@ID", personId);
                return (command.ExecuteScalar() ?? "").ToString();
            });
            if (mobile == "")
            {
                status = "برای این شخص شماره همراه ثبت نشده است.";
                return;
            }
            status = SendSMS(mobile, text);
        }

        // Posts one message (number and text) to the SMS provider; the status is the provider's
        // reply, or why the post failed.
        public static string SendSMS(string number, string text)
        {
            NameValueCollection message = new NameValueCollection();
            message.Add("number", number);
            message.Add("text", text);
            try
            {
                using (WebClient client = new WebClient())
                    return Encoding.UTF8.GetString(client.UploadValues(AppSettings.SmsProvider, message));
            }
            catch (WebException ex)
            {
                return ex.Message;
            }
        }
    }
}
