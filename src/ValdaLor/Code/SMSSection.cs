namespace ValdaLor.Code
{
    /// <summary>
    /// A section of the program's SMS messages (a row of table SmsSections): its message template
    /// and whether its messages are sent without the sending dialog.
    /// </summary>
    public class SMSSection
    {
        public int ID;
        public bool AutoSend;
        public string Text;

        public SMSSection(int id, bool autoSend, string text)
        {
            this.ID = id;
            this.AutoSend = autoSend;
            this.Text = text;
        }
    }
}
