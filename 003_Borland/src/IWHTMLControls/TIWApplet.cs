/*
 * Renders a Java applet as an HTML APPLET tag. InitControl sets a 200 by 200 size, empty strings
 * and a new parameter list. RenderHTML reads the settings through the published properties and
 * turns them into tag attributes, plus one PARAM child for each name=value line in Params. Dispose
 * frees the list. The control owns FParams from InitControl until Dispose, and the Params setter
 * copies into that list rather than replacing it. If building the tag fails, the partly built tag
 * is freed before the exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWGlobal.Units;
using IWHTMLTag;
using IWRenderContext;
using IWTypes;
using SWSystem.Units;

namespace IWHTMLControls {
    [Borland.Delphi.TUnitName("IWHTMLControls")]
    public partial class TIWApplet : IWControl.TIWCustomControl {
        /// <summary>
        /// RenderHTML's switch turns this into the ALIGN attribute value.
        /// </summary>
        protected internal IWHTMLControls.TIWAppletAlignment FAlignment;
        protected internal string FAltText, FAppletName, FArchive, FClassFile, FCodeBase;
        protected internal int FHorizSpace;
        /// <summary>
        /// Owned by the control: created in InitControl and freed in Dispose. Each line is read as
        /// a name=value pair that becomes a PARAM child of the APPLET tag.
        /// </summary>
        protected internal Borland.Vcl.TStringList FParams;
        protected internal int FVertSpace;
        /// <summary>
        /// Assign copies AValue's lines into the existing list. The caller keeps its own list, and
        /// FParams stays the instance that Dispose frees.
        /// </summary>
        protected internal void SetParams([In] Borland.Vcl.TStringList AValue) {
            FParams.Assign(AValue);
        }
        protected internal override void InitControl() {
            base.InitControl();
            // SetParams and RenderHTML both use this list directly, so it has to exist before
            // either one runs.
            FParams = new Borland.Vcl.TStringList();
            base.Height = 200;
            Width = 200;
            FAltText = "";
            FAppletName = "";
            FArchive = "";
            FClassFile = "";
            FCodeBase = "";
        }
        protected override void Dispose(bool ADispose) {
            // FreeAndNil takes an untyped ref object, so the list goes through a local. Writing
            // the result back leaves FParams null after the free.
            object LTemp = FParams;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
            FParams = LTemp as Borland.Vcl.TStringList;
            base.Dispose(ADispose);
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            int i;
            IWHTMLTag.TIWHTMLTag LContents;
            int n;
            IWHTMLTag.TIWHTMLTag LTag;
            string LAlign = default(string);
            // Any Alignment value outside these five cases leaves LAlign at its default of null.
            switch (Alignment) {
            case IWHTMLControls.TIWAppletAlignment.aaTop:
                LAlign = "top";
                 break;
            case IWHTMLControls.TIWAppletAlignment.aaMiddle:
                LAlign = "middle";
                 break;
            case IWHTMLControls.TIWAppletAlignment.aaBottom:
                LAlign = "bottom";
                 break;
            case IWHTMLControls.TIWAppletAlignment.aaLeft:
                LAlign = "left";
                 break;
            case IWHTMLControls.TIWAppletAlignment.aaRight:
                LAlign = "right";
                 break;
            }

            // The tag is created before the try, so the catch block always has a tag to free.
            LTag = new IWHTMLTag.TIWHTMLTag("APPLET", null, 0);
            try {
                LTag.AddStringParam("CODE", ClassFile);
                LTag.AddIntegerParam("HEIGHT", base.Height);
                LTag.AddIntegerParam("WIDTH", Width);
                LTag.AddStringParam("ALIGN", LAlign);
                // iif is keyed on CodeBase itself. A set CodeBase is used as is; otherwise the
                // server controller's FilesURL is the applet base.
                LTag.AddStringParam("CODEBASE", SWSystem.Units.SWSystem.iif(CodeBase, CodeBase, IWGlobal.Units.IWGlobal.GServerController.FilesURL));
                // These attributes are added as raw text, each with its own leading space and no
                // quoting. For example, AppletName "Clock" adds ' NAME=Clock'.
                LTag.Add(SWSystem.Units.SWSystem.iif(AppletName, " NAME=" + AppletName, ""));
                LTag.Add(SWSystem.Units.SWSystem.iif(Width > 0, " HSPACE=" + Borland.Vcl.Units.SysUtils.IntToStr(HorizSpace), ""));
                LTag.Add(SWSystem.Units.SWSystem.iif(base.Height > 0, " VSPACE=" + Borland.Vcl.Units.SysUtils.IntToStr(VertSpace), ""));
                LTag.Add(SWSystem.Units.SWSystem.iif(AltText, " ALT=" + AltText + "", ""));
                LTag.Add(SWSystem.Units.SWSystem.iif(Archive, " ARCHIVE=" + Archive + "", ""));
                // Example: the Params line 'speed=10' yields a PARAM with NAME 'speed' and VALUE
                // '10'. VALUE is found by looking the name up again, so with duplicate names every
                // matching PARAM gets the first line's value.
                n = Params.Count - 1;
                for (i = 0; i <= n; i++) {
                    LContents = LTag.Contents.AddTag("PARAM", false);
                    LContents.AddStringParam("NAME", Params.get_Names(i));
                    LContents.AddStringParam("VALUE", Params.get_Values(Params.get_Names(i)));
                }
            } catch (System.Exception E) {
                // A non-Exception throw arrives wrapped in RuntimeWrappedException, so the inner
                // object is unwrapped and stored in System.JPI. The half-built tag is then freed
                // and the exception rethrown, so a caller never receives a partial tag.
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
        public new IWHTMLControls.TIWAppletAlignment Alignment {
            get {
                return FAlignment;}
            set {
                FAlignment = value;}}
        [Browsable(true)]
        public new String AltText {
            get {
                return FAltText;}
            set {
                FAltText = value;}}
        [Browsable(true)]
        public new String AppletName {
            get {
                return FAppletName;}
            set {
                FAppletName = value;}}
        [Browsable(true)]
        public new String Archive {
            get {
                return FArchive;}
            set {
                FArchive = value;}}
        [Browsable(true)]
        public new String ClassFile {
            get {
                return FClassFile;}
            set {
                FClassFile = value;}}
        [Browsable(true)]
        public new String CodeBase {
            get {
                return FCodeBase;}
            set {
                FCodeBase = value;}}
        [Browsable(true)]
        public new String FriendlyName {
            get {
                return base.FriendlyName;}
            set {
                base.FriendlyName = value;}}
        [Browsable(true)]
        public new int HorizSpace {
            get {
                return FHorizSpace;}
            set {
                FHorizSpace = value;}}
        [Browsable(true)]
        public new Borland.Vcl.TStringList Params {
            get {
                return FParams;}
            // Assignment goes through SetParams, so it copies the lines and does not swap the
            // list.
            [param: In]
            set {
                SetParams(value);}}
        [Browsable(true)]
        public new int VertSpace {
            get {
                return FVertSpace;}
            set {
                FVertSpace = value;}}
        /// <summary>
        /// Runs the IWHTMLControls unit class's static constructor before this type is first used,
        /// so that unit's initialization comes first.
        /// </summary>
        static TIWApplet() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
        }

        public TIWApplet(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }
}
