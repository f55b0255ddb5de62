/*
 * A DBField subtype that holds five public text values, each starting as an empty string.
 */
using ValdaLor.Code;
using System.Windows.Forms;

namespace EasyBourse
{
    internal class TextFieldRecord : DBField
    {
        public string FirstText;
        public string SecondText;
        public string ThirdText;
        public string FourthText;
        public string FifthText;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextFieldRecord()
        {
            // Setting each field to the empty string means code reading a fresh record gets no
            // null until something assigns one.
            this.FirstText = "";
            this.SecondText = "";
            this.ThirdText = "";
            this.FourthText = "";
            this.FifthText = "";
        }
    }
}
