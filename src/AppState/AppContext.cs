using ValdaLor.Classes;

namespace AppState
{
    /// <summary>
    /// What the running program is: the forms show and hide their parts by CurrentSoftware.
    /// </summary>
    public static class AppContext
    {
        public static Constants.Softwares CurrentSoftware;
    }
}
