/*
 * Class-reference objects for the two checkbox components. Each nested type records the component
 * type it describes in FInstanceTypeHandle, links to its base type's reference through
 * FClassParent, and builds components on demand in Create. A static constructor makes the one
 * shared reference and then runs the component's class constructor. tb links to the instance that
 * ta keeps in bwa, so the chain runs tb, then ta, then IWControl.TIWCustomControl.ew.bib, matching
 * TIWCheckBox deriving from TIWCustomCheckBox.
 */
namespace IWCompCheckbox {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("IWCompCheckbox")]
    public partial class TIWCustomCheckBox : IWControl.TIWCustomControl, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl, IWHTML40Interfaces.IIWInputControl40 {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class ta : IWControl.TIWCustomControl.ew {
            public ta() {
                FInstanceTypeHandle = typeof(TIWCustomCheckBox).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.ew.bib;
            }
            static ta() {
                bwa = new IWCompCheckbox.TIWCustomCheckBox.ta();
                // Runs only after bwa is assigned, so the component's class constructor already
                // finds it set.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomCheckBox).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWCustomCheckBox(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWCompCheckbox")]
    public partial class TIWCheckBox : TIWCustomCheckBox {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class tb : TIWCustomCheckBox.ta {
            public tb() {
                FInstanceTypeHandle = typeof(TIWCheckBox).TypeHandle;
                FClassParent = TIWCustomCheckBox.ta.bwa;
            }
            static tb() {
                bwb = new IWCompCheckbox.TIWCheckBox.tb();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCheckBox).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWCheckBox(AOwner);
                return c;
            }
        }
    }
}
