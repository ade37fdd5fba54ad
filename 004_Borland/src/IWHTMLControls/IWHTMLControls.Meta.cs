/*
 * Class references for the HTML controls built on IWControl.TIWCustomControl. Each nested type
 * stores the type handle of the control it describes and links FClassParent to its base class's
 * shared reference. It fills its own static field in its static constructor, then runs the
 * control's class constructor, and creates the exact control for an owner in Create. Five
 * references hang directly off IWControl.TIWCustomControl.ew.bib: those for the rule, list, link
 * base, applet and URL window. The link and custom URL references both point at the link base's
 * bwy, and the URL reference points at the custom URL's bxb.
 */
namespace IWHTMLControls {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
    public partial class TIWHRule : IWControl.TIWCustomControl {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class tw : IWControl.TIWCustomControl.ew {
            public tw() {
                FInstanceTypeHandle = typeof(TIWHRule).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.ew.bib;
            }
            static tw() {
                // Setting bww before running TIWHRule's class constructor means that constructor
                // can already read it; a later call to RunClassConstructor for the same type does
                // nothing.
                bww = new IWHTMLControls.TIWHRule.tw();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWHRule).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWHRule(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
    public partial class TIWList : IWControl.TIWCustomControl {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class tx : IWControl.TIWCustomControl.ew {
            public tx() {
                FInstanceTypeHandle = typeof(TIWList).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.ew.bib;
            }
            static tx() {
                bwx = new IWHTMLControls.TIWList.tx();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWList).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // Returns a fresh TIWList on every call; no instance is cached or reused here.
                object c = new TIWList(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
    public partial class TIWLinkBase : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class ty : IWControl.TIWCustomControl.ew {
            public ty() {
                FInstanceTypeHandle = typeof(TIWLinkBase).TypeHandle;
                // TIWLinkBase is the parent of two references below, so its shared instance bwy is
                // what both of them link to.
                FClassParent = IWControl.TIWCustomControl.ew.bib;
            }
            static ty() {
                bwy = new IWHTMLControls.TIWLinkBase.ty();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWLinkBase).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // TIWLinkBase is not abstract, so unlike the abstract grid base it can be built
                // directly with new here.
                object c = new TIWLinkBase(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
    public partial class TIWLink : TIWLinkBase {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class ua : TIWLinkBase.ty {
            public ua() {
                FInstanceTypeHandle = typeof(TIWLink).TypeHandle;
                // TIWLink derives straight from TIWLinkBase, so one step up from ua is ty.
                FClassParent = TIWLinkBase.ty.bwy;
            }
            static ua() {
                // bxa holds the shared ua instance, created once, when ua's static constructor
                // first runs.
                bxa = new IWHTMLControls.TIWLink.ua();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWLink).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWLink(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
    public partial class TIWCustomURL : TIWLinkBase {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class ub : TIWLinkBase.ty {
            public ub() {
                FInstanceTypeHandle = typeof(TIWCustomURL).TypeHandle;
                // TIWCustomURL also derives from TIWLinkBase, making ua and ub siblings that share
                // bwy as their parent.
                FClassParent = TIWLinkBase.ty.bwy;
            }
            static ub() {
                bxb = new IWHTMLControls.TIWCustomURL.ub();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomURL).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // Builds a TIWCustomURL itself; uc overrides this to build TIWURL.
                object c = new TIWCustomURL(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
    public partial class TIWURL : TIWCustomURL {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class uc : TIWCustomURL.ub {
            public uc() {
                FInstanceTypeHandle = typeof(TIWURL).TypeHandle;
                // Worked example: walking FClassParent from uc gives bxb (ub), then bwy (ty), then
                // IWControl.TIWCustomControl.ew.bib. That is three steps, the same depth as
                // TIWURL's base-class chain down to TIWCustomControl.
                FClassParent = TIWCustomURL.ub.bxb;
            }
            static uc() {
                bxc = new IWHTMLControls.TIWURL.uc();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWURL).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // Overrides ub's factory, so even a caller holding this reference typed as ub
                // receives a TIWURL.
                object c = new TIWURL(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
    public partial class TIWApplet : IWControl.TIWCustomControl {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class ud : IWControl.TIWCustomControl.ew {
            public ud() {
                FInstanceTypeHandle = typeof(TIWApplet).TypeHandle;
                // The applet reference sits directly under the control base, like the rule and
                // list references.
                FClassParent = IWControl.TIWCustomControl.ew.bib;
            }
            static ud() {
                bxd = new IWHTMLControls.TIWApplet.ud();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWApplet).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWApplet(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
    public partial class TIWURLWindow : IWControl.TIWCustomControl {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class ue : IWControl.TIWCustomControl.ew {
            public ue() {
                FInstanceTypeHandle = typeof(TIWURLWindow).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.ew.bib;
            }
            static ue() {
                // The instance goes into bxe before RunClassConstructor, so TIWURLWindow's class
                // constructor finds it already set.
                bxe = new IWHTMLControls.TIWURLWindow.ue();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWURLWindow).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // The owner is passed straight through to TIWURLWindow's constructor.
                object c = new TIWURLWindow(AOwner);
                return c;
            }
        }
    }
}
