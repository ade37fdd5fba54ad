/*
 * Supplies the metaclass for TIWDBText32, a TIWCustomText32 subclass. Its shared instance records
 * the type, links to the MetaTIWCustomText32 singleton and creates owned components.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWControl;
using IWCompText32;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrls32
{
    /// <summary>Represents the Delphi class TIWDBText32.</summary>
    public partial class TIWDBText32 : TIWCustomText32
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBText32 : TIWCustomText32.MetaTIWCustomText32
        {
            public MetaTIWDBText32() : base()
            {
                // The handle is that of TIWDBText32, the type this metaclass creates.
                FInstanceTypeHandle = typeof(TIWDBText32).TypeHandle;
                FClassParent = TIWCustomText32.MetaTIWCustomText32.Instance;
            }
            public static MetaTIWDBText32 Instance;
            /// <summary>
            /// Instance is set before TIWDBText32's class constructor is forced, so that
            /// constructor finds it.
            /// </summary>
            static MetaTIWDBText32()
            {
                Instance = new TIWDBText32.MetaTIWDBText32();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBText32).TypeHandle);
            }
            /// <summary>
            /// AOwner goes straight to the TIWDBText32 constructor, and the result is typed object.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBText32(AOwner);
            }
        }
    }
}
