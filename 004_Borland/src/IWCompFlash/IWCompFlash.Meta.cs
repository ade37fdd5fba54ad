/*
 * Class-reference objects for the Flash components, built the same way as the control references
 * but rooted in IWCompObject.TIWCustomObject.MetaTIWCustomObject.Instance. tc describes
 * TIWCustomFlash and keeps its shared instance in bwc. td describes TIWFlash and sets its parent
 * link to bwc, so walking FClassParent from td reaches tc and then the object base reference. Each
 * Create override returns a new component of the exact described type for the given owner.
 */
namespace IWCompFlash {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("IWCompFlash")]
    public partial class TIWCustomFlash : IWCompObject.TIWCustomObject {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class tc : IWCompObject.TIWCustomObject.MetaTIWCustomObject {
            public tc() {
                FInstanceTypeHandle = typeof(TIWCustomFlash).TypeHandle;
                FClassParent = IWCompObject.TIWCustomObject.MetaTIWCustomObject.Instance;
            }
            static tc() {
                bwc = new IWCompFlash.TIWCustomFlash.tc();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomFlash).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWCustomFlash(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWCompFlash")]
    public partial class TIWFlash : TIWCustomFlash {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class td : TIWCustomFlash.tc {
            public td() {
                FInstanceTypeHandle = typeof(TIWFlash).TypeHandle;
                FClassParent = TIWCustomFlash.tc.bwc;
            }
            static td() {
                bwd = new IWCompFlash.TIWFlash.td();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWFlash).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // Returned as object to fit the overridden signature, though the value is always a
                // TIWFlash.
                object c = new TIWFlash(AOwner);
                return c;
            }
        }
    }
}
