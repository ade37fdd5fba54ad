// Class reference (metaclass) of TIWCustomObject, which callers name as TIWCustomObject.MetaTIWCustomObject and no file of the
// parts declared: embedded object controls.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompObject
{
    public partial class TIWCustomObject
    {
        /// <summary>
        /// Class reference for TIWCustomObject: MetaTIWCustomObject.Instance holds the one instance, made before TIWCustomObject's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWCustomObject : IWControl.TIWCustomControl.MetaTIWCustomControl
        {
            public static MetaTIWCustomObject Instance;

            public MetaTIWCustomObject()
            {
                FInstanceTypeHandle = typeof(TIWCustomObject).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
            }

            static MetaTIWCustomObject()
            {
                Instance = new TIWCustomObject.MetaTIWCustomObject();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomObject).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomObject(AOwner);
            }
        }
    }
}
