/*
 * Supplies the metaclass for TIWDBImage32, a TIWDynamicImage32 subclass, so that a component can
 * be created through the metaclass object's Create.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWControl;
using IWExtCtrls32;
using IWHTMLControls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBExtCtrls32
{
    /// <summary>Represents the Delphi class TIWDBImage32.</summary>
    public partial class TIWDBImage32 : TIWDynamicImage32
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWDBImage32 : TIWDynamicImage32.TIWDynamicImage32Meta
        {
            public MetaTIWDBImage32() : base()
            {
                // The stored type handle is that of TIWDBImage32, not of the metaclass, which ties
                // this object to the component it builds.
                FInstanceTypeHandle = typeof(TIWDBImage32).TypeHandle;
                FClassParent = TIWDynamicImage32.TIWDynamicImage32Meta.bcp;
            }
            public static MetaTIWDBImage32 Instance;
            static MetaTIWDBImage32()
            {
                Instance = new TIWDBImage32.MetaTIWDBImage32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBImage32).TypeHandle);
            }
            /// <summary>
            /// Each call yields a fresh component owned by AOwner. It is typed object, so callers
            /// cast.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBImage32(AOwner);
            }
        }
    }
}
