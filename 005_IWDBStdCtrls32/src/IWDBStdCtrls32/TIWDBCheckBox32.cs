/*
 * Supplies the metaclass for TIWDBCheckBox32, a TIWCustomCheckBox32 subclass implementing
 * IIWInputControl. One shared metaclass object records its type, links to the TIWCustomCheckBox32
 * metaclass and creates owned check boxes.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWCompCheckbox32;
using IWCompEdit32;
using IWCompListbox32;
using IWCompLabel32;
using IWCompText32;
using IWCompMemo32;
using IWControl;
using IWHTMLControls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrls32
{
    /// <summary>Represents the Delphi class TIWDBCheckBox32.</summary>
    public partial class TIWDBCheckBox32 : TIWCustomCheckBox32, IIWInputControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBCheckBox32 : TIWCustomCheckBox32.TIWCustomCheckBox32Meta
        {
            /// <summary>
            /// Assigns the type handle and parent after the base constructor, so these values
            /// override whatever base() left in the fields.
            /// </summary>
            public MetaTIWDBCheckBox32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBCheckBox32).TypeHandle;
                FClassParent = TIWCustomCheckBox32.TIWCustomCheckBox32Meta.Instance;
            }
            /// <summary>
            /// Public and writable; it is set by the static constructor below.
            /// </summary>
            public static MetaTIWDBCheckBox32 Instance;
            static MetaTIWDBCheckBox32()
            {
                Instance = new TIWDBCheckBox32.MetaTIWDBCheckBox32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBCheckBox32).TypeHandle);
            }
            /// <summary>
            /// Every call makes a new component; nothing is cached or reused.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBCheckBox32(AOwner);
            }
        }
    }
}
