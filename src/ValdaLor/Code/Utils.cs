using System.Data;
using System.Drawing;
using AppData;
using ValdaLor.Classes;

namespace ValdaLor.Code
{
    public static class Utils
    {
        // The font of every form.
        public static Font SoftwareFont;

        public static void InitSoftwareFonts()
        {
            SoftwareFont = new Font("Tahoma", 8.25F);
        }

        public static void OpenConnection()
        {
            if (ConnectionHolder.Connection.State != ConnectionState.Open)
                ConnectionHolder.Connection.Open();
        }

        // The values that every form reads, set once the user has signed in.
        public static void InitValues()
        {
            AppState.AppContext.CurrentSoftware = Constants.Softwares.Bourse;
        }
    }
}
