/*
 * Supplies the metaclass for TIWDBLabel32, a TIWCustomLabel32 subclass. Its single shared instance
 * records the type, links to the TIWCustomLabel32 metaclass and creates owned labels.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWControl;
using IWCompLabel32;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrls32
{
    /// <summary>Represents the Delphi class TIWDBLabel32.</summary>
    public partial class TIWDBLabel32 : TIWCustomLabel32
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWDBLabel32 : TIWCustomLabel32.TIWCustomLabel32Meta
        {
            public MetaTIWDBLabel32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBLabel32).TypeHandle;
                // Set after base() returns, so this parent link replaces any earlier value.
                FClassParent = TIWCustomLabel32.TIWCustomLabel32Meta.Instance;
            }
            public static MetaTIWDBLabel32 Instance;
            /// <summary>
            /// Runs once, assigning Instance before forcing TIWDBLabel32's static setup.
            /// </summary>
            static MetaTIWDBLabel32()
            {
                Instance = new TIWDBLabel32.MetaTIWDBLabel32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBLabel32).TypeHandle);
            }
            /// <summary>
            /// Each call returns a new label owned by AOwner.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBLabel32(AOwner);
            }
        }
    }
}
