namespace IWCompQuickTime {
    using System;
    
    public partial class TIWCustomQuickTime : IWCompObject.TIWCustomObject {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class tf : IWCompObject.TIWCustomObject.sn {
            public static tf bwf;
            public tf() {
                // Records the custom QuickTime type. Subclass descriptors overwrite this field in
                // their own constructors.
                FInstanceTypeHandle = typeof(TIWCustomQuickTime).TypeHandle;
                // The parent is the object control descriptor, following the class base type.
                FClassParent = IWCompObject.TIWCustomObject.sn.bvn;
            }
            static tf() {
                // Runs only once. Later reads of the field reuse this same instance.
                bwf = new IWCompQuickTime.TIWCustomQuickTime.tf();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomQuickTime).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object c = new TIWCustomQuickTime(AOwner);
                return c;
            }
        }
    }
    
    public partial class TIWQuickTime : TIWCustomQuickTime {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class tg : TIWCustomQuickTime.tf {
            public static tg bwg;
            public tg() {
                FInstanceTypeHandle = typeof(TIWQuickTime).TypeHandle;
                // Links to the custom QuickTime descriptor, one level up, as the class hierarchy
                // does.
                FClassParent = TIWCustomQuickTime.tf.bwf;
            }
            static tg() {
                bwg = new IWCompQuickTime.TIWQuickTime.tg();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWQuickTime).TypeHandle);
            }
            /// <summary>
            /// Overrides the custom factory so a base-typed call still yields the concrete
            /// QuickTime control.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object c = new TIWQuickTime(AOwner);
                return c;
            }
        }
    }
}
