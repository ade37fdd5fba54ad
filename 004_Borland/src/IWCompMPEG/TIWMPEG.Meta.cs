/*
 * Class reference for TIWMPEG: MetaTIWMPEG keeps its shared instance in Instance, parents it to
 * the object base reference, and constructs TIWMPEG components for an owner.
 */
namespace IWCompMPEG {
    using System;
    
    public partial class TIWMPEG : IWCompObject.TIWCustomObject {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaTIWMPEG : IWCompObject.TIWCustomObject.MetaTIWCustomObject {
            /// <summary>
            /// Declared on this class itself, so reading MetaTIWMPEG.Instance first runs the static
            /// constructor below if it has not yet run.
            /// </summary>
            public static MetaTIWMPEG Instance;
            public MetaTIWMPEG() {
                FInstanceTypeHandle = typeof(TIWMPEG).TypeHandle;
                FClassParent = IWCompObject.TIWCustomObject.MetaTIWCustomObject.Instance;
            }
            static MetaTIWMPEG() {
                Instance = new IWCompMPEG.TIWMPEG.MetaTIWMPEG();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWMPEG).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWMPEG(AOwner);
                return c;
            }
        }
    }
}
