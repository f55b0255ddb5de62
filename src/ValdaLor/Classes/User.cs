namespace ValdaLor.Classes
{
    /// <summary>
    /// A user of the program; CurrentUser is the one who signed in.
    /// </summary>
    public class User
    {
        public static User CurrentUser;

        public int ID;
        public string UserName;

        public User(int id, string userName)
        {
            this.ID = id;
            this.UserName = userName;
        }
    }
}
