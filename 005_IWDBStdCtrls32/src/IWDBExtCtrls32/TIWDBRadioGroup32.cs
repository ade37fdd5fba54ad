/*
 * Supplies the metaclass for TIWDBRadioGroup32, a TIWCustomRadioGroup32 subclass implementing
 * IIWInputControl. The shared Instance is built when the metaclass class is first used.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWControl;
using IWExtCtrls32;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBExtCtrls32
{
    /// <summary>Represents the Delphi class TIWDBRadioGroup32.</summary>
    public partial class TIWDBRadioGroup32 : TIWCustomRadioGroup32, IIWInputControl
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWDBRadioGroup32 : TIWCustomRadioGroup32.TIWCustomRadioGroup32Meta
        {
            public MetaTIWDBRadioGroup32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBRadioGroup32).TypeHandle;
                // The parent is read from bcm on the TIWCustomRadioGroup32Meta type.
                FClassParent = TIWCustomRadioGroup32.TIWCustomRadioGroup32Meta.bcm;
            }
            public static MetaTIWDBRadioGroup32 Instance;
            /// <summary>
            /// Instance is created before RunClassConstructor forces TIWDBRadioGroup32's static
            /// setup, so that setup can already read Instance.
            /// </summary>
            static MetaTIWDBRadioGroup32()
            {
                Instance = new TIWDBRadioGroup32.MetaTIWDBRadioGroup32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBRadioGroup32).TypeHandle);
            }
            /// <summary>
            /// AOwner is passed on unchanged, and the new control is returned as object.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBRadioGroup32(AOwner);
            }
        }
    }
}
