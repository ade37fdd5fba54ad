/*
 * Binds two web controls to a field of the current record of a TDataSource. At render time the
 * image control copies a blob field into its picture, decoding it as JPEG when the bytes start
 * with the JPEG marker and otherwise letting the picture take the field itself, then leaves the
 * output to its base class. The radio group maps between its selected index and the field text in
 * both directions. RenderHTML reads the field to choose the index, and SetValue writes the chosen
 * value back after putting the dataset into edit mode. Both controls drop their data source
 * reference when that component is removed.
 */
namespace IWDBExtCtrls32 {
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Borland.Delphi;
    using Borland.Vcl;
    using IWBaseInterfaces;
    using IWDBExtCtrls32.Units;
    using IWExtCtrls32;
    using IWHTMLTag;
    using IWNETFileParser;
    using IWNETJpeg;
    using IWRenderContext;
    using IWTypes;


    [TUnitName("IWDBExtCtrls32")]
    public partial class TIWDBImage32 : TIWDynamicImage32 {

        /// <summary>
        /// Name of the field to read from FDataSource; InitControl starts it as an empty string.
        /// </summary>
        protected internal string FDataField;

        /// <summary>
        /// Not owned by the control; Notification sets it to null when the referenced component is
        /// removed.
        /// </summary>
        protected internal Borland.Vcl.TDataSource FDataSource;

        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) {
            base.Notification(AComponent, AOperation);
            // Only the removal of the exact component held in FDataSource matters here; every
            // other notification is handled by the base class alone.
            if (AOperation == TOperation.opRemove && object.Equals(this.FDataSource, AComponent)) {
                this.FDataSource = null;
            }
        }


        protected internal override void InitControl() {
            base.InitControl();
            this.FDataField = "";
        }


        public override void Destroy() {
            // The guard makes every Destroy call after the first do nothing.
            if (!this.Disposed_) {
                base.Destroy();
                this.Disposed_ = true;
            }
        }


        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag result;
            byte[] vHeader = new byte[2];
            TField vField = null;
            TMemoryStream vStream;
            TJpegImage vImage;
            // Cleared first so that when the source check fails or the field is not a blob, the
            // base render shows no picture rather than the image from an earlier record.
            this.FPicture.Graphic = null;
            // A resolvable field and a blob field type are both required; a non-blob field leaves
            // the picture empty.
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField) && ((TField.MetaTField)Borland.Delphi.Units.System.GetMetaFromObject(vField)).IsBlob()) {
                vStream = new TMemoryStream();
                // The blob is copied into a memory stream that this method owns, and the finally
                // block frees it even if loading throws.
                try {
                    ((TBlobField)vField).SaveToStream(vStream);
                    vStream.Position = 0L;
                    // Reads two bytes to sniff the format, then rewinds so that the whole stream,
                    // header included, reaches the loader.
                    vStream.Read(ref vHeader, 2);
                    vStream.Position = 0L;
                    // The bytes 0xFF 0xD8 open a JPEG stream, so only then is the data decoded
                    // through TJpegImage; any other content goes to FPicture.Assign with the field
                    // itself.
                    if (vHeader[0] == 255 && vHeader[1] == 216) {
                        vImage = new TJpegImage();
                        try {
                            ((TBitmap)vImage).LoadFromStream(vStream);
                            // The picture takes the decoded image before the temporary JPEG object
                            // is released in the finally block.
                            this.FPicture.Assign(vImage);
                        }
                        finally {
                            object vsRelease = vImage;
                            Borland.Vcl.Units.SysUtils.FreeAndNil(ref vsRelease);
                            vImage = ((TJpegImage)(vsRelease));
                        }
                    }
                    else {
                        this.FPicture.Assign(vField);
                    }
                }
                finally {
                    object vsRelease = vStream;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref vsRelease);
                    vStream = ((TMemoryStream)(vsRelease));
                }
            }
            // The picture is prepared before the base render, which builds the tag from it.
            result = base.RenderHTML(AContext);
            return result;
        }


        [Browsable(true)]
        public string DataField {
            get {
                return this.FDataField;
            }
            set {
                this.FDataField = value;
            }
        }


        [Browsable(true)]
        public Borland.Vcl.TDataSource DataSource {
            get {
                return this.FDataSource;
            }
            set {
                this.FDataSource = value;
            }
        }


        static TIWDBImage32() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWDBExtCtrls32).TypeHandle);
        }

        public TIWDBImage32(System.ComponentModel.Component AOwner) :
                base(AOwner) {
        }
    }

    [TUnitName("IWDBExtCtrls32")]
    public partial class TIWDBRadioGroup32 : TIWCustomRadioGroup32, IIWInputControl {

        protected internal string FDataField;

        protected internal Borland.Vcl.TDataSource FDataSource;

        /// <summary>
        /// Optional stored values that run parallel to Items: entry i is what gets written for item
        /// i, and a missing entry falls back to the item caption.
        /// </summary>
        protected internal Borland.Vcl.TStringList FValues;

        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove && object.Equals(this.FDataSource, AComponent)) {
                this.FDataSource = null;
            }
        }

        /// <summary>
        /// Replaces the contents of the owned FValues through Assign instead of keeping the
        /// caller's list object, so FValues stays the instance that Destroy frees.
        /// </summary>
        protected internal void SetValues([In] Borland.Vcl.TStringList AValue) {
            this.FValues.Assign(AValue);
        }

        protected internal override void SetValue([In] string AValue) {
            // Base processing runs before the field is written, and the value that gets written
            // comes from FItemIndex, not from AValue.
            base.SetValue(AValue);
            string vValue;
            TField vField = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField)) {
                if (this.FItemIndex > -1) {
                    // Example: with Items [Yes, No] and Values [Y], index 0 writes "Y", while
                    // index 1 has no Values entry (a Count of 1 is not above 1) and writes "No".
                    vValue = (this.FValues.Count > this.FItemIndex) ? this.FValues.get_Strings(this.FItemIndex) : this.FItems.get_Strings(this.FItemIndex);
                } else {
                    // No selection writes an empty string.
                    vValue = "";
                }
                // The ordinal comparison with the current field text keeps the dataset out of edit
                // mode when nothing changed.
                if (System.String.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(vField), vValue) != 0) {
                    this.FDataSource.Edit();
                    vField.Text = vValue;
                }
            }
        }

        protected internal override void InitControl() {
            base.InitControl();
            this.FValues = new Borland.Vcl.TStringList();
            this.FDataField = "";
        }

        public override void Destroy() {
            if (!this.Disposed_) {
                object vValues = this.FValues;
                // FValues is freed and left null before the base teardown runs.
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref vValues);
                this.FValues = ((Borland.Vcl.TStringList)(vValues));
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag result;
            TField vField = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField)) {
                // This reverses SetValue: the field text is looked up in Values first, then in
                // Items, giving -1 if neither matches. If there are duplicates, IndexOf returns
                // the first match.
                this.FItemIndex = this.FValues.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(vField));
                if (this.FItemIndex < 0) {
                    this.FItemIndex = this.FItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(vField));
                }
            } else {
                // Without a usable field, no button is selected.
                this.FItemIndex = -1;
            }
            result = base.RenderHTML(AContext);
            return result;
        }

        [Browsable(true)]
        public string DataField {
            get {
                return this.FDataField;
            }
            set {
                this.FDataField = value;
            }
        }


        [Browsable(true)]
        public Borland.Vcl.TDataSource DataSource {
            get {
                return this.FDataSource;
            }
            set {
                this.FDataSource = value;
            }
        }


        [Browsable(true)]
        public Borland.Vcl.TStringList Values {
            get {
                return this.FValues;
            }
            [param: In()]
            set {
                this.SetValues(value);
            }
        }
        
        
        /// <summary>
        /// Re-exposes the base Items as a browsable property; reads and writes pass straight
        /// through to base.
        /// </summary>
        [Browsable(true)]
        public new Borland.Vcl.TStringList Items {
            get {
                return base.Items;
            }
            set {
                base.Items = value;
            }
        }
        
        
        /// <summary>
        /// Forces the static initializer of the unit class to run before this type is first used.
        /// </summary>
        static TIWDBRadioGroup32() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWDBExtCtrls32).TypeHandle);
        }

        public TIWDBRadioGroup32(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        /// <summary>
        /// These get_/set_ wrappers give the explicit IIWInputControl members below something to
        /// call, and each one defers to the base class.
        /// </summary>
        public IWTypes.TIWControlEncode get_ControlEncode() {
            return base.ControlEncode;
        }

        public void set_ControlEncode(IWTypes.TIWControlEncode AValue) {
            base.ControlEncode = AValue;
        }
        
        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile) {
            base.SetFileValue(AFile);
        }

        protected internal bool get_Editable() {
            return base.Editable;
        }
        
        protected internal override void set_Editable(bool aValue) {
            base.Editable = aValue;
        }

        protected internal bool get_NonEditableAsLabel() {
            return base.NonEditableAsLabel;
        }
        
        protected internal void set_NonEditableAsLabel(bool AValue) {
            base.NonEditableAsLabel = AValue;
        }
        
        protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames) {
            base.GetInputControlNames(ANames);
        }
        
        protected internal override bool IsForThisControl(string AName) {
            return base.IsForThisControl(AName);
        }
        /// <summary>
        /// Each explicit interface member forwards to the matching wrapper above.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }
}
