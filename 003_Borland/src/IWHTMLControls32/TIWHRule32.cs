/*
 * Renders a horizontal rule as an HTML HR tag. InitControl sets a 100 by 3 rule that is centered
 * and unshaded. RenderHTML maps width, height, alignment and shading onto tag attributes. Percents
 * changes how Width is read: as a percentage of the available width instead of pixels.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWHTMLTag;
using IWRenderContext;

namespace IWHTMLControls32 {
    [Borland.Delphi.TUnitName("IWHTMLControls32")]
    public partial class TIWHRule32 : IWControl32.TIWCustomControl32 {
        /// <summary>
        /// When true, RenderHTML emits Width as a percentage string instead of a pixel count.
        /// </summary>
        protected internal bool FPercents;
        protected internal IWHTMLControls32.TIWHRule23Align FAlign;
        protected internal bool FNoShade;
        protected internal override void InitControl() {
            base.InitControl();
            base.Width = 100;
            base.Height = 3;
            FPercents = false;
            // With these defaults the first render gives WIDTH=100, SIZE=3, ALIGN=CENTER and
            // NOSHADE.
            FAlign = IWHTMLControls32.TIWHRule23Align.haCenter;
            FNoShade = true;
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag LTag;
            LTag = new IWHTMLTag.TIWHTMLTag("HR", null, 0);
            try {
                if (FPercents) {
                    // Example: Width 100 with Percents gives the text '100%'. Without Percents,
                    // WIDTH is the integer 100.
                    LTag.AddStringParam("WIDTH", Borland.Vcl.Units.SysUtils.IntToStr(Width) + "%");
                } else {
                    LTag.AddIntegerParam("WIDTH", Width);
                }

                // Height becomes SIZE, which is the rule's thickness.
                LTag.AddIntegerParam("SIZE", Height);
                // An FAlign value outside these three cases adds no ALIGN attribute.
                switch (FAlign) {
                case IWHTMLControls32.TIWHRule23Align.haLeft:
                    LTag.AddStringParam("ALIGN", "LEFT");
                     break;
                case IWHTMLControls32.TIWHRule23Align.haRight:
                    LTag.AddStringParam("ALIGN", "RIGHT");
                     break;
                case IWHTMLControls32.TIWHRule23Align.haCenter:
                    LTag.AddStringParam("ALIGN", "CENTER");
                     break;
                }

                if (FNoShade) {
                    // NOSHADE is a bare attribute with no value, so it is added with Add rather
                    // than AddStringParam.
                    LTag.Add("NOSHADE");
                }

            } catch (System.Exception E) {
                // Unwraps a non-Exception throw, stores it in System.JPI, frees the partly built
                // tag and rethrows.
                object LExceptObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
                Borland.Delphi.Units.System.JPI = LExceptObject;
                object LTemp = LTag;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
                LTag = LTemp as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            return LTag;
        }

        [Browsable(true)]
        public new IWHTMLControls32.TIWHRule23Align Align {
            get {
                return FAlign;}
            set {
                FAlign = value;}}
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new bool Percents {
            get {
                return FPercents;}
            set {
                FPercents = value;}}
        [DefaultValue((short)-1)]
        [Browsable(true)]
        public new bool NoShade {
            get {
                return FNoShade;}
            set {
                FNoShade = value;}}
        static TIWHRule32() {
            // Runs the IWHTMLControls32 unit class's static constructor before this type is first
            // used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
        }

        public TIWHRule32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }
}
