/*
 * Builds an ApplicationBase subclass whose constructor calls Bootstrapper.ShareCulture once per
 * instance.
 */
namespace App.Startup
{
    using Bootstrap;
    using System.Runtime.CompilerServices;
    
    
    internal partial class Bootstrap2 : ApplicationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bootstrap2()
        {
            // Runs only after the ApplicationBase constructor finishes, because C# runs base
            // constructors first.
            Bootstrapper.ShareCulture();
        }
    }
}
