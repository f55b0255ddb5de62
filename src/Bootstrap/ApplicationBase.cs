namespace Bootstrap
{
    /// <summary>
    /// Base of the application hosts (StartupHost, Bootstrap2).
    /// </summary>
    internal class ApplicationBase
    {
    }
}
