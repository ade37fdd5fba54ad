/*
 * Class references for the 32-suffixed radio-button components, rooted in
 * IWControl32.TIWCustomControl32.rf.buf instead of the IWControl base. tk describes
 * TIWCustomRadioButton32 and keeps its instance in bwk. tl describes TIWRadioButton32 and points
 * its parent at bwk, giving the chain tl, tk, buf.
 */
namespace IWCompRadioButton32 {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("IWCompRadioButton32")]
    public partial class TIWCustomRadioButton32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWInputControl {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class tk : IWControl32.TIWCustomControl32.rf {
            public tk() {
                FInstanceTypeHandle = typeof(TIWCustomRadioButton32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.rf.buf;
            }
            static tk() {
                // The assignment comes before RunClassConstructor, so if TIWCustomRadioButton32's
                // class constructor reads bwk it finds this instance.
                bwk = new IWCompRadioButton32.TIWCustomRadioButton32.tk();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRadioButton32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWCustomRadioButton32(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWCompRadioButton32")]
    public partial class TIWRadioButton32 : TIWCustomRadioButton32 {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class tl : TIWCustomRadioButton32.tk {
            public tl() {
                FInstanceTypeHandle = typeof(TIWRadioButton32).TypeHandle;
                FClassParent = TIWCustomRadioButton32.tk.bwk;
            }
            static tl() {
                bwl = new IWCompRadioButton32.TIWRadioButton32.tl();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWRadioButton32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // The owner is passed on unchanged; this override replaces tk's, so a tl reference
                // never yields the base radio button.
                object c = new TIWRadioButton32(AOwner);
                return c;
            }
        }
    }
}
