/*
 * Supplies the metaclass for TIWDBEdit32, a TIWCustomEdit32 subclass implementing IIWInputControl.
 * Its single shared object creates edit components for an owner.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWControl;
using IWCompEdit32;
using IWCompMemo32;
using IWHTMLControls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrls32
{
    /// <summary>Represents the Delphi class TIWDBEdit32.</summary>
    public partial class TIWDBEdit32 : TIWCustomEdit32, IIWInputControl
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWDBEdit32 : TIWCustomEdit32.TIWCustomEdit32Meta
        {
            public MetaTIWDBEdit32() : base()
            {
                // The handle identifies TIWDBEdit32, the type this metaclass builds, not the
                // metaclass type itself.
                FInstanceTypeHandle = typeof(TIWDBEdit32).TypeHandle;
                FClassParent = TIWCustomEdit32.TIWCustomEdit32Meta.Instance;
            }
            public static MetaTIWDBEdit32 Instance;
            /// <summary>
            /// Instance is set first, then TIWDBEdit32's class constructor is forced, so code there
            /// that reads Instance gets the object.
            /// </summary>
            static MetaTIWDBEdit32()
            {
                Instance = new TIWDBEdit32.MetaTIWDBEdit32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBEdit32).TypeHandle);
            }
            /// <summary>
            /// Returns object; cast to TIWDBEdit32.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBEdit32(AOwner);
            }
        }
    }
}
