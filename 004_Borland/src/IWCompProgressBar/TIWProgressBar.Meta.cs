/*
 * Class reference for TIWProgressBar, one level under IWControl.TIWCustomControl.ew.bib: te
 * records the component type, keeps its shared instance in bwe, and creates progress bars for a
 * given owner.
 */
namespace IWCompProgressBar {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("IWCompProgressBar")]
    public partial class TIWProgressBar : IWControl.TIWCustomControl {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class te : IWControl.TIWCustomControl.ew {
            public te() {
                FInstanceTypeHandle = typeof(TIWProgressBar).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.ew.bib;
            }
            static te() {
                bwe = new IWCompProgressBar.TIWProgressBar.te();
                // Forces TIWProgressBar's class constructor after bwe is set; a repeat call does
                // nothing.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWProgressBar).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWProgressBar(AOwner);
                return c;
            }
        }
    }
}
