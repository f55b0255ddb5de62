namespace ValdaLor.Code
{
    /// <summary>
    /// One SMS message to be sent: the person's name, the mobile number ("" when the person has
    /// none) and the text.
    /// </summary>
    public class SMSMessage
    {
        public string Name;
        public string Phone;
        public string Text;

        public SMSMessage(string name, string phone, string text)
        {
            this.Name = name;
            this.Phone = phone;
            this.Text = text;
        }
    }
}
