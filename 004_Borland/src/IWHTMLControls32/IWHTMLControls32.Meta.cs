/*
 * Class references for the 32 family's rule, list, link base and hyperlink controls, rooted in
 * IWControl32.TIWCustomControl32.rf.buf. Each static constructor builds the reference's single
 * shared instance into its static field and then forces the described control's class constructor.
 * Each instance constructor sets the described type's handle and the parent link. uf, ug and uh
 * link straight to buf, while ui links to uh's bxh because TIWHyperLink32 derives from
 * TIWLinkBase32.
 */
namespace IWHTMLControls32 {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
    public partial class TIWHRule32 : IWControl32.TIWCustomControl32 {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class uf : IWControl32.TIWCustomControl32.rf {
            public uf() {
                FInstanceTypeHandle = typeof(TIWHRule32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.rf.buf;
            }
            static uf() {
                // bxf is filled before the rule's class constructor is forced, and
                // RunClassConstructor does nothing if that constructor already ran.
                bxf = new IWHTMLControls32.TIWHRule32.uf();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWHRule32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWHRule32(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
    public partial class TIWList32 : IWControl32.TIWCustomControl32 {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class ug : IWControl32.TIWCustomControl32.rf {
            public ug() {
                // Like the rule reference, the list reference links directly to the 32 control
                // base.
                FInstanceTypeHandle = typeof(TIWList32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.rf.buf;
            }
            static ug() {
                bxg = new IWHTMLControls32.TIWList32.ug();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWList32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // Every call returns a new TIWList32 for the given owner.
                object c = new TIWList32(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
    public partial class TIWLinkBase32 : IWControl32.TIWCustomControl32 {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class uh : IWControl32.TIWCustomControl32.rf {
            public uh() {
                FInstanceTypeHandle = typeof(TIWLinkBase32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.rf.buf;
            }
            static uh() {
                bxh = new IWHTMLControls32.TIWLinkBase32.uh();
                // TIWLinkBase32 is the base of TIWHyperLink32, so this instance in bxh also serves
                // as ui's parent link.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWLinkBase32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWLinkBase32(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
    public partial class TIWHyperLink32 : TIWLinkBase32, IWBaseInterfaces.IIWSubmitControl {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class ui : TIWLinkBase32.uh {
            public ui() {
                FInstanceTypeHandle = typeof(TIWHyperLink32).TypeHandle;
                // Worked example: from ui, FClassParent yields bxh (uh), whose parent is rf.buf.
                // That is two steps, matching TIWHyperLink32, TIWLinkBase32, TIWCustomControl32.
                FClassParent = TIWLinkBase32.uh.bxh;
            }
            static ui() {
                bxi = new IWHTMLControls32.TIWHyperLink32.ui();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWHyperLink32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // Overrides uh's factory, so a reference typed as uh but holding a ui yields a
                // TIWHyperLink32.
                object c = new TIWHyperLink32(AOwner);
                return c;
            }
        }
    }
}
