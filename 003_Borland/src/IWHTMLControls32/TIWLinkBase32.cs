/*
 * Base for link controls. It sets a default 65 by 17 size, publishes WebFont and a RawText flag,
 * and forwards the Enabled accessors to the inherited control.
 */
using System.ComponentModel;
using IWBaseHTMLControl;

namespace IWHTMLControls32 {
    [Borland.Delphi.TUnitName("IWHTMLControls32")]
    public partial class TIWLinkBase32 : IWControl32.TIWCustomControl32 {
        /// <summary>
        /// Subclasses read this field directly. TIWHyperLink32 uses it to decide whether Caption is
        /// HTML-escaped and passes it on to its disabled-state label.
        /// </summary>
        protected internal bool FRawText;
        protected internal override void InitControl() {
            base.InitControl();
            base.Width = 65;
            base.Height = 17;
        }
        public new bool get_Enabled() {
            return base.Enabled;
        }
        public new void set_Enabled(bool Value) {
            base.Enabled = Value;
        }
        public new bool stored_Enabled() {
            return base.stored_Enabled();
        }
        [Browsable(true)]
        public new IWFont.TIWFont WebFont {
            get {
                return base.WebFont;}
            set {
                base.WebFont = value;}}
        [Browsable(true)]
        public bool RawText {
            get {
                return FRawText;}
            set {
                FRawText = value;}}
        static TIWLinkBase32() {
            // Runs the IWHTMLControls32 unit class's static constructor before this type is first
            // used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
        }

        public TIWLinkBase32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }
}
