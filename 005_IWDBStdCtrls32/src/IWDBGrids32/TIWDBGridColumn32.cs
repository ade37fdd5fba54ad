/*
 * Supplies the metaclass for TIWDBGridColumn32, a TIWGridCell32 subclass tagged with unit name
 * IWDBGrids32. Its instances are built for a collection, not an owner.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWControl;
using IWGrids32;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBGrids32
{
    /// <summary>Represents the Delphi class TIWDBGridColumn32.</summary>
    [TUnitNameAttribute("IWDBGrids32")]
    public partial class TIWDBGridColumn32 : TIWGridCell32
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWDBGridColumn32 : TIWGridCell32.TIWGridCell32Meta
        {
            public MetaTIWDBGridColumn32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBGridColumn32).TypeHandle;
                // The parent link is read from bcs on TIWGridCell32Meta.
                FClassParent = TIWGridCell32.TIWGridCell32Meta.bcs;
            }
            public static MetaTIWDBGridColumn32 Instance;
            /// <summary>
            /// Sets Instance, then forces TIWDBGridColumn32's class constructor. This order means
            /// that constructor sees Instance already set.
            /// </summary>
            static MetaTIWDBGridColumn32()
            {
                Instance = new TIWDBGridColumn32.MetaTIWDBGridColumn32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBGridColumn32).TypeHandle);
            }
            /// <summary>
            /// ACollection is handed to the column constructor unchanged.
            /// </summary>
            public override object Create(Borland.Vcl.TCollection ACollection)
            {
                return new TIWDBGridColumn32(ACollection);
            }
        }
    }
}
