/*
 * Publishes a URL link control's inherited members for the designer. FriendlyName, TabOrder,
 * RawText and the Caption accessors forward to the base class. URL reads and writes the inherited
 * FURL field directly, with no invalidation or other change notification.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace IWHTMLControls {
    [Borland.Delphi.TUnitName("IWHTMLControls")]
    public partial class TIWURL : TIWCustomURL {
        [Browsable(true)]
        public new String FriendlyName {
            get {
                return base.FriendlyName;}
            set {
                base.FriendlyName = value;}}
        [Browsable(true)]
        public String URL {
            get {
                return FURL;}
            set {
                FURL = value;}}
        [Browsable(true)]
        public new Borland.Vcl.TTabOrder TabOrder {
            get {
                // The cast reaches TIWVCLBaseControl's TabOrder. Without it, the name would
                // resolve to this new property and recurse into itself.
                return ((IWVCLBaseControl.TIWVCLBaseControl)this).TabOrder;}
            set {
                ((IWVCLBaseControl.TIWVCLBaseControl)this).TabOrder = value;}}
        [Browsable(true)]
        public new bool RawText {
            get {
                return base.RawText;}
            set {
                base.RawText = value;}}
        [return: Borland.Vcl.TCaption]
        public new string get_Caption() {
            return base.Caption;
        }
        public new void set_Caption([In] [Borland.Vcl.TCaption] string Value) {
            base.Caption = Value;
        }
        public new bool stored_Caption() {
            return base.stored_Caption();
        }
        /// <summary>
        /// Runs the IWHTMLControls unit class's static constructor before this type is first used.
        /// </summary>
        static TIWURL() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
        }

        public TIWURL(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }
}
