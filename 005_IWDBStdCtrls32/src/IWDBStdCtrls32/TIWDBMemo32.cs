/*
 * Supplies the metaclass for TIWDBMemo32, a TIWCustomMemo32 subclass implementing IIWInputControl,
 * with a single shared instance built by its static constructor.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWControl;
using IWCompMemo32;
using IWHTMLControls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrls32
{
    /// <summary>Represents the Delphi class TIWDBMemo32.</summary>
    public partial class TIWDBMemo32 : TIWCustomMemo32, IIWInputControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBMemo32 : TIWCustomMemo32.MetaTIWCustomMemo32
        {
            public MetaTIWDBMemo32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBMemo32).TypeHandle;
                // The parent link is the MetaTIWCustomMemo32 singleton, set after base() returns.
                FClassParent = TIWCustomMemo32.MetaTIWCustomMemo32.Instance;
            }
            public static MetaTIWDBMemo32 Instance;
            /// <summary>
            /// Runs once per application domain and forces TIWDBMemo32's class constructor after
            /// Instance is set.
            /// </summary>
            static MetaTIWDBMemo32()
            {
                Instance = new TIWDBMemo32.MetaTIWDBMemo32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBMemo32).TypeHandle);
            }
            /// <summary>
            /// Creates an owned memo and returns it as object for the caller to cast.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBMemo32(AOwner);
            }
        }
    }
}
