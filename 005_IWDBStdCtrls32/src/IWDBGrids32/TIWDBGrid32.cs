/*
 * Supplies the metaclass for TIWDBGrid32, a TIWCustomGrid32 subclass implementing IIWSubmitControl
 * and tagged with unit name IWDBGrids32. Its static constructor builds the one shared instance.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWControl;
using IWGrids32;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBGrids32
{
    /// <summary>Represents the Delphi class TIWDBGrid32.</summary>
    [TUnitNameAttribute("IWDBGrids32")]
    public partial class TIWDBGrid32 : TIWCustomGrid32, IIWSubmitControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBGrid32 : TIWCustomGrid32.TIWCustomGrid32Meta
        {
            public MetaTIWDBGrid32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBGrid32).TypeHandle;
                // The parent is read from bct on TIWCustomGrid32Meta, after base() has run.
                FClassParent = TIWCustomGrid32.TIWCustomGrid32Meta.bct;
            }
            public static MetaTIWDBGrid32 Instance;
            /// <summary>
            /// Runs once per application domain, before Instance is first read.
            /// </summary>
            static MetaTIWDBGrid32()
            {
                Instance = new TIWDBGrid32.MetaTIWDBGrid32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBGrid32).TypeHandle);
            }
            /// <summary>
            /// Creates an owned grid. The result is typed object, so callers cast it to
            /// TIWDBGrid32.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBGrid32(AOwner);
            }
        }
    }
}
