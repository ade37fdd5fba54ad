// Class reference (metaclass) of TIWHTMLContainer, which callers name as TIWHTMLContainer.MetaTIWHTMLContainer and no file of the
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
        /// Class reference for TIWHTMLContainer: MetaTIWHTMLContainer.Instance holds the one instance, made before TIWHTMLContainer's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWHTMLContainer : IWContainer.TIWContainer.MetaTIWContainer
        {
            public static MetaTIWHTMLContainer Instance;

            public MetaTIWHTMLContainer()
            {
                FInstanceTypeHandle = typeof(TIWHTMLContainer).TypeHandle;
                FClassParent = IWContainer.TIWContainer.MetaTIWContainer.Instance;
            }

            static MetaTIWHTMLContainer()
            {
                Instance = new TIWHTMLContainer.MetaTIWHTMLContainer();
                RuntimeHelpers.RunClassConstructor(typeof(TIWHTMLContainer).TypeHandle);
            }
        }
    }
}
