// Class reference (metaclass) of TIWHTMLContainer, which callers name as TIWHTMLContainer.kp and no file of the
// parts declared: HTML containers.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWHTMLContainer
{
    public partial class TIWHTMLContainer
    {
        /// <summary>
        /// Class reference for TIWHTMLContainer: ats holds the one instance, made before TIWHTMLContainer's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class kp : IWContainer.TIWContainer.cv
        {
            public static kp ats;

            public kp()
            {
                FInstanceTypeHandle = typeof(TIWHTMLContainer).TypeHandle;
                FClassParent = IWContainer.TIWContainer.cv.bgd;
            }

            static kp()
            {
                ats = new TIWHTMLContainer.kp();
                RuntimeHelpers.RunClassConstructor(typeof(TIWHTMLContainer).TypeHandle);
            }
        }
    }
}
