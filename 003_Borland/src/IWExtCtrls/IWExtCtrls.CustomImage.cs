/*
 * Server-side web image controls that turn a VCL picture into HTML or async XML markup and route
 * browser clicks back to event handlers. TIWCustomImage holds the picture, border options and alt
 * text, and builds the IMG tag. It hooks mouse-down script differently for different browsers, and
 * in Submit it either decodes "X,Y" coordinates for OnMouseDown or fires the click. OnClick and
 * OnMouseDown exclude each other, as do AutoSize and UseSize. TIWDynamicImage writes the picture
 * to a new cache file as JPEG or GIF when rendering and points the tag at that file's URL.
 * TIWDynamicImageFile draws on a bitmap sized to the control and layers that GIF over an image
 * taken from a file reference.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWExtCtrls {
    using System;
    
    
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls")]
    public partial class TIWCustomImage : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl {
        
        /// <summary>
        /// Alternate text written as the IMG ALT attribute; InitControl sets it to the empty
        /// string.
        /// </summary>
        protected internal string FAltText;
        /// <summary>
        /// Owned border options: created in InitControl, filled by Assign in SetBorderOptions and
        /// freed in Dispose, so the instance itself is never swapped from outside.
        /// </summary>
        protected internal IWContainerBorderOptions.TIWBorderOptions FBorderOptions;
        
        /// <summary>
        /// Mouse-down handler that receives click coordinates; when set, Submit parses coordinates
        /// instead of firing the click. SetOnClick clears it.
        /// </summary>
        protected internal TIWImageOnMouseDown FOnMouseDown;
        
        /// <summary>
        /// Selects the file format TIWDynamicImage renders (ioJPEG or ioGIF); its render methods
        /// throw on any other value.
        /// </summary>
        protected internal TIWImageOutput FOutputType;
        
        /// <summary>
        /// Created lazily by GetPicture and null until then, so code that reads the field directly
        /// checks it for null or goes through Picture first.
        /// </summary>
        protected internal Borland.Vcl.TPicture FPicture;
        
        /// <summary>
        /// Raw value from the last Submit call, returned unchanged by GetSubmitParam.
        /// </summary>
        protected internal string FSubmitParam;
        
        /// <summary>
        /// When true, ImageHTML emits WIDTH and HEIGHT; SetUseSize and SetAutoSize keep it opposite
        /// to AutoSize.
        /// </summary>
        protected internal bool FUseSize;
        
        /// <summary>
        /// FreeAndNil takes an object reference, so each owned field is copied to an object local,
        /// freed, and the null result written back. Both fields are therefore null before the base
        /// class disposes.
        /// </summary>
        protected override void Dispose(bool ADispose) {
            object tempO;
            tempO = this.FPicture;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempO);
            
            this.FPicture = ((Borland.Vcl.TPicture)(tempO));
            object tempO60;
            tempO60 = this.FBorderOptions;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempO60);
            
            this.FBorderOptions = ((IWContainerBorderOptions.TIWBorderOptions)(tempO60));
            base.Dispose(ADispose);
        }
        
        /// <summary>
        /// Returns true only when AutoSize is on, the control is not in design mode and a created
        /// picture has positive width and height. Comparing AutoSize to the local true is just the
        /// AutoSize test. The result stays true even when Align lets neither dimension change.
        /// </summary>
        protected internal override bool CanAutoSize(ref int VNewWidth, ref int VNewHeight) {
            bool res = true;
            bool Result = false;
            if (((this.FPicture != null) 
                        && ((!this.IsDesignMode 
                        && (this.AutoSize == res)) 
                        && ((this.FPicture.Width > 0) 
                        && (this.FPicture.Height > 0))))) {
                Result = true;
                // Width follows the picture when Align is alNone or lies from alLeft up to but
                // excluding alClient; height follows when Align orders before alLeft. With alNone
                // both are set, so a 200x50 picture yields VNewWidth 200 and VNewHeight 50.
                Borland.Vcl.TAlign widthAlign = this.Align;
                if (((widthAlign == Borland.Vcl.TAlign.alNone) 
                            || ((Borland.Vcl.TAlign.alLeft <= widthAlign) 
                            && (widthAlign < Borland.Vcl.TAlign.alClient)))) {
                    VNewWidth = this.FPicture.Width;
                }
                Borland.Vcl.TAlign heightAlign = this.Align;
                if ((heightAlign < Borland.Vcl.TAlign.alLeft)) {
                    VNewHeight = this.FPicture.Height;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Hooks PictureChanged so every later change to the picture can resize and repaint the
        /// control.
        /// </summary>
        protected internal void CreatePicture() {
            this.FPicture = new Borland.Vcl.TPicture();
            this.FPicture.OnChange = new Borland.Vcl.TNotifyEvent(this.PictureChanged);
        }
        
        protected internal Borland.Vcl.TNotifyEvent GetOnClick() {
            Borland.Vcl.TNotifyEvent Result;
            Result = base.OnClick;
            return Result;
        }
        
        /// <summary>
        /// Assigning a click handler clears the mouse-down handler, so at most one of the two is
        /// set and Submit dispatches to whichever remains.
        /// </summary>
        protected internal void SetOnClick([System.Runtime.InteropServices.In()] Borland.Vcl.TNotifyEvent AValue) {
            this.FOnMouseDown = null;
            base.OnClick = AValue;
        }
        
        /// <summary>
        /// Builds the IMG tag for source URL ASrc with name, border width, alt text and optional
        /// size. Script or submit-link wrapping is added only while the control is enabled.
        /// </summary>
        protected internal IWHTMLTag.TIWHTMLTag ImageHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext, [System.Runtime.InteropServices.In()] string ASrc) {
            IWHTMLTag.TIWHTMLTag Result = new IWHTMLTag.TIWHTMLTag("IMG", ((IWMarkupLanguageTag.TIWMarkupLanguageElement)(null)), 0);
            try {
                Result.AddStringParam("SRC", ASrc);
                Result.AddStringParam("NAME", this.HTMLName);
                Result.AddIntegerParam("BORDER", this.BorderOptions.Width);
                // The border-color style is emitted only when the border color maps to something
                // other than clNone.
                if ((IWColor.Units.IWColor.toTColor(this.BorderOptions.Color) != Borland.Vcl.TColor.clNone)) {
                    Result.Add(System.String.Concat("style={border-color: ", IWColor.Units.IWColor.ColorToRGBString(this.BorderOptions.Color), ";}"));
                }
                Result.AddStringParam("ALT", this.AltText);
                if (this.UseSize) {
                    Result.AddIntegerParam("WIDTH", this.Width);
                    Result.AddIntegerParam("HEIGHT", this.Height);
                }
                if (this.Enabled) {
                    if ((this.get_OnMouseDown() != null)) {
                        IWTypes.TIWBrowser browser = AContext.Browser;
                        // For these three browser values the mouse-down script goes on an anchor's
                        // OnMouseOver, with the IMG added into the anchor's contents. IE and Opera
                        // get an OnMouseDown hook in HookEvents instead.
                        if (((browser == IWTypes.TIWBrowser.brNetscape7) 
                                    || ((browser == IWTypes.TIWBrowser.brSafari) 
                                    || ((browser == IWTypes.TIWBrowser.brNetscape6))))) {
                            IWHTMLTag.TIWHTMLTag i;
                            i = new IWHTMLTag.TIWHTMLTag("A", ((IWMarkupLanguageTag.TIWMarkupLanguageElement)(null)), 0);
                            try {
                                i.AddStringParam("HREF", "#");
                                i.AddStringParam("ID", System.String.Concat(this.HTMLName, "_IMAGE"));
                                // Script arguments are the control name, whether submit validation
                                // runs, and the confirmation text escaped as a JavaScript string
                                // literal.
                                i.AddStringParam("OnMouseOver", System.String.Concat(new string[] {
                                                    "return ImageSetEvent(this,\'", 
                                                    this.HTMLName, 
                                                    "\'", 
                                                    ",", 
                                                    SWSystem.Units.SWSystem.iif(this.DoSubmitValidation, "true", "false"), 
                                                    ",", 
                                                    "\'", 
                                                    IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, this.Confirmation), 
                                                    "\'", 
                                                    ");\""}));
                                i.Contents.AddTagAsObject(Result, true);
                            }
                            catch (System.Exception e) {
                                // RuntimeWrappedException carries thrown values that are not
                                // System.Exception; unwrapping it makes ExceptObject hold what was
                                // actually raised. The anchor is then freed and the exception
                                // rethrown.
                                object T15 = (e is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
                                Borland.Delphi.Units.System.ExceptObject = T15;
                                object tempO61;
                                tempO61 = i;
                                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempO61);
                                
                                i = ((IWHTMLTag.TIWHTMLTag)(tempO61));
                                throw;
                            }
                        }
                    }
                    // With a click handler, the IMG is added into a submit link built for the
                    // requesting browser.
                    if (this.HasOnClick()) {
                        IWHTMLTag.TIWHTMLTag link = this.SubmitLink("", "", false, AContext.Browser);
                        link.Contents.AddTagAsObject(Result, true);
                    }
                }
            }
            catch (System.Exception e) {
                // Any failure frees the partly built IMG tag and rethrows, so the caller never
                // receives it.
                object T16 = (e is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
                Borland.Delphi.Units.System.ExceptObject = T16;
                object tempO62;
                tempO62 = Result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempO62);
                
                Result = ((IWHTMLTag.TIWHTMLTag)(tempO62));
                throw;
            }
            return Result;
        }
        
        /// <summary>
        /// Keeps the base hooks first, then adds an OnMouseDown script only for IE and Opera,
        /// matching the browsers ImageHTML does not wrap in an anchor.
        /// </summary>
        protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents) {
            base.HookEvents(AContext, AScriptEvents);
            if ((this.get_OnMouseDown() != null)) {
                IWTypes.TIWBrowser browser = AContext.WebApplication.Browser;
                if (((browser == IWTypes.TIWBrowser.brIE) 
                            || (browser == IWTypes.TIWBrowser.brOpera))) {
                    // ImageClick receives the element name, the browser event, the validation flag
                    // and the escaped confirmation text.
                    AScriptEvents.HookEvent("OnMouseDown", System.String.Concat(new string[] {
                                        "return ImageClick(this.name,event,", 
                                        SWSystem.Units.SWSystem.iif(this.DoSubmitValidation, "true", "false"), 
                                        ", \'", 
                                        IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, this.Confirmation), 
                                        "\');"}));
                }
            }
        }
        
        /// <summary>
        /// Does nothing while isLoading is set. Otherwise, with AutoSize on and a picture of
        /// positive size, the bounds take the picture's size at the current position, and the
        /// control is invalidated either way.
        /// </summary>
        protected internal void PictureChanged(object ASender) {
            if ((!this.isLoading)) {
                if (((this.AutoSize 
                            && (this.FPicture.Width > 0)) 
                            && (this.FPicture.Height > 0))) {
                    this.SetBounds(this.Left, this.Top, this.FPicture.Width, this.FPicture.Height);
                }
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Mirror of SetOnClick: setting a mouse-down handler clears the click handler.
        /// </summary>
        protected internal void SetOnMouseDown([System.Runtime.InteropServices.In()] TIWImageOnMouseDown AValue) {
            base.OnClick = null;
            this.FOnMouseDown = AValue;
        }
        
        /// <summary>
        /// Goes through the Picture property so the owned picture exists, then copies AValue into
        /// it with Assign. The control keeps its own instance rather than AValue.
        /// </summary>
        protected internal void SetPicture(Borland.Vcl.TPicture AValue) {
            this.Picture.Assign(AValue);
        }
        
        /// <summary>
        /// Creates the picture on first access, so Picture never returns null.
        /// </summary>
        protected internal Borland.Vcl.TPicture GetPicture() {
            if ((this.FPicture == null)) {
                this.CreatePicture();
            }
            Borland.Vcl.TPicture Result;
            Result = this.FPicture;
            return Result;
        }
        
        /// <summary>
        /// Stores the raw value first. With a mouse-down handler, Fetch takes the text before the
        /// comma for X and leaves the rest in coords for Y: "12,34" gives X 12 and Y 34. StrToInt
        /// raises on non-numeric parts. Without a handler, DoClick runs.
        /// </summary>
        protected internal override void Submit([System.Runtime.InteropServices.In()] string AValue) {
            int X;
            int Y;
            this.FSubmitParam = AValue;
            if ((this.get_OnMouseDown() != null)) {
                string coords = AValue;
                X = Borland.Vcl.Units.SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref coords, ",", true, true));
                Y = Borland.Vcl.Units.SysUtils.StrToInt(coords);
                this.get_OnMouseDown().Invoke(this, X, Y);
            }
            else {
                this.DoClick();
            }
        }
        
        /// <summary>
        /// Forwards to the base submit procedure; the explicit IIWSubmitControl member below calls
        /// this.
        /// </summary>
        protected internal IWBaseInterfaces.TSubmitProc getSubmitProc() {
            return base.getSubmitProc();
        }
        
        /// <summary>
        /// RenderSize mirrors UseSize. Turning UseSize on turns AutoSize off, so the emitted WIDTH
        /// and HEIGHT are the control's own size rather than the picture's.
        /// </summary>
        protected internal void SetUseSize([System.Runtime.InteropServices.In()] bool AValue) {
            this.RenderSize = AValue;
            this.FUseSize = AValue;
            if (this.FUseSize) {
                this.AutoSize = false;
            }
        }
        
        protected internal void SetBorderOptions(IWContainerBorderOptions.TIWBorderOptions AValue) {
            this.FBorderOptions.Assign(AValue);
        }
        
        /// <summary>
        /// Turning AutoSize on clears UseSize and, if a picture exists, reruns PictureChanged to
        /// snap the bounds to it at once. The setters cannot loop: this one assigns UseSize only
        /// with false, and SetUseSize assigns AutoSize only when UseSize becomes true.
        /// </summary>
        protected internal override void SetAutoSize(bool AValue) {
            base.SetAutoSize(AValue);
            if (this.AutoSize) {
                this.UseSize = false;
                if ((this.FPicture != null)) {
                    this.PictureChanged(((object)(null)));
                }
            }
        }
        
        /// <summary>
        /// Defaults are auto-sized, 89 by 112, new border options linked back to this control, and
        /// empty alt text. The picture is not created here but on first access.
        /// </summary>
        protected internal override void InitControl() {
            base.InitControl();
            this.AutoSize = true;
            this.Width = 89;
            this.Height = 112;
            this.FBorderOptions = new IWContainerBorderOptions.TIWBorderOptions();
            this.FBorderOptions.Control = this;
            this.FAltText = "";
        }
        
        /// <summary>
        /// Tab order applies only when a synchronous or asynchronous click handler is assigned.
        /// </summary>
        public override bool HasTabOrder { get {
            return ((this.get_OnClick() != null) || (this.get_OnAsyncClick() != null));
        } }
        
        public string GetSubmitParam() {
            return this.FSubmitParam;
        }
        
        /// <summary>
        /// Appends cursor:pointer to the inherited style only when an async click handler exists
        /// and WebCursor is crAuto, so an explicitly chosen cursor is left as it is.
        /// </summary>
        public override string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWTypes.TIWCursor cursor;
            string Result = base.RenderStyle(AContext);
            cursor = this.WebCursor;
            Result = (Result + SWSystem.Units.SWSystem.iif(((this.FOnAsyncClick != null) 
                            && (cursor == IWTypes.TIWCursor.crAuto)), " cursor:pointer;", ""));
            return Result;
        }
        
        /// <summary>
        /// Reading creates the picture on demand through GetPicture; writing copies through
        /// SetPicture, so the stored instance never changes.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TPicture Picture {
            get {
                Borland.Vcl.TPicture Result;
                Result = this.GetPicture();
                return Result;
            }
            set {
                this.SetPicture(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TIWImageOutput OutputType {
            get {
                TIWImageOutput Result;
                Result = this.FOutputType;
                return Result;
            }
            set {
                this.FOutputType = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public string AltText {
            get {
                string Result;
                Result = this.FAltText;
                return Result;
            }
            set {
                this.FAltText = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public new bool AutoSize {
            get {
                bool Result;
                Result = base.AutoSize;
                return Result;
            }
            set {
                base.AutoSize = value;
            }
        }
        
        /// <summary>
        /// Writing copies into the owned instance through SetBorderOptions instead of replacing it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public IWContainerBorderOptions.TIWBorderOptions BorderOptions {
            get {
                IWContainerBorderOptions.TIWBorderOptions Result;
                Result = this.FBorderOptions;
                return Result;
            }
            set {
                this.SetBorderOptions(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public new string Confirmation {
            get {
                string Result;
                Result = base.Confirmation;
                return Result;
            }
            set {
                base.Confirmation = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public new bool DoSubmitValidation {
            get {
                bool Result;
                Result = base.DoSubmitValidation;
                return Result;
            }
            set {
                base.DoSubmitValidation = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public override Borland.Vcl.TStringList ExtraTagParams {
            get {
                Borland.Vcl.TStringList Result;
                Result = base.ExtraTagParams;
                return Result;
            }
            set {
                base.ExtraTagParams = value;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public bool get_Enabled() {
            bool Result;
            Result = base.Enabled;
            return Result;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public void set_Enabled(bool Value) {
            base.Enabled = Value;
        }
        
        public bool stored_Enabled() {
            bool Result;
            Result = base.stored_Enabled();
            return Result;
        }
        
        [System.ComponentModel.Browsable(true)]
        public IWScriptEvents.TIWScriptEvents ScriptEvents {
            get {
                IWScriptEvents.TIWScriptEvents Result;
                Result = base.ScriptEvents;
                return Result;
            }
            set {
                base.ScriptEvents = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TTabOrder TabOrder {
            get {
                Borland.Vcl.TTabOrder Result;
                Result = base.TabOrder;
                return Result;
            }
            set {
                base.TabOrder = value;
            }
        }
        
        /// <summary>
        /// Writing goes through SetUseSize, which also turns AutoSize off when the value is true.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool UseSize {
            get {
                bool Result;
                Result = this.FUseSize;
                return Result;
            }
            set {
                this.SetUseSize(value);
            }
        }
        
        /// <summary>
        /// Synchronized accessors lock on the instance, so concurrent reads and writes of the
        /// handler are serialized.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnClick() {
            return this.GetOnClick();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnClick([System.Runtime.InteropServices.In()] Borland.Vcl.TNotifyEvent AValue) {
            this.SetOnClick(AValue);
        }
        
        /// <summary>
        /// Add replaces the single stored handler rather than combining delegates. Remove clears it
        /// only when given the handler currently stored, and any other delegate is ignored.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_OnClick(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                if ((this.get_OnClick() == value)) {
                    this.set_OnClick(null);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TIWImageOnMouseDown get_OnMouseDown() {
            TIWImageOnMouseDown Result;
            Result = this.FOnMouseDown;
            return Result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseDown([System.Runtime.InteropServices.In()] TIWImageOnMouseDown AValue) {
            this.SetOnMouseDown(AValue);
        }
        
        /// <summary>
        /// Same single-handler rule as OnClick; adding a handler also clears OnClick through
        /// SetOnMouseDown.
        /// </summary>
        public event TIWImageOnMouseDown OnMouseDown {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_OnMouseDown(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                if ((this.get_OnMouseDown() == value)) {
                    this.set_OnMouseDown(null);
                }
            }
        }
        
        /// <summary>
        /// Forces the IWExtCtrls unit's class constructor to run before this type is used, so
        /// unit-level initialization is done first.
        /// </summary>
        static TIWCustomImage() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
        }
        
        public TIWCustomImage(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        /// <summary>
        /// Interface members forward to the protected methods, so subclass overrides of Submit are
        /// reached through IIWSubmitControl.
        /// </summary>
        IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc() {
            return this.getSubmitProc();
        }
        void IWBaseInterfaces.IIWSubmitControl.Submit([System.Runtime.InteropServices.In()] string AValue) { this.Submit(AValue); }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls")]
    public partial class TIWDynamicImage : TIWCustomImage {
        
        /// <summary>
        /// Color handed to GIF output as the transparent color; InitControl sets clNone, and
        /// TIWDynamicImageFile sets clWhite.
        /// </summary>
        protected internal Borland.Vcl.TColor FTransparentColor;
        /// <summary>
        /// Owned JPEG settings used for ioJPEG output: created in InitControl, filled by Assign in
        /// SetJpegOptions and freed in Dispose.
        /// </summary>
        protected internal IWJpegOptions.TIWJpegOptions FJpegOptions;
        
        /// <summary>
        /// Frees the JPEG options with the same FreeAndNil pattern before the base frees the
        /// picture and border options.
        /// </summary>
        protected override void Dispose(bool ADispose) {
            object tempO;
            tempO = this.FJpegOptions;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempO);
            
            this.FJpegOptions = ((IWJpegOptions.TIWJpegOptions)(tempO));
            base.Dispose(ADispose);
        }
        
        protected internal void SetJpegOptions([System.Runtime.InteropServices.In()] IWJpegOptions.TIWJpegOptions AValue) {
            this.FJpegOptions.Assign(AValue);
        }
        
        /// <summary>
        /// Runs the base defaults first, then adds the JPEG options and a transparent color of
        /// clNone.
        /// </summary>
        protected internal override void InitControl() {
            base.InitControl();
            this.FJpegOptions = new IWJpegOptions.TIWJpegOptions();
            this.FTransparentColor = Borland.Vcl.TColor.clNone;
        }
        
        /// <summary>
        /// Writes a new cache file on every async render. On any failure the tag is freed and the
        /// exception is rethrown, so the caller never receives a half-built tag.
        /// </summary>
        protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWXMLTag.TIWXMLTag Result = new IWXMLTag.TIWXMLTag("control", null, 0);
            try {
                Result.AddStringParam("id", this.HTMLName);
                Result.AddStringParam("type", "IMAGE");
                string spath;
                string extension;
                // The extension is chosen before the cache file is created so the file name
                // carries it; an output type other than ioJPEG or ioGIF throws before any file is
                // made.
                switch (this.OutputType) {
                    case TIWImageOutput.ioJPEG:
                        extension = "jpg";
                        break;
                    case TIWImageOutput.ioGIF:
                        extension = "gif";
                        break;
                    default:
                        throw new System.Exception("Unknown Image Output Type");
                }
                spath = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.MetaTIWServerControllerBase.Instance, extension, true);
                // Writes the graphic into the new cache file in the format chosen above; ioGIF
                // output also passes TransparentColor.
                switch (this.OutputType) {
                    case TIWImageOutput.ioJPEG:
                        IWJpegOptions.Units.IWJpegOptions.ToJPEGFile(this.FPicture.Graphic, spath, this.FJpegOptions);
                        break;
                    case TIWImageOutput.ioGIF:
                        IWGIF.Units.IWGIF.ToGifFile(this.FPicture.Graphic, spath, this.TransparentColor);
                        break;
                }
                // The src element holds ApplicationURL, then UserCacheURL, then only the file name
                // of spath. For example, a cache path ending in "a.gif" gives ApplicationURL +
                // UserCacheURL + "a.gif".
                IWMarkupLanguageTag.TIWMarkupLanguageTag tag = Result.Contents.AddTag("src", false);
                tag.Contents.AddText(System.String.Concat(AContext.WebApplication.ApplicationURL, IWGlobal.Units.IWGlobal.GServerController.UserCacheURL, Borland.Vcl.Units.SysUtils.ExtractFileName(spath)), false);
                // Adds the listed common properties (enabled, CSS, visibility, position, size,
                // z-index, hint, font and alignment) to the same control element.
                this.RenderAsyncCommonProperties(AContext, Result, (IWControl.TIWAsyncCommonPropToRender.acpEnabled 
                                | (IWControl.TIWAsyncCommonPropToRender.acpCSS 
                                | (IWControl.TIWAsyncCommonPropToRender.acpVisible 
                                | (IWControl.TIWAsyncCommonPropToRender.acpLeft 
                                | (IWControl.TIWAsyncCommonPropToRender.acpTop 
                                | (IWControl.TIWAsyncCommonPropToRender.acpHeight 
                                | (IWControl.TIWAsyncCommonPropToRender.acpWidth 
                                | (IWControl.TIWAsyncCommonPropToRender.acpZIndex 
                                | (IWControl.TIWAsyncCommonPropToRender.acpHint 
                                | (IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment)))))))))));
            }
            catch (System.Exception e) {
                object T10 = (e is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
                Borland.Delphi.Units.System.ExceptObject = T10;
                object tempO59;
                tempO59 = Result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempO59);
                
                Result = ((IWXMLTag.TIWXMLTag)(tempO59));
                throw;
            }
            return Result;
        }
        
        /// <summary>
        /// Writes the picture to a new cache file and wraps its URL in ImageHTML, or returns an
        /// empty span when there is nothing to draw.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag Result;
            // Reading Picture first creates FPicture if needed, so the following FPicture access
            // is not null. The && test stops before Empty when Graphic is null.
            if (((this.Picture.Graphic != null) 
                        && (!this.FPicture.Graphic.Empty))) {
                TIWImageOutput outputType;
                string extension;
                string spath;
                outputType = this.OutputType;
                switch (outputType) {
                    case TIWImageOutput.ioJPEG:
                        extension = "jpg";
                        break;
                    case TIWImageOutput.ioGIF:
                        extension = "gif";
                        break;
                    default:
                        throw new System.Exception("Unknown Image Output Type");
                }
                spath = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.MetaTIWServerControllerBase.Instance, extension, true);
                switch (this.OutputType) {
                    case TIWImageOutput.ioJPEG:
                        IWJpegOptions.Units.IWJpegOptions.ToJPEGFile(this.FPicture.Graphic, spath, this.FJpegOptions);
                        break;
                    case TIWImageOutput.ioGIF:
                        IWGIF.Units.IWGIF.ToGifFile(this.FPicture.Graphic, spath, this.TransparentColor);
                        break;
                }
                // Here the URL is UserCacheURL plus the file name, without the ApplicationURL
                // prefix that RenderAsync adds.
                Result = this.ImageHTML(AContext, System.String.Concat(IWGlobal.Units.IWGlobal.GServerController.UserCacheURL, Borland.Vcl.Units.SysUtils.ExtractFileName(spath)));
            }
            else {
                Result = new IWHTMLTag.TIWHTMLTag("span", ((IWMarkupLanguageTag.TIWMarkupLanguageElement)(null)), 0);
            }
            return Result;
        }
        
        /// <summary>
        /// Not shown as browsable on this class; TIWDynamicImageFile republishes it as browsable.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TColor TransparentColor {
            get {
                Borland.Vcl.TColor Result;
                Result = this.FTransparentColor;
                return Result;
            }
            set {
                this.FTransparentColor = value;
            }
        }
        
        /// <summary>
        /// Writing copies into the owned instance through SetJpegOptions.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IWJpegOptions.TIWJpegOptions JpegOptions {
            get {
                IWJpegOptions.TIWJpegOptions Result;
                Result = this.FJpegOptions;
                return Result;
            }
            set {
                this.SetJpegOptions(value);
            }
        }
        
        /// <summary>
        /// Runs the IWExtCtrls unit's class constructor before this type is used, as the base class
        /// does.
        /// </summary>
        static TIWDynamicImage() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
        }
        
        public TIWDynamicImage(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrls")]
    public partial class TIWDynamicImageFile : TIWDynamicImage {
        
        /// <summary>
        /// Owned reference to the background image file: created in InitControl and filled by
        /// Assign in SetImageFile. Its Location supplies the background IMG source.
        /// </summary>
        protected internal IWFileReference.TIWFileReference FImageFile;

        protected internal void SetImageFile([System.Runtime.InteropServices.In()] IWFileReference.TIWFileReference AValue) {
            this.FImageFile.Assign(AValue);
        }
        
        /// <summary>
        /// Base defaults leave the control 89 by 112, so the new bitmap starts 89 by 112. AutoSize
        /// is turned off before the bitmap is assigned, so picture change notifications only
        /// invalidate and do not resize the control to the bitmap. White replaces clNone as the
        /// transparent color.
        /// </summary>
        protected internal override void InitControl() {
            base.InitControl();
            this.FImageFile = new IWFileReference.TIWFileReference();
            this.OutputType = TIWImageOutput.ioGIF;
            this.AutoSize = false;
            this.Picture.Graphic = new Borland.Vcl.TBitmap();
            ((Borland.Vcl.TBitmap)(this.Picture.Graphic)).Width = this.Width;
            ((Borland.Vcl.TBitmap)(this.Picture.Graphic)).Height = this.Height;
            this.FTransparentColor = Borland.Vcl.TColor.clWhite;
        }
        
        /// <summary>
        /// Same dispatch as the base Submit: "X,Y" coordinates go to OnMouseDown when it is set,
        /// and otherwise DoClick runs.
        /// </summary>
        protected internal override void Submit([System.Runtime.InteropServices.In()] string AValue) {
            int X;
            int Y;
            this.FSubmitParam = AValue;
            if ((this.get_OnMouseDown() != null)) {
                string coords = AValue;
                X = Borland.Vcl.Units.SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref coords, ",", true, true));
                Y = Borland.Vcl.Units.SysUtils.StrToInt(coords);
                this.get_OnMouseDown().Invoke(this, X, Y);
            }
            else {
                this.DoClick();
            }
        }
        
        /// <summary>
        /// After the base applies the bounds, the drawing bitmap is resized to the resulting Width
        /// and Height. For example, SetBounds(0, 0, 300, 200) leaves a 300 by 200 bitmap. Graphics
        /// other than TBitmap are left untouched.
        /// </summary>
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight) {
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
            if ((this.Picture.Graphic is Borland.Vcl.TBitmap)) {
                ((Borland.Vcl.TBitmap)(this.Picture.Graphic)).Width = this.Width;
                ((Borland.Vcl.TBitmap)(this.Picture.Graphic)).Height = this.Height;
            }
        }
        
        /// <summary>
        /// Layers two images in a SPAN with overflow hidden: the drawn bitmap as a GIF overlay on
        /// top, and the file-referenced image beneath, shifted up into the same area.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag Result = new IWHTMLTag.TIWHTMLTag("SPAN", ((IWMarkupLanguageTag.TIWMarkupLanguageElement)(null)), 0);
            Result.AddStringParam("NAME", this.HTMLName);
            Result.AddStringParam("STYLE", "overflow:hidden;");
            if (((this.Picture.Graphic != null) 
                        && (!this.FPicture.Graphic.Empty))) {
                IWHTMLTag.TIWHTMLTag img;
                // Always GIF here, whatever OutputType says, so TransparentColor applies to the
                // overlay.
                string spath = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.MetaTIWServerControllerBase.Instance, "gif", true);
                IWGIF.Units.IWGIF.ToGifFile(this.FPicture.Graphic, spath, this.TransparentColor);
                img = this.ImageHTML(AContext, System.String.Concat(IWGlobal.Units.IWGlobal.GServerController.UserCacheURL, Borland.Vcl.Units.SysUtils.ExtractFileName(spath)));
                img.AddIntegerParam("WIDTH", this.Width);
                img.AddIntegerParam("HEIGHT", this.Height);
                // The overlay sits at the SPAN's top-left with z-index ZIndex+5, above the
                // background image at ZIndex.
                img.AddStringParam("STYLE", System.String.Concat(new string[] {
                                    "position:relative;left:0;top:0;height:", 
                                    Borland.Vcl.Units.SysUtils.IntToStr(this.Height), 
                                    ";width:", 
                                    Borland.Vcl.Units.SysUtils.IntToStr(this.Width), 
                                    ";z-index:", 
                                    Borland.Vcl.Units.SysUtils.IntToStr((this.ZIndex + 5)), 
                                    ";"}));
                Result.Contents.AddTagAsObject(img, false);
            }
            // The background IMG is emitted even when the drawing is empty, so the file image
            // always renders.
            IWMarkupLanguageTag.TIWMarkupLanguageTag t2 = Result.Contents.AddTag("IMG", false);
            t2.AddStringParam("SRC", this.ImageFile.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL));
            t2.AddIntegerParam("BORDER", this.BorderOptions.Width);
            // top:-Height pulls this image up over the overlay's area. With Height 112 and ZIndex
            // 3, the overlay is at top 0 with z-index 8 and the background at top -112 with
            // z-index 3.
            t2.AddStringParam("STYLE", System.String.Concat(new string[] {
                                "position:relative;left:0;top:-", 
                                Borland.Vcl.Units.SysUtils.IntToStr(this.Height), 
                                ";z-index:", 
                                Borland.Vcl.Units.SysUtils.IntToStr(this.ZIndex), 
                                ";"}));
            return Result;
        }
        
        /// <summary>
        /// Republished as browsable; reads and writes go to the base, which keeps its own instance
        /// and copies on write.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TPicture Picture {
            get {
                Borland.Vcl.TPicture Result;
                Result = base.Picture;
                return Result;
            }
            set {
                base.Picture = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public new string FriendlyName {
            get {
                string Result;
                Result = base.FriendlyName;
                return Result;
            }
            set {
                base.FriendlyName = value;
            }
        }
        
        /// <summary>
        /// Republished as browsable; the value still lives in the base field that RenderHTML passes
        /// to GIF output.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TColor TransparentColor {
            get {
                Borland.Vcl.TColor Result;
                Result = base.TransparentColor;
                return Result;
            }
            set {
                base.TransparentColor = value;
            }
        }
        
        /// <summary>
        /// Writing copies into the owned file reference through SetImageFile.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public IWFileReference.TIWFileReference ImageFile {
            get {
                IWFileReference.TIWFileReference Result;
                Result = this.FImageFile;
                return Result;
            }
            set {
                this.SetImageFile(value);
            }
        }
        
        /// <summary>
        /// Runs the IWExtCtrls unit's class constructor before this type is used.
        /// </summary>
        static TIWDynamicImageFile() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
        }
        
        public TIWDynamicImageFile(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
    }
}
