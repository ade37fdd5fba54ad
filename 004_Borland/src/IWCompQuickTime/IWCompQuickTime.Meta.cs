/*
 * Class references for the QuickTime components, in two levels that mirror TIWQuickTime deriving
 * from TIWCustomQuickTime. Each level declares its own Instance field and fills it in its static
 * constructor before running the matching component's class constructor. MetaTIWQuickTime takes
 * the base level's Instance as its parent, and that chain continues to the object base reference.
 */
namespace IWCompQuickTime {
    using System;
    
    public partial class TIWCustomQuickTime : IWCompObject.TIWCustomObject {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class MetaTIWCustomQuickTime : IWCompObject.TIWCustomObject.MetaTIWCustomObject {
            public static MetaTIWCustomQuickTime Instance;
            public MetaTIWCustomQuickTime() {
                FInstanceTypeHandle = typeof(TIWCustomQuickTime).TypeHandle;
                FClassParent = IWCompObject.TIWCustomObject.MetaTIWCustomObject.Instance;
            }
            static MetaTIWCustomQuickTime() {
                Instance = new IWCompQuickTime.TIWCustomQuickTime.MetaTIWCustomQuickTime();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomQuickTime).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWCustomQuickTime(AOwner);
                return c;
            }
        }
    }
    
    public partial class TIWQuickTime : TIWCustomQuickTime {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaTIWQuickTime : TIWCustomQuickTime.MetaTIWCustomQuickTime {
            /// <summary>
            /// A separate field from MetaTIWCustomQuickTime.Instance, which it hides, so each level
            /// keeps its own shared reference.
            /// </summary>
            public static MetaTIWQuickTime Instance;
            public MetaTIWQuickTime() {
                FInstanceTypeHandle = typeof(TIWQuickTime).TypeHandle;
                // Reading this field first runs MetaTIWCustomQuickTime's static constructor if it
                // has not yet run.
                FClassParent = TIWCustomQuickTime.MetaTIWCustomQuickTime.Instance;
            }
            static MetaTIWQuickTime() {
                Instance = new IWCompQuickTime.TIWQuickTime.MetaTIWQuickTime();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWQuickTime).TypeHandle);
            }
            /// <summary>
            /// Overrides the base level's factory, so a caller holding this reference typed as
            /// MetaTIWCustomQuickTime still gets a TIWQuickTime.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWQuickTime(AOwner);
                return c;
            }
        }
    }
}
