/*
 * Class references for the radio-group and image components of the 32 control family, each under
 * IWControl32.TIWCustomControl32.rf.buf. Every nested type sets the type handle of the class it
 * describes and links FClassParent to the shared instance of its base class's reference. It fills
 * its own static field in its static constructor, then forces the component's class constructor,
 * and creates that exact component in Create. The links follow the class hierarchy: tn sits under
 * tm for the radio group, and for images tp and tr both sit under to, with tq under tp.
 */
namespace IWExtCtrls32 {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls32")]
    public partial class TIWCustomRadioGroup32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWInputControl {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class tm : IWControl32.TIWCustomControl32.rf {
            public tm() {
                FInstanceTypeHandle = typeof(TIWCustomRadioGroup32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.rf.buf;
            }
            static tm() {
                // bwm is assigned before the component's class constructor is forced, so that
                // constructor can already rely on it.
                bwm = new IWExtCtrls32.TIWCustomRadioGroup32.tm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRadioGroup32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWCustomRadioGroup32(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls32")]
    public partial class TIWRadioGroup32 : TIWCustomRadioGroup32 {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class tn : TIWCustomRadioGroup32.tm {
            public tn() {
                FInstanceTypeHandle = typeof(TIWRadioGroup32).TypeHandle;
                FClassParent = TIWCustomRadioGroup32.tm.bwm;
            }
            static tn() {
                bwn = new IWExtCtrls32.TIWRadioGroup32.tn();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWRadioGroup32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // Returns a TIWRadioGroup32 even when reached through a tm-typed reference, since
                // this overrides tm's factory.
                object c = new TIWRadioGroup32(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls32")]
    public partial class TIWCustomImage32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWSubmitControl {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class to : IWControl32.TIWCustomControl32.rf {
            public to() {
                FInstanceTypeHandle = typeof(TIWCustomImage32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.rf.buf;
            }
            static to() {
                bwo = new IWExtCtrls32.TIWCustomImage32.to();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomImage32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // Creates the base image type itself; the three derived references each override
                // this to produce their own class.
                object c = new TIWCustomImage32(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls32")]
    public partial class TIWDynamicImage32 : TIWCustomImage32 {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class tp : TIWCustomImage32.to {
            public tp() {
                FInstanceTypeHandle = typeof(TIWDynamicImage32).TypeHandle;
                // TIWDynamicImage32 sits between TIWCustomImage32 and TIWImage32, so this link
                // makes to.bwo the step above the middle level of TIWImage32's chain.
                FClassParent = TIWCustomImage32.to.bwo;
            }
            static tp() {
                bwp = new IWExtCtrls32.TIWDynamicImage32.tp();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicImage32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWDynamicImage32(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls32")]
    public partial class TIWImage32 : TIWDynamicImage32 {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class tq : TIWDynamicImage32.tp {
            public tq() {
                FInstanceTypeHandle = typeof(TIWImage32).TypeHandle;
                // Worked example: from a tq instance, FClassParent gives bwp (tp), whose parent is
                // bwo (to), whose parent is rf.buf, three steps up to the control base.
                FClassParent = TIWDynamicImage32.tp.bwp;
            }
            static tq() {
                // If TIWImage32's class constructor has already run, this call does nothing.
                bwq = new IWExtCtrls32.TIWImage32.tq();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWImage32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWImage32(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls32")]
    public partial class TIWImageFile32 : TIWCustomImage32 {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class tr : TIWCustomImage32.to {
            public tr() {
                FInstanceTypeHandle = typeof(TIWImageFile32).TypeHandle;
                // TIWImageFile32 derives directly from TIWCustomImage32, not from
                // TIWDynamicImage32, so this link skips tp and goes straight to bwo.
                FClassParent = TIWCustomImage32.to.bwo;
            }
            static tr() {
                bwr = new IWExtCtrls32.TIWImageFile32.tr();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWImageFile32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // The new TIWImageFile32 gets the caller's owner; no other setup happens here.
                object c = new TIWImageFile32(AOwner);
                return c;
            }
        }
    }
}
