/*
 * Renders a list of strings as a two-column HTML table. The first column holds a bullet or a
 * running number, the second the item text. FItems is owned by the control from InitControl to
 * Dispose. Its OnChange event, along with the Items and Numbered setters, invalidates the control
 * so the table is rebuilt. RenderHTML returns null when there are no items.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWHTMLTag;
using IWRenderContext;
using SWSystem.Units;

namespace IWHTMLControls32 {
    [Borland.Delphi.TUnitName("IWHTMLControls32")]
    public partial class TIWList32 : IWControl32.TIWCustomControl32 {
        protected internal bool FNumbered;
        /// <summary>
        /// Created in InitControl with OnChange wired to OnItemsChange, and freed in Dispose.
        /// </summary>
        protected internal Borland.Vcl.TStringList FItems;
        protected internal void OnItemsChange(object ASender) {
            Invalidate();
        }
        /// <summary>
        /// Assign copies the lines into the existing list, so the OnChange hookup from InitControl
        /// survives. The explicit Invalidate follows the copy.
        /// </summary>
        protected internal void SetItems(Borland.Vcl.TStringList AValue) {
            FItems.Assign(AValue);
            Invalidate();
        }
        /// <summary>
        /// Only a real change invalidates; setting the same value again does nothing.
        /// </summary>
        protected internal void SetNumbered([In] bool AValue) {
            if (FNumbered != AValue) {
                FNumbered = AValue;
                Invalidate();
            }
        }
        protected internal override void InitControl() {
            base.InitControl();
            FItems = new Borland.Vcl.TStringList();
            // Wired here so that edits made through the Items getter, not just through the setter,
            // also invalidate the control.
            FItems.OnChange = OnItemsChange;
            base.Height = 24;
            base.Width = 116;
        }
        protected override void Dispose(bool ADispose) {
            // FreeAndNil takes an untyped ref object, so the list goes through a local. Writing
            // the result back leaves FItems null after the free.
            object LTemp = FItems;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
            FItems = LTemp as Borland.Vcl.TStringList;
            base.Dispose(ADispose);
        }

        public virtual void Clear() {
            // Clears through Items, so the list's OnChange handler can invalidate the control.
            Items.Clear();
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag LContents;
            int i;
            int n;
            IWHTMLTag.TIWHTMLTag LTag;
            IWHTMLTag.TIWHTMLTag LTag_;
            IWHTMLTag.TIWHTMLTag LTag__;
            IWHTMLTag.TIWHTMLTag LResult = null;
            // With no items, LResult stays null and null is returned. Callers must handle a
            // missing tag.
            if (Items.Count > 0) {
                LResult = new IWHTMLTag.TIWHTMLTag("table", null, 0);
                try {
                    n = Items.Count - 1;
                    for (i = 0; i <= n; i++) {
                        LTag = LResult.Contents.AddTag("TR", false);
                        string LNumber = "";
                        LTag_ = LTag.Contents.AddTag("TD", false);
                        // Example: with Items 'Red','Blue', Numbered gives '1.' and '2.', since i
                        // counts from 0 and the marker uses i + 1. Unnumbered gives a bullet
                        // character in every row.
                        if (Numbered) {
                            LNumber = LNumber + Borland.Vcl.Units.SysUtils.IntToStr(i + 1) + ".";
                        } else {
                            LNumber = LNumber + "\u2022";
                        }

                        // The marker and the item text are each wrapped in the WebFont's tag, so
                        // both cells use the control's font.
                        LTag_.Contents.AddTagAsObject(WebFont.FontToStringTag32(LNumber), false);
                        LTag__ = LTag.Contents.AddTag("TD", false);
                        LTag__.Contents.AddTagAsObject(WebFont.FontToStringTag32(Items.get_Strings(i)), false);
                    }

                    if (LResult.Contents.Count == 0) {
                        LResult.Contents.AddText("", false);
                    }

                } catch (System.Exception E) {
                    // Unwraps a non-Exception throw, stores it in System.JPI, frees the partly
                    // built table and rethrows.
                    object LExceptObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
                    Borland.Delphi.Units.System.JPI = LExceptObject;
                    object LTemp = LResult;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
                    LResult = LTemp as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
            }
            return LResult;
        }

        [Browsable(true)]
        public new IWFont.TIWFont WebFont {
            get {
                return base.WebFont;}
            set {
                base.WebFont = value;}}
        [Browsable(true)]
        public Borland.Vcl.TStringList Items {
            get {
                return FItems;}
            set {
                SetItems(value);}}
        [Browsable(true)]
        public bool Numbered {
            get {
                return FNumbered;}
            [param: In]
            set {
                SetNumbered(value);}}
        static TIWList32() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
        }

        public TIWList32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }
}
