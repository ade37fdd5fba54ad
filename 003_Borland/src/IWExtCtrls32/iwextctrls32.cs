/*
 * Provides a radio-group control and a family of image controls for the web page. The radio group
 * keeps a string list of captions and an item index. It renders one RADIO input per item under a
 * shared name, using the item's position as the value, and SetValue parses a posted value back
 * into ItemIndex. The image classes share ImageHTML, which emits a clickable image INPUT when
 * OnClick is assigned and a plain IMG otherwise; a submit stores the posted parameter and then
 * fires the click. The dynamic image writes its picture to a new cached JPEG on each render, while
 * the file image points at a file reference and, in the designer, loads that file into its
 * picture.
 */
namespace IWExtCtrls32 {
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using IWControl32;
    using IWHTMLTag;
    using IWFont;
    using IWGlobal;
    using IWMarkupLanguageTag;
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;
    using IWNETFileParser;
    using IWBaseHTMLControl;
    using IWJpegOptions;
    using IWRenderContext;
    using IWServerControllerBase;
    using IWFileReference;

    [TUnitName("IWExtCtrls32")]
    public partial class TIWCustomRadioGroup32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWInputControl {
        /// <summary>
        /// Zero-based index of the selected item, with -1 meaning none; it is clamped below at -1
        /// but has no upper bound against Items.Count.
        /// </summary>
        protected internal int FItemIndex;

        /// <summary>
        /// Owned list, created in InitControl and freed in Dispose; its OnChange handler triggers a
        /// redraw whenever the captions are edited.
        /// </summary>
        protected internal TStringList FItems;

        protected internal TIWRadioGroupLayout FLayout;

        protected internal void OnItemsChange(object ASender) {
            base.Invalidate();
        }

        protected internal void SetItems(TStringList AValue) {
            // To apply new strings text from AValue:
            FItems.Assign(AValue);
            base.Invalidate();
        }

        protected internal void SetLayout([In] TIWRadioGroupLayout AValue) {
            FLayout = AValue;
            base.Invalidate();
        }

        protected internal virtual void SetValue([In] string AValue) {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(base.Parent)) {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(base.Parent).NotifyUpdate(this, AValue);
            }
            // Example: a posted "2" gives ItemIndex 2, "abc" falls back to -1, and "-5" is clamped
            // to -1; a "3" with only two items is stored as it is, and RenderHTML then checks none
            // of them.
            this.ItemIndex = SysUtils.StrToIntDef(AValue, -1);
            if (this.ItemIndex < -1) {
                this.ItemIndex = -1;
            }
            // Invalidates even when the index did not change.
            base.Invalidate();
        }

        void IWBaseInterfaces.IIWInputControl.SetValue(string AValue) {
            this.SetValue(AValue);
        }

        protected internal override void InitControl() {
            base.InitControl();
            FItems = new TStringList();
            FItems.OnChange = OnItemsChange;
            FNeedsFormTag = true;
            this.Width = 89;
            this.Height = 112;
        }

        /// <summary>
        /// Only stores and clamps the value; unlike SetItems and SetLayout, it does not call
        /// Invalidate.
        /// </summary>
        protected internal void SetItemIndex(int AValue) {
            FItemIndex = AValue;
            if (FItemIndex < -1) {
                FItemIndex = -1;
            }
        }

        protected override void Dispose(bool ADispose) {
            // FreeAndNil takes an object-typed ref, so the field goes through a temporary and is
            // written back as null before base disposal runs.
            object _temp_FItems = this.FItems;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_FItems);
            FItems = _temp_FItems as Borland.Vcl.TStringList;
            base.Dispose(ADispose);
        }

        public override TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            TIWHTMLTag Result = new TIWHTMLTag("DIV", null);
            try {
                // Each item yields an INPUT, its caption and a separator. Example: Items Red and
                // Green, ItemIndex 1, vertical layout gives value "0" Red <BR>, then value "1"
                // CHECKED Green <BR>.
                for (int i = 0; i < this.Items.Count; i++) {
                    TIWHTMLTag Child = Result.Contents.AddTag("INPUT", false);
                    Child.AddStringParam("TYPE", "RADIO");
                    Child.Add(SWSystem.Units.SWSystem.iif(this.ItemIndex == i, " CHECKED", ""));
                    Child.AddStringParam("NAME", this.HTMLName);
                    // The value posted is the item's index as text, which is what SetValue parses
                    // back into ItemIndex.
                    Child.AddStringParam("VALUE", Borland.Vcl.Units.SysUtils.IntToStr(i));
                    Child.Add(SWSystem.Units.SWSystem.iif(!this.Enabled, "DISABLED", ""));
                    Result.Contents.AddTagAsObject(this.WebFont.FontToStringTag32(this.Items.get_Strings(i)), false);
                    // The separator is also written after the last item.
                    Result.Contents.AddText(SWSystem.Units.SWSystem.iif(this.Layout == IWBaseHTMLControl.TIWRadioGroupLayout.glVertical, "<BR>", " "), false);
                }
            } catch {
                // A failed render frees the partial DIV and rethrows the exception.
                object _temp_Sender = Result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_Sender);
                Result = _temp_Sender as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            return Result;
        }

        public TIWCustomRadioGroup32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        [Browsable(false)] public IWFont.TIWFont WebFont {
            get { return base.WebFont; }
            set { base.WebFont = value; }
        }

        [Browsable(false)] public int ItemIndex {
            get { return this.FItemIndex; }
            set { this.SetItemIndex(value); }
        }

        [Browsable(false)] public TStringList Items {
            get { return this.FItems; }
            set { this.SetItems(value); }
        }

        [Browsable(false)] public IWBaseHTMLControl.TIWRadioGroupLayout Layout {
            get { return this.FLayout; }
            set { this.SetLayout(value); }
        }

        static TIWCustomRadioGroup32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
        }

        public IWTypes.TIWControlEncode get_ControlEncode() {
            return base.ControlEncode;
        }

        public new void set_ControlEncode(IWTypes.TIWControlEncode AValue) {
            base.ControlEncode = AValue;
        }

        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile) {
            base.SetFileValue(AFile);
        }

        protected internal bool get_Editable() {
            return base.Editable;
        }

        virtual protected internal void set_Editable(bool aValue) {
            base.Editable = aValue;
        }

        protected internal bool get_NonEditableAsLabel() {
            return base.NonEditableAsLabel;
        }

        protected internal void set_NonEditableAsLabel(bool AValue) {
            base.NonEditableAsLabel = AValue;
        }

        /// <summary>
        /// Naming and matching of posted fields are left to the base implementation, unlike the
        /// radio button, which keys on Group.
        /// </summary>
        protected internal override void GetInputControlNames(TStringList ANames) {
            base.GetInputControlNames(ANames);
        }

        protected internal override bool IsForThisControl(string AName) {
            return base.IsForThisControl(AName);
        }
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }

    [TUnitName("IWExtCtrls32")]
    public partial class TIWRadioGroup32 : TIWCustomRadioGroup32 {
        /// <summary>
        /// The radio group re-exposes Enabled and its list properties so they can be edited in the
        /// designer.
        /// </summary>
        [SpecialName]
        public bool get_Enabled() {
            return base.Enabled;
        }

        [SpecialName]
        public void set_Enabled(bool Value) {
            base.Enabled = Value;
        }

        public bool stored_Enabled() {
            return base.stored_Enabled();
        }

        [Browsable(true)] public IWFont.TIWFont WebFont {
            get { return base.WebFont; }
            set { base.WebFont = value; }
        }

        [Browsable(true)] public int ItemIndex {
            get { return base.ItemIndex; }
            set { base.ItemIndex = value; }
        }

        [Browsable(true)] public TStringList Items {
            get { return base.Items; }
            set { base.Items = value; }
        }

        [Browsable(true)] public IWBaseHTMLControl.TIWRadioGroupLayout Layout {
            get { return base.Layout; }
            set { base.Layout = value; }
        }

        static TIWRadioGroup32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
        }

        public TIWRadioGroup32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }

    [TUnitName("IWExtCtrls32")]
    public partial class TIWCustomImage32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWSubmitControl {
        /// <summary>
        /// Written only as the ALT of the plain IMG branch; the clickable INPUT branch does not
        /// emit it.
        /// </summary>
        protected internal string FAltText;

        protected internal TPicture FPicture;

        /// <summary>
        /// When true, the IMG tag carries the control's current Width and Height.
        /// </summary>
        protected internal bool FUseSize;

        /// <summary>
        /// Last value passed to Submit, kept for click handlers to read through GetSubmitParam.
        /// </summary>
        protected internal string FSubmitParam;

        protected internal override bool CanAutoSize(ref int VNewWidth, ref int VNewHeight) {
            bool Result = false;
            // True only at run time, with AutoSize on and a picture of positive width and height;
            // the ref sizes are left untouched.
            if (FPicture != null && !this.IsDesignMode && this.AutoSize && FPicture.Width > 0 && FPicture.Height > 0) {
                Result = true;
            }
            return Result;
        }

        protected internal void CreatePicture() {
            // Every change to the new picture is routed to PictureChanged.
            FPicture = new TPicture();
            FPicture.OnChange = PictureChanged;
        }

        protected internal IWHTMLTag.TIWHTMLTag ImageHTML([In] string ASrc) {
            IWHTMLTag.TIWHTMLTag Result;
            // Whether OnClick is assigned decides the markup: an image INPUT posts the form when
            // clicked, otherwise a passive IMG is emitted.
            if (this.OnClick != null) {
                Result = new IWHTMLTag.TIWHTMLTag("INPUT");
                try {
                    // The VALUE is the component name converted by TextToHTML.
                    Result.AddStringParam("VALUE", IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, base.Name, true, false));
                    Result.AddStringParam("NAME", this.HTMLName);
                    Result.AddStringParam("TYPE", "image");
                    Result.AddStringParam("SRC", ASrc);
                } catch {
                    object _temp_Sender = Result;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_Sender);
                    Result = _temp_Sender as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
            } else {
                Result = new IWHTMLTag.TIWHTMLTag("IMG");
                try {
                    Result.AddStringParam("SRC", ASrc);
                    Result.AddStringParam("NAME", this.HTMLName);
                    Result.AddStringParam("ALT", this.AltText);
                    // Example: with UseSize on and a 89 by 112 control, the tag gets WIDTH 89 and
                    // HEIGHT 112; with it off, the browser uses the image's own size.
                    if (this.UseSize) {
                        Result.AddIntegerParam("WIDTH", this.Width);
                        Result.AddIntegerParam("HEIGHT", this.Height);
                    }
                } catch {
                    object _temp_Sender = Result;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_Sender);
                    Result = _temp_Sender as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
            }
            return Result;
        }

        protected internal void PictureChanged(object ASender) {
            if (this.AutoSize) {
                if (FPicture.Width > 0 && FPicture.Height > 0) {
                    // Example: loading a 300 by 200 image under AutoSize resizes the control to
                    // 300 by 200 at the same Left and Top; an empty picture keeps the current
                    // size.
                    base.SetBounds(this.Left, this.Top, FPicture.Width, FPicture.Height);
                }
            }
            base.Invalidate();
        }

        protected internal void SetPicture(TPicture AValue) {
            // Copies into the existing picture instead of taking the reference, so FPicture must
            // already exist, as it does once GetPicture or CreatePicture has run.
            FPicture.Assign(AValue);
        }

        protected internal override void InitControl() {
            base.InitControl();
            // Matches the DefaultValue(true) declared on AutoSize below.
            this.AutoSize = true;
            FUseSize = true;
            FNeedsFormTag = true;
            this.Width = 89;
            this.Height = 112;
            FAltText = "";
        }

        protected internal TPicture GetPicture() {
            // The picture is created lazily on first access, so callers of Picture always get an
            // instance.
            if (FPicture == null) {
                this.CreatePicture();
                // To force creation when needed
            }
            return FPicture;
        }

        protected internal override void Submit([In] string AValue) {
            // The parameter is stored before DoClick, so click handlers can read it through
            // GetSubmitParam.
            FSubmitParam = AValue;
            this.DoClick();
        }

        protected override void Dispose(bool ADispose) {
            object _temp_FPicture = this.FPicture;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_FPicture);
            FPicture = _temp_FPicture as Borland.Vcl.TPicture;
            base.Dispose(ADispose);
        }

        /// <summary>
        /// Only a clickable image, which renders as an INPUT, takes part in tab order.
        /// </summary>
        public override bool HasTabOrder { get {
            return this.OnClick != null;
        } }

        public string GetSubmitParam() {
            return FSubmitParam;
        }

        public TIWCustomImage32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        [Browsable(false)] public TPicture Picture {
            get { return this.GetPicture(); }
            set { this.SetPicture(value); }
        }

        [Browsable(true)] public string AltText {
            get { return FAltText; }
            set { FAltText = value; }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public bool AutoSize {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        [Browsable(true)] override public TStringList ExtraTagParams {
            get { return base.ExtraTagParams; }
            set { base.ExtraTagParams = value; }
        }

        [Browsable(true)] public bool UseSize {
            get { return FUseSize; }
            set { FUseSize = value; }
        }

        /// <summary>
        /// Synchronized: each call holds a lock on this instance while it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnClick() {
            return base.OnClick;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClick(TNotifyEvent Value) {
            base.OnClick = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool stored_OnClick() {
            return base.stored_OnClick();
        }

        static TIWCustomImage32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
        }

        protected internal IWBaseInterfaces.TSubmitProc getSubmitProc() {
            return base.getSubmitProc();
        }

        IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc() {
            return this.getSubmitProc();
        }
        void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
    }

    [TUnitName("IWExtCtrls32")]
    public partial class TIWDynamicImage32 : TIWCustomImage32 {
        /// <summary>
        /// Owned JPEG settings, created in InitControl and freed in Dispose; SetJpegOptions copies
        /// into it.
        /// </summary>
        protected internal IWJpegOptions.TIWJpegOptions FJpegOptions;
        protected internal void SetJpegOptions([In] TIWJpegOptions AValue) {
            FJpegOptions.Assign(AValue);
        }

        protected internal override void InitControl() {
            base.InitControl();
            // The picture is created eagerly here, so RenderHTML can read FPicture without a null
            // check.
            this.CreatePicture();
            FJpegOptions = new IWJpegOptions.TIWJpegOptions();
        }

        protected override void Dispose(bool ADispose) {
            object _temp_FJpegOptions = this.FJpegOptions;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_FJpegOptions);
            FJpegOptions = _temp_FJpegOptions as IWJpegOptions.TIWJpegOptions;
            base.Dispose(ADispose);
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag Result = null;
            string GZ;
            // A new cache file name is requested on every render, even when nothing is then
            // written to it.
            GZ = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.MetaTIWServerControllerBase.Instance, "jpg", true);
            // Without a non-empty graphic, RenderHTML returns null and the control emits no tag.
            if (FPicture.Graphic != null && !FPicture.Graphic.Empty) {
                IWJpegOptions.Units.IWJpegOptions.ToJPEGFile(FPicture.Graphic, GZ, FJpegOptions);
                // The URL is UserCacheURL followed by just the file-name part of the cache path,
                // for example UserCacheURL plus img1.jpg.
                Result = this.ImageHTML(IWGlobal.Units.IWGlobal.GServerController.UserCacheURL + Borland.Vcl.Units.SysUtils.ExtractFileName(GZ));
            }
            return Result;
        }

        public TIWDynamicImage32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        [Browsable(true)] public IWJpegOptions.TIWJpegOptions JpegOptions {
            get { return this.FJpegOptions; }
            set { this.SetJpegOptions(value); }
        }

        static TIWDynamicImage32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
        }
    }

    public partial class TIWImage32 : TIWDynamicImage32 {
        /// <summary>
        /// Redeclared only to make Picture editable in the designer.
        /// </summary>
        [Browsable(true)] public TPicture Picture {
            get { return base.Picture; }
            set { base.Picture = value; }
        }

        static TIWImage32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
        }

        public TIWImage32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }

    [TUnitName("IWExtCtrls32")]
    public partial class TIWImageFile32 : TIWCustomImage32 {
        /// <summary>
        /// Selects FilesURL when true and FilesNCURL when false for the rendered image location.
        /// </summary>
        protected internal bool FCacheable;
        protected internal IWFileReference.TIWFileReference FImageFile;

        protected internal void ReferenceChanged(object ASender) {
            // In the designer the file is loaded into Picture for preview, or the graphic is
            // cleared if the file is missing; at run time the control is only resized from a
            // graphic that already exists.
            if (this.IsDesignMode) {
                if (SysUtils.FileExists(this.ImageFile.Filename)) {
                    this.Picture.LoadFromFile(this.ImageFile.Filename);
                } else {
                    this.Picture.Graphic = null;
                }
                base.Invalidate();
            } else {
                // The size is taken only from a graphic that is present.
                if (this.AutoSize && FPicture != null && FPicture.Graphic != null) {
                    if (FPicture.Graphic.Width > 0 && FPicture.Graphic.Height > 0) {
                        this.Width = FPicture.Graphic.Width;
                        this.Height = FPicture.Graphic.Height;
                    }
                }
            }
        }

        protected internal void SetImageFile([In] TIWFileReference AValue) {
            FImageFile.Assign(AValue);
        }

        protected internal override void InitDesignTime() {
            base.InitDesignTime();
            // Only the designer gets a picture here, so at run time FPicture can stay null, which
            // ReferenceChanged checks for.
            if (this.IsDesignMode) {
                // For the desing time only
                this.CreatePicture();
            }
        }

        protected internal override void InitControl() {
            base.InitControl();
            FCacheable = true;
            FImageFile = new TIWFileReference();
            // Every change to the file reference goes through ReferenceChanged.
            FImageFile.set_OnChange(ReferenceChanged);
        }

        protected override void Dispose(bool ADispose) {
            object _temp_FImageFile = this.FImageFile;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_FImageFile);
            FImageFile = _temp_FImageFile as TIWFileReference;
            base.Dispose(ADispose);
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            // The image's location is built from FilesURL or FilesNCURL according to Cacheable,
            // then passed through ImageHTML, so OnClick still decides between INPUT and IMG.
            return this.ImageHTML(this.ImageFile.Location(SWSystem.Units.SWSystem.iif(this.Cacheable, IWGlobal.Units.IWGlobal.GServerController.FilesURL, IWGlobal.Units.IWGlobal.GServerController.FilesNCURL)));
        }

        public TIWImageFile32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        [Browsable(true)] public bool Cacheable {
            get { return FCacheable; }
            set { FCacheable = value; }
        }

        [Browsable(true)] public TIWFileReference ImageFile {
            get { return FImageFile; }
            set { this.SetImageFile(value); }
        }

        static TIWImageFile32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
        }
    }
}
