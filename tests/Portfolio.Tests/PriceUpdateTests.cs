/*
 * Runs the price update form against a local Python price server and checks what reaches Symbols
 * and the settings rows. Serve writes one data line per code, starts price_site.py with python3,
 * reads the port from the server's first output line, points AppSettings.PriceSite at it and
 * inserts each code into Symbols. Update shows the form modally, collects its messages and reopens
 * the program's connection afterwards. Dispose kills the server if it is still running. The tests
 * cover a full update, a stopped server, no symbols, and a user stopping an update on a server
 * that never answers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AppData;
using AppState;
using EasyBourse.Factor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Properties;
using Xunit;

namespace Portfolio.Tests
{
    // The price update, opened as CurrentListForm opens it, against the stand-in of the exchange's
    // price site (stubs/price_site.py) on 127.0.0.1.
    public class PriceUpdateTests : IDisposable
    {
        // A price row as the site serves it; the last price is field 3.
        const string Row = "122959,A ,9870,{0},9700,9800,10000,9650,1520,3200000,31584000000@";
        /// <summary>
        /// Set by Serve. It stays null in any test that never serves, which Dispose checks.
        /// </summary>
        Process site;

        public PriceUpdateTests()
        {
            TestDatabase.Create();
            User.CurrentUser = new User(1, "admin");
        }

        public void Dispose()
        {
            if (site != null && !site.HasExited)
                site.Kill();
        }

        // Lists the codes as symbols, and starts the site serving a row for each (last price 1000,
        // 2000, ...) with the program pointed at it.
        void Serve(params string[] codes)
        {
            string data = Path.GetTempFileName();
            // Each line is the code, a space, then Row with {0} replaced by 1000 times the code's
            // 1-based position. Codes 111, 222 and 333 get 1000, 2000 and 3000, which sum to 6000.
            File.WriteAllLines(data, codes.Select((code, i) => code + " " + string.Format(Row, 1000 * (i + 1))));
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "price_site.py");
            site = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + data + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the server prints its port, so the update cannot start before
            // the address is known.
            AppSettings.PriceSite = "http://127.0.0.1:" + site.StandardOutput.ReadLine();
            foreach (string code in codes)
                TestDatabase.Value("INSERT INTO Symbols ([InsCode]) VALUES (@InsCode)", code);
        }

        static string[] Update(PriceUpdatingForm form)
        {
            string[] messages = Dialogs.Answer(() => form.ShowDialog()).ToArray();
            // Reopens the shared connection after the dialog closes, so the test's later database
            // steps have it open.
            Utils.OpenConnection();
            return messages;
        }

        [Fact]
        public void ThePricesAreSavedAndTheUpdateTimeStamped()
        {
            Serve("111", "222", "333");
            // Taken before the update, so the stamped time must fall between this value and a
            // second reading taken after.
            long before = Zaman.GetUnixTime();
            Assert.Equal(new[] { Resources.msgPUSuccessful }, Update(new PriceUpdatingForm()));
            Assert.Equal(2000.0, TestDatabase.Value("SELECT [PriceLast] FROM Symbols WHERE [InsCode] = @InsCode", "222"));
            Assert.Equal(6000.0, TestDatabase.Value("SELECT SUM([PriceLast]) FROM Symbols"));
            // Every row must take TradesValue and PriceMax from Row's fields and record user 1 as
            // the updater.
            Assert.Equal(3, TestDatabase.Value("SELECT COUNT(*) FROM Symbols WHERE [TradesValue] = @TradesValue AND [PriceMax] = @PriceMax AND [LastPriceUpdateBy] = @LastPriceUpdateBy", 31584000000, 10000, 1));
            // The value is split on '$': five fixed fields come first, and the sixth is the Unix
            // time of the update.
            string[] settings = ((string)TestDatabase.Value("SELECT [RealPriceColor] FROM Config WHERE [ID] = @ID", 1)).Split('$');
            Assert.Equal(new[] { "False", "0", "0", "0", "0" }, settings.Take(5));
            Assert.InRange(long.Parse(settings[5]), before, Zaman.GetUnixTime());
        }

        [Fact]
        public void WithTheSiteStoppedNothingIsSaved()
        {
            Serve("111", "222", "333");
            // Killing the server and waiting for it to exit makes the port refuse connections
            // before the update runs.
            site.Kill();
            site.WaitForExit();
            Assert.Equal(new[] { Resources.msgNoInternetAccess }, Update(new PriceUpdatingForm()));
            Assert.Equal(0, TestDatabase.Value("SELECT COUNT(*) FROM Symbols WHERE [PriceLast] IS NOT NULL"));
            // Field1 of Custom row 1 must keep only its five default fields, with no time
            // appended.
            Assert.Equal("False$0$0$0$0", TestDatabase.Value("SELECT [Field1] FROM Custom WHERE [ID] = @ID", 1));
        }

        [Fact]
        public void WithNoSymbolsTheUserIsTold()
        {
            // With no codes the server still starts, but Symbols stays empty.
            Serve();
            Assert.Equal(new[] { Resources.msgNoProductFound }, Update(new PriceUpdatingForm()));
        }

        [Fact]
        public void StopWhileTheSiteIsSilentSavesNothingAndTheProgramGoesOn()
        {
            Serve("111");
            string served = AppSettings.PriceSite;
            // Port 0 lets the system choose a free port. The started listener lets connections
            // complete but never replies, so the update waits on it.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            AppSettings.PriceSite = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port;
            PriceUpdatingForm form = new PriceUpdatingForm();
            // This is the Windows Forms timer, so Tick runs on the UI thread while the modal
            // dialog pumps messages. Every 200 ms it presses Stop once Stop is enabled.
            using (Timer user = new Timer { Interval = 200 })
            {
                user.Tick += delegate { if (form.btnStop.Enabled) form.btnStop.PerformClick(); };
                user.Start();
                // A user stop must show no message at all.
                Assert.Empty(Update(form));
            }
            Assert.Equal(DBNull.Value, TestDatabase.Value("SELECT [PriceLast] FROM Symbols"));
            Assert.Equal("False$0$0$0$0", TestDatabase.Value("SELECT [Field1] FROM Custom WHERE [ID] = @ID", 1));

            // Closing the silent listener and restoring the real address shows that a later update
            // still succeeds: the one code gets 1000.
            silent.Stop();
            AppSettings.PriceSite = served;
            Assert.Equal(new[] { Resources.msgPUSuccessful }, Update(new PriceUpdatingForm()));
            Assert.Equal(1000.0, TestDatabase.Value("SELECT [PriceLast] FROM Symbols"));
        }
    }
}
