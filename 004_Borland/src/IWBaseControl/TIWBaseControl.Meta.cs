// Class reference (metaclass) of TIWBaseControl, which callers name as TIWBaseControl.MetaTIWBaseControl and no file of the
// parts declared: IW controls; passed to CreatePaintHandler to pick the paint handler registered for the class.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWBaseControl
{
    public partial class TIWBaseControl
    {
        /// <summary>
        /// Class reference for TIWBaseControl: MetaTIWBaseControl.Instance holds the one instance, made before TIWBaseControl's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWBaseControl : TClassReference
        {
            public static MetaTIWBaseControl Instance;

            public MetaTIWBaseControl()
            {
                FInstanceTypeHandle = typeof(TIWBaseControl).TypeHandle;
            }

            static MetaTIWBaseControl()
            {
                Instance = new TIWBaseControl.MetaTIWBaseControl();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseControl).TypeHandle);
            }

            /// <summary>
            /// TIWBaseControl is abstract, so the instance type this reference records is created.
            /// </summary>
            public virtual object Create(System.ComponentModel.Component AOwner)
            {
                return System.Activator.CreateInstance(System.Type.GetTypeFromHandle(FInstanceTypeHandle), new object[] { AOwner });
            }
        }
    }
}
