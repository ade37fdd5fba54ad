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
        public partial class MetaTIWDBGrid32 : TIWCustomGrid32.__nd89f471b749d6351e3b94898
        {
            /// <summary>
            /// Metaclass for TIWDBGrid32; it records the grid type and its parent.
            /// </summary>
            public MetaTIWDBGrid32() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBGrid32).TypeHandle;
                FClassParent = TIWCustomGrid32.__nd89f471b749d6351e3b94898.__nb235c1e93c71e7796b98d39c;
            }
            public static MetaTIWDBGrid32 Instance;
            static MetaTIWDBGrid32()
            {
                // Created once; the grid type's static constructor is forced to run right after.
                Instance = new TIWDBGrid32.MetaTIWDBGrid32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBGrid32).TypeHandle);
            }
            /// <summary>
            /// Creates a grid owned by AOwner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TIWDBGrid32(AOwner);
            }
        }
    }
}
