// Class reference (metaclass) of TIWBaseHTMLControl, which callers name as TIWBaseHTMLControl.MetaTIWBaseHTMLControl and no file of the
// parts declared: HTML controls; Self of TextToHTML and TextToJSStringLiteral.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWBaseHTMLControl
{
    public partial class TIWBaseHTMLControl
    {
        /// <summary>
        /// Class reference for TIWBaseHTMLControl: MetaTIWBaseHTMLControl.Instance holds the one instance, made before TIWBaseHTMLControl's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWBaseHTMLControl : IWBaseControl.TIWBaseControl.MetaTIWBaseControl
        {
            public static MetaTIWBaseHTMLControl Instance;

            public MetaTIWBaseHTMLControl()
            {
                FInstanceTypeHandle = typeof(TIWBaseHTMLControl).TypeHandle;
                FClassParent = IWBaseControl.TIWBaseControl.MetaTIWBaseControl.Instance;
            }

            static MetaTIWBaseHTMLControl()
            {
                Instance = new TIWBaseHTMLControl.MetaTIWBaseHTMLControl();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseHTMLControl).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWBaseHTMLControl(AOwner);
            }
        }
    }
}
