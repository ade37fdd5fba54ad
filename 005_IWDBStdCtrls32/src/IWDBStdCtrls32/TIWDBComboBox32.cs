/*
 * Supplies the metaclass for TIWDBComboBox32, a TIWCustomComboBox32 subclass implementing
 * IIWInputControl, and builds its shared instance on first use of the metaclass.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWCompListbox32;
using IWControl;
using IWCompEdit32;
using IWHTMLControls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrls32
{
    /// <summary>Represents the Delphi class TIWDBComboBox32.</summary>
    public partial class TIWDBComboBox32 : TIWCustomComboBox32, IIWInputControl
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWDBComboBox32 : TIWCustomComboBox32.TIWCustomComboBox32Meta
        {
            public MetaTIWDBComboBox32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBComboBox32).TypeHandle;
                // Links to the TIWCustomComboBox32Meta singleton, so the metaclass chain follows
                // the component's own base class.
                FClassParent = TIWCustomComboBox32.TIWCustomComboBox32Meta.Instance;
            }
            public static MetaTIWDBComboBox32 Instance;
            /// <summary>
            /// The static constructor runs once. RunClassConstructor then runs TIWDBComboBox32's
            /// own static initialisation if it has not happened yet.
            /// </summary>
            static MetaTIWDBComboBox32()
            {
                Instance = new TIWDBComboBox32.MetaTIWDBComboBox32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBComboBox32).TypeHandle);
            }
            /// <summary>
            /// The new combo box receives AOwner and is returned as object.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBComboBox32(AOwner);
            }
        }
    }
}
