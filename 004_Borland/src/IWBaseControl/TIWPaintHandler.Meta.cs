// Class reference (metaclass) of TIWPaintHandler, which callers name as TIWPaintHandler.MetaTIWPaintHandler and no file of the
// parts declared: paint handlers; the registered handler class is created through it for a control.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWBaseControl
{
    public partial class TIWPaintHandler
    {
        /// <summary>
        /// Class reference for TIWPaintHandler: Instance holds the one instance, made before TIWPaintHandler's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWPaintHandler : TClassReference
        {
            public static MetaTIWPaintHandler Instance;

            public MetaTIWPaintHandler()
            {
                FInstanceTypeHandle = typeof(TIWPaintHandler).TypeHandle;
            }

            static MetaTIWPaintHandler()
            {
                Instance = new TIWPaintHandler.MetaTIWPaintHandler();
                RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandler).TypeHandle);
            }

            public virtual object Create(Borland.Vcl.TControl AControl)
            {
                return System.Activator.CreateInstance(System.Type.GetTypeFromHandle(FInstanceTypeHandle), new object[] { AControl });
            }
        }
    }
}
