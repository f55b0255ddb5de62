using System.Globalization;
using System.Threading;

namespace Bootstrap
{
    /// <summary>
    /// Shared start-up: the culture that Main has just given the UI thread becomes every thread's,
    /// so that worker threads read and write numbers as the forms do.
    /// </summary>
    internal static class Bootstrapper
    {
        public static void ShareCulture()
        {
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture;
        }
    }
}
