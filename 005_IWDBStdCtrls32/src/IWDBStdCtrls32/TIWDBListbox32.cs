/*
 * Supplies the metaclass for TIWDBListbox32, a TIWCustomListbox32 subclass implementing
 * IIWInputControl. The shared instance is created on first use and builds list boxes for an owner.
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
    /// <summary>Represents the Delphi class TIWDBListbox32.</summary>
    public partial class TIWDBListbox32 : TIWCustomListbox32, IIWInputControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBListbox32 : TIWCustomListbox32.TIWCustomListbox32Meta
        {
            public MetaTIWDBListbox32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBListbox32).TypeHandle;
                // The parent is the TIWCustomListbox32Meta singleton, the same parent used by the
                // lookup list box metaclass.
                FClassParent = TIWCustomListbox32.TIWCustomListbox32Meta.Instance;
            }
            public static MetaTIWDBListbox32 Instance;
            /// <summary>
            /// Instance exists before TIWDBListbox32's class constructor is forced to run.
            /// </summary>
            static MetaTIWDBListbox32()
            {
                Instance = new TIWDBListbox32.MetaTIWDBListbox32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBListbox32).TypeHandle);
            }
            /// <summary>
            /// Returned as object; callers cast.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBListbox32(AOwner);
            }
        }
    }
}
