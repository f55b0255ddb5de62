using System;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using AppData;
using mjH52CCyco8CBNqlGi;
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

        // Whether the exchange's price site answers: a connection to its host is opened.
        public static bool IsConnectedtoInternet()
        {
            Uri site = new Uri(AppSettings.PriceSite);
            try
            {
                using (TcpClient client = new TcpClient())
                    return client.ConnectAsync(site.Host, site.Port).Wait(5000);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // The values that every form reads, set once the user has signed in.
        public static void InitValues()
        {
            AppState.AppContext.CurrentSoftware = Constants.Softwares.Bourse;
        }
    }
}
