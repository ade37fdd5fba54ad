/*
 * Supplies the metaclass for TIWDBLookupComboBox32, which derives from TIWCustomComboBox32 like
 * TIWDBComboBox32 and implements IIWInputControl. Its shared instance creates owned lookup combo
 * boxes.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWCompEdit32;
using IWCompListbox32;
using IWControl;
using IWHTMLControls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrls32
{
    /// <summary>Represents the Delphi class TIWDBLookupComboBox32.</summary>
    public partial class TIWDBLookupComboBox32 : TIWCustomComboBox32, IIWInputControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBLookupComboBox32 : TIWCustomComboBox32.TIWCustomComboBox32Meta
        {
            public MetaTIWDBLookupComboBox32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBLookupComboBox32).TypeHandle;
                // Shares the TIWCustomComboBox32Meta parent with the plain combo box metaclass,
                // since both component classes derive from TIWCustomComboBox32.
                FClassParent = TIWCustomComboBox32.TIWCustomComboBox32Meta.Instance;
            }
            public static MetaTIWDBLookupComboBox32 Instance;
            /// <summary>
            /// Runs once. It sets Instance, then forces TIWDBLookupComboBox32's static setup, which
            /// does nothing if it has already run.
            /// </summary>
            static MetaTIWDBLookupComboBox32()
            {
                Instance = new TIWDBLookupComboBox32.MetaTIWDBLookupComboBox32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBLookupComboBox32).TypeHandle);
            }
            /// <summary>
            /// Builds a new component with AOwner.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBLookupComboBox32(AOwner);
            }
        }
    }
}
