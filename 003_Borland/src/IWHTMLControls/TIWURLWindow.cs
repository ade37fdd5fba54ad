/*
 * Renders an inline frame (IFRAME) that shows another URI inside the page. InitControl sets a 150
 * by 100 size, scrolling on and empty strings. Setting URI through SetURI marks the control for
 * refresh only when the value actually changes. RenderHTML finds the enclosing HTML 4.0 form with
 * the recursive FindForm and uses its page update mode to choose how the URI reaches the browser:
 * as the SRC attribute, or as a statement added to the context's init procedure. The other
 * properties are copied straight into frame attributes.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWGlobal.Units;
using IWHTML40Interfaces.Units;
using IWTypes;
using IWControl;
using IWHTMLTag;
using IWRenderContext;
using IWBaseInterfaces.Units;
using SWSystem.Units;

namespace IWHTMLControls {
    [Borland.Delphi.TUnitName("IWHTMLControls")]
    public partial class TIWURLWindow : IWControl.TIWCustomControl {
        /// <summary>
        /// FURI changes only through SetURI, so a new address invalidates the control. FLongDesc
        /// goes unchanged into LONGDESC.
        /// </summary>
        protected internal string FURI,FLongDesc;
        protected internal bool FBorder;
        protected internal int FMarginWidth,FMarginHeight;
        protected internal IWHTMLControls.TIWURLWindowScrolling FScrolling;
        protected internal override void InitControl() {
            base.InitControl();
            // With this default, a new frame renders SCROLLING=YES.
            FScrolling = IWHTMLControls.TIWURLWindowScrolling.usYes;
            base.Height = 100;
            base.Width = 150;
            FURI = "";
            FLongDesc = "";
        }
        protected internal void SetURI(string AValue) {
            // CompStr returns 0 for equal strings, so assigning the current URI again does
            // nothing. A real change sets DoRefreshControl and calls Invalidate before storing the
            // value.
            if (Borland.Delphi.Units.System.CompStr(FURI, AValue) != 0) {
                DoRefreshControl = true;
                FURI = AValue;
                Invalidate();
            }
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            Borland.Vcl.TControl LForm;
            // The tag is created before the try, so the catch block always has a tag to free.
            IWHTMLTag.TIWHTMLTag LTag = new IWHTMLTag.TIWHTMLTag("IFRAME", null, 0);
            object LTemp;
            try {
                // FindForm starts from this control's parent. When no ancestor supports
                // IIWHTML40Form it returns null, and then neither SRC nor an init statement is
                // emitted.
                LForm = FindForm(this);
                if (LForm != null) {
                    // In partial update mode the URI goes into SRC. Otherwise a non-empty URI is
                    // loaded by a script line such as frames['<HTMLName>'].location.href='<URI as
                    // JS literal>'; and an empty URI adds nothing.
                    if (IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(LForm).PageContext.UpdateMode == IWTypes.TIWFormUpdateMode.umPartial) {
                        LTag.AddStringParam("SRC", FURI);
                    } else if (Borland.Delphi.Units.System.CompStr(FURI, "") != 0) {
                        ((IWRenderContext.TIWComponent40Context)AContext).AddToInitProc(Borland.Vcl.Units.SysUtils.Format("frames['%s'].location.href='%s';", new object[] {HTMLName, IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, FURI)}));
                    }
                }

                LTag.AddStringParam("LONGDESC", FLongDesc);
                LTag.AddIntegerParam("WIDTH", Width);
                LTag.AddIntegerParam("HEIGHT", Height);
                // iif yields "1" or "0", which StrToInt turns into 1 or 0 for FRAMEBORDER.
                LTag.AddIntegerParam("FRAMEBORDER", Borland.Vcl.Units.SysUtils.StrToInt(SWSystem.Units.SWSystem.iif(FBorder, "1", "0")));
                LTag.AddIntegerParam("MARGINWIDTH", FMarginWidth);
                LTag.AddIntegerParam("MARGINHEIGHT", FMarginHeight);
                // This NAME is the same HTMLName that the init script's frames[...] lookup uses.
                LTag.AddStringParam("NAME", HTMLName);
                // The value is added as bare text. An FScrolling value outside these three cases
                // adds no SCROLLING attribute.
                switch (FScrolling) {
                case IWHTMLControls.TIWURLWindowScrolling.usYes:
                    LTag.Add("SCROLLING=YES");
                     break;
                case IWHTMLControls.TIWURLWindowScrolling.usNo:
                    LTag.Add("SCROLLING=NO");
                     break;
                case IWHTMLControls.TIWURLWindowScrolling.usAuto:
                    LTag.Add("SCROLLING=AUTO");
                     break;
                }

            } catch (System.Exception E) {
                // Unwraps a non-Exception throw, stores it in System.JPI, frees the partly built
                // tag and rethrows, so callers get no partial IFRAME.
                object LExceptObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
                Borland.Delphi.Units.System.JPI = LExceptObject;
                LTemp = LTag;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
                LTag = LTemp as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            return LTag;
        }

        [Browsable(true)]
        public new String FriendlyName {
            get {
                return base.FriendlyName;}
            set {
                base.FriendlyName = value;}}
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new Borland.Vcl.TAlign Align {
            get {
                return base.Align;}
            set {
                base.Align = value;}}
        [Browsable(true)]
        public String URI {
            get {
                return FURI;}
            set {
                // Only URI goes through a setter with change detection. The other setters just
                // store their value.
                SetURI(value);}}
        [Browsable(true)]
        public String LongDesc {
            get {
                return FLongDesc;}
            set {
                FLongDesc = value;}}
        [Browsable(true)]
        public bool Border {
            get {
                return FBorder;}
            set {
                FBorder = value;}}
        [Browsable(true)]
        public int MarginWidth {
            get {
                return FMarginWidth;}
            set {
                FMarginWidth = value;}}
        [Browsable(true)]
        public int MarginHeight {
            get {
                return FMarginHeight;}
            set {
                FMarginHeight = value;}}
        [Browsable(true)]
        public IWHTMLControls.TIWURLWindowScrolling Scrolling {
            get {
                return FScrolling;}
            set {
                FScrolling = value;}}
        [Browsable(true)]
        public int Height {
            get {
                return base.Height;}
            set {
                base.Height = value;}}
        [Browsable(true)]
        public int Width {
            get {
                return base.Width;}
            set {
                base.Width = value;}}
        static TIWURLWindow() {
            // Runs the IWHTMLControls unit class's static constructor before this type is first
            // used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
        }

        public TIWURLWindow(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    /// <summary>
    /// Walks up the Parent chain recursively and returns the nearest ancestor that supports
    /// IIWHTML40Form. The control passed in is never tested itself. Once a control with no parent
    /// is reached, the result is null. Example: for a frame in a panel on a form, the panel fails
    /// the test and the recursion moves to the panel, whose parent (the form) is returned.
    /// </summary>
    private static Borland.Vcl.TControl FindForm(Borland.Vcl.TControl AComponent) {
        Borland.Vcl.TControl i;
        Borland.Vcl.TWinControl LParent = AComponent.Parent;
        if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LParent, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle)) {
            i = AComponent.Parent;
        } else if (AComponent.Parent != null) {
            i = FindForm(AComponent.Parent);
        } else {
            i = null;
        }
        return i;
    }
    }
}
