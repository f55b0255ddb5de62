/*
 * Subclasses ApplicationBase with a constructor that calls Bootstrapper.ShareCulture, so every
 * construction of this host runs that shared step. The nested ProfileData struct groups six string
 * fields.
 */
using System.ComponentModel.Design;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System;
using EasyBourse;

namespace Bootstrap {
    internal class StartupHost :
        ApplicationBase  {
        
        private struct ProfileData {
            public String Value1;
            public String Value2;
            public String Value3;
            public String Value4;
            public String Value5;
            public String Value6;
        }
        
        /// <summary>
        /// Makes the same ShareCulture call that Program.Main makes after it sets the thread
        /// culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public StartupHost() {
            Bootstrapper.ShareCulture();
        }
    }
}
