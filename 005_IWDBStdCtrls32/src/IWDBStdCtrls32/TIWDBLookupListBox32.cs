/*
 * Supplies the metaclass for TIWDBLookupListBox32, a TIWCustomListbox32 subclass implementing
 * IIWInputControl. One shared metaclass object records the type and creates owned instances.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWCompListbox32;
using IWControl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrls32
{
    /// <summary>Represents the Delphi class TIWDBLookupListBox32.</summary>
    public partial class TIWDBLookupListBox32 : TIWCustomListbox32, IIWInputControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBLookupListBox32 : TIWCustomListbox32.TIWCustomListbox32Meta
        {
            public MetaTIWDBLookupListBox32() : base()
            {
                // Records TIWDBLookupListBox32's handle and, after base() has run, links to the
                // TIWCustomListbox32Meta singleton.
                FInstanceTypeHandle = typeof(TIWDBLookupListBox32).TypeHandle;
                FClassParent = TIWCustomListbox32.TIWCustomListbox32Meta.Instance;
            }
            public static MetaTIWDBLookupListBox32 Instance;
            /// <summary>
            /// Order matters: Instance is assigned before RunClassConstructor, so the component's
            /// static setup can read it.
            /// </summary>
            static MetaTIWDBLookupListBox32()
            {
                Instance = new TIWDBLookupListBox32.MetaTIWDBLookupListBox32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBLookupListBox32).TypeHandle);
            }
            /// <summary>
            /// Returns a new object on every call.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBLookupListBox32(AOwner);
            }
        }
    }
}
