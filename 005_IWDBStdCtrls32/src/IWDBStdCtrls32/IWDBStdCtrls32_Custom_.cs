/*
 * Data-aware web controls that read a field of the current record at render time, and for input
 * controls write the posted value back. The lookup combo box and list box fill Items with
 * ListField text and FKeyItems with KeyField text from every record of ListSource, so one index
 * names both a caption and its key. The selection is the position of the DataField text among the
 * keys. SetValue writes the key at the chosen index back and uses a "\0" marker for no selection,
 * which clears the field. Because SetValue reads FKeyItems, it depends on the lists built by the
 * most recent RenderHTML. The memo writes its whole text to the field, and the text control only
 * displays the field, formatting date and time types. With AutoEditable set, editability follows
 * the dataset's edit state.
 */
namespace IWDBStdCtrls32 {
    using Borland.Delphi;
    using Borland.Vcl;
    using IWBaseInterfaces;
    using IWCompListbox32;
    using IWCompMemo32;
    using IWCompText32;
    using IWDBStdCtrls32.Units;
    using IWFont;
    using IWHTMLTag;
    using IWNETFileParser;
    using IWRenderContext;
    using IWTypes;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [TUnitName("IWDBStdCtrls32")]
    public partial class TIWDBLookupComboBox32 : TIWCustomComboBox32, IIWInputControl {
        
        /// <summary>
        /// When true, RenderHTML sets Editable from the bound dataset's edit state on every render.
        /// </summary>
        protected internal bool FAutoEditable;
        
        protected internal string FDataField;
        
        protected internal Borland.Vcl.TDataSource FDataSource;
        
        /// <summary>
        /// Field in ListSource whose text is stored in DataField for the chosen item.
        /// </summary>
        protected internal string FKeyField;
        
        /// <summary>
        /// Key texts held at the same positions as Items; rebuilt on each render, owned by the
        /// control and freed in Destroy.
        /// </summary>
        protected internal Borland.Vcl.TStrings FKeyItems;
        
        /// <summary>
        /// Field in ListSource whose text becomes each item's caption.
        /// </summary>
        protected internal string FListField;
        
        /// <summary>
        /// Dataset that supplies the choices; separate from DataSource, which holds the field being
        /// edited.
        /// </summary>
        protected internal Borland.Vcl.TDataSource FListSource;
        
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) {
            base.Notification(AComponent, AOperation);
            // Each reference is dropped when its own component is removed; if one component serves
            // as both sources, both are cleared.
            if (AOperation == TOperation.opRemove) {
                if (object.Equals(this.FDataSource, AComponent)) {
                    this.FDataSource = null;
                }
                if (object.Equals(this.FListSource, AComponent)) {
                    this.FListSource = null;
                }
            }
        }
        
        
        protected internal override void SetValue([In()] string AValue) {
            base.SetValue(AValue);
            string vAValue;
            TField vField = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField)) {
                // -1 means no selection and becomes the "\0" marker, which keeps an empty key
                // string distinct from having nothing chosen.
                if (this.ItemIndex == -1) {
                    vAValue = "\0";
                }
                else {
                    // Relies on FKeyItems still holding the keys from the last render, at the same
                    // positions as Items.
                    vAValue = this.FKeyItems.get_Strings(this.ItemIndex);
                }

                // A null field with a real selection must count as a change, and so must a text
                // mismatch on any other field. For example, a stored key "7" with a chosen key "9" calls Edit and
                // writes "9".
                if (vField.IsNull ? (System.String.CompareOrdinal(vAValue, "\0") != 0) : (System.String.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(vField), vAValue) != 0)) {
                    // Edit is called only after a change is found, so a post that changes nothing
                    // leaves the dataset state alone.
                    this.FDataSource.Edit();
                    if (System.String.CompareOrdinal(vAValue, "\0") == 0) {
                        // Choosing nothing makes the field null rather than an empty string.
                        vField.Clear();
                    }
                    else {
                        vField.Text = vAValue;
                    }
                }
            }
        }
        
        
        protected internal override void InitControl() {
            base.InitControl();
            this.FKeyItems = new TStringList();
            // The control starts with no selection.
            this.FItemIndex = -1;
            this.FDataField = "";
            this.FListField = "";
            this.FKeyField = "";
        }
        
        
        public override void Destroy() {
            if (!this.Disposed_) {
                // The key list is freed before the base teardown; the Disposed_ guard keeps a
                // second Destroy from repeating either step.
                object vKeyItems = this.FKeyItems;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref vKeyItems);
                this.FKeyItems = ((Borland.Vcl.TStrings)(vKeyItems));
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag result;
            TField vListField = null;
            TField vKeyField = null;
            TField vField = null;
            // Both lists are emptied first so they keep the same length, and no stale entries
            // survive even when the list source check fails.
            this.Items.Clear();
            this.FKeyItems.Clear();
            // The caption field and the key field must both resolve on ListSource; otherwise the
            // control renders with no items.
            if ((IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FListSource, this.ListField, ref vListField) && IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FListSource, this.KeyField, ref vKeyField))) {
                // Walks every record from the first, adding a caption and a key together each
                // time, which moves the list dataset's cursor to Eof. Example: rows (1, Red) and
                // (2, Blue) give Items [Red, Blue] and keys [1, 2].
                this.FListSource.DataSet.First();
                while (!this.FListSource.DataSet.Eof) {
                    this.Items.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(vListField));
                    this.FKeyItems.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(vKeyField));
                    this.FListSource.DataSet.Next();
                }
            }
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField)) {
                // A null field shows no selection, matching how SetValue stores no selection as
                // null.
                if (vField.IsNull) {
                    this.FItemIndex = -1;
                } else {
                    // With keys [1, 2], field text "2" selects index 1; a key that is not in the
                    // list, or empty lists, give -1, and with duplicate keys the first one wins.
                    this.FItemIndex = this.FKeyItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(vField));
                }
                if (this.AutoEditable) {
                    // Editability follows InEditMode for the dataset behind DataSource.
                    this.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet);
                }
            }
            else if (this.AutoEditable) {
                // With no usable field, AutoEditable makes the control read-only.
                this.Editable = false;
            }
            result = base.RenderHTML(AContext);
            return result;
        }
        
        
        [Browsable(true)]
        public bool AutoEditable {
            get {
                return this.FAutoEditable;
            }
            set {
                this.FAutoEditable = value;
            }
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
        public string KeyField {
            get {
                return this.FKeyField;
            }
            set {
                this.FKeyField = value;
            }
        }
        
        
        [Browsable(true)]
        public string ListField {
            get {
                return this.FListField;
            }
            set {
                this.FListField = value;
            }
        }
        
        
        [Browsable(true)]
        public Borland.Vcl.TDataSource ListSource {
            get {
                return this.FListSource;
            }
            set {
                this.FListSource = value;
            }
        }
        
        
        /// <summary>
        /// Forces the unit class's static initializer to run before this type is first used.
        /// </summary>
        static TIWDBLookupComboBox32() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWDBStdCtrls32).TypeHandle);
        }


        public TIWDBLookupComboBox32(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }

        /// <summary>
        /// These wrappers give the explicit IIWInputControl members something to call; each one
        /// defers to the base class.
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

        public bool get_Editable() {
            return base.Editable;
        }
        
        public override void set_Editable(bool aValue) {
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
        /// The explicit interface members route to the wrappers above.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }
    
    [TUnitName("IWDBStdCtrls32")]
    public partial class TIWDBLookupListBox32 : TIWCustomListbox32, IIWInputControl {
        
        /// <summary>
        /// Same role as in the combo box: when true, each render sets Editable from the dataset's
        /// edit state.
        /// </summary>
        protected internal bool FAutoEditable;
        
        protected internal string FDataField;
        
        protected internal Borland.Vcl.TDataSource FDataSource;
        
        protected internal string FKeyField;
        
        /// <summary>
        /// Keys held at the same positions as Items, rebuilt by each render and freed in Destroy.
        /// </summary>
        protected internal Borland.Vcl.TStrings FKeyItems;
        
        protected internal string FListField;
        
        /// <summary>
        /// Dataset that supplies the captions and keys for the list.
        /// </summary>
        protected internal Borland.Vcl.TDataSource FListSource;
        
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) {
            base.Notification(AComponent, AOperation);
            // Removal clears whichever of the two sources matches the removed component.
            if (AOperation == TOperation.opRemove) {
                if (object.Equals(this.FDataSource, AComponent)) {
                    this.FDataSource = null;
                }
                if (object.Equals(this.FListSource, AComponent)) {
                    this.FListSource = null;
                }
            }
        }
        
        
        protected internal override void SetValue([In()] string AValue) {
            base.SetValue(AValue);
            string vAValue;
            TField vField = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField)) {
                // Reads the FItemIndex field directly; -1 maps to the "\0" marker for no
                // selection.
                if (this.FItemIndex == -1) {
                    vAValue = "\0";
                }
                else {
                    vAValue = this.FKeyItems.get_Strings(this.FItemIndex);
                }

                // For a null field, any real selection counts as a change. For a non-null field, a
                // different key text is a change, and so is a move to no selection, since "\0"
                // differs from the field text.
                if (vField.IsNull ? (System.String.CompareOrdinal(vAValue, "\0") != 0) : (System.String.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(vField), vAValue) != 0)) {
                    this.FDataSource.Edit();
                    if (System.String.CompareOrdinal(vAValue, "\0") == 0) {
                        // Clearing writes null, which RenderHTML reads back as no selection.
                        vField.Clear();
                    }
                    else {
                        vField.Text = vAValue;
                    }
                }
            }
        }
        
        
        protected internal override void InitControl() {
            base.InitControl();
            this.FKeyItems = new TStringList();
            this.FDataField = "";
            this.FKeyField = "";
            this.FListField = "";
        }
        
        
        public override void Destroy() {
            if (!this.Disposed_) {
                // The owned key list is freed before the base teardown, and only once.
                object vKeyItems = this.FKeyItems;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref vKeyItems);
                this.FKeyItems = ((Borland.Vcl.TStrings)(vKeyItems));
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag result;
            TField vListField = null;
            TField vKeyField = null;
            TField vField = null;
            // Items and keys are rebuilt together from scratch on every render.
            this.Items.Clear();
            this.FKeyItems.Clear();
            if ((IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FListSource, this.ListField, ref vListField) && IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FListSource, this.KeyField, ref vKeyField))) {
                this.FListSource.DataSet.First();
                // One caption and one key are added per record, in dataset order.
                while (!this.FListSource.DataSet.Eof) {
                    this.Items.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(vListField));
                    this.FKeyItems.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(vKeyField));
                    this.FListSource.DataSet.Next();
                }
            }
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField)) {
                if (vField.IsNull) {
                    this.FItemIndex = -1;
                } else {
                    // The selection is the first key equal to the field text, or -1 if there is
                    // none.
                    this.FItemIndex = this.FKeyItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(vField));
                }
                if (this.AutoEditable) {
                    // Editability tracks whether the bound dataset is in edit mode.
                    this.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet);
                }
            }
            else if (this.AutoEditable) {
                // Without a usable field, AutoEditable leaves the list read-only.
                this.Editable = false;
            }
            result = base.RenderHTML(AContext);
            return result;
        }
        
        
        [Browsable(true)]
        public bool AutoEditable {
            get {
                return this.FAutoEditable;
            }
            set {
                this.FAutoEditable = value;
            }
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
        public string KeyField {
            get {
                return this.FKeyField;
            }
            set {
                this.FKeyField = value;
            }
        }
        
        
        [Browsable(true)]
        public string ListField {
            get {
                return this.FListField;
            }
            set {
                this.FListField = value;
            }
        }
        
        
        [Browsable(true)]
        public Borland.Vcl.TDataSource ListSource {
            get {
                return this.FListSource;
            }
            set {
                this.FListSource = value;
            }
        }
        
        
        /// <summary>
        /// Forces the unit class's static initializer to run before this type is first used.
        /// </summary>
        static TIWDBLookupListBox32() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWDBStdCtrls32).TypeHandle);
        }


        public TIWDBLookupListBox32(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }

        /// <summary>
        /// Wrappers used by the explicit IIWInputControl members; each one defers to base.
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

        public bool get_Editable() {
            return base.Editable;
        }
        
        public override void set_Editable(bool aValue) {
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
        /// The explicit interface members forward to the wrappers above.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }
    
    [TUnitName("IWDBStdCtrls32")]
    public partial class TIWDBMemo32 : TIWCustomMemo32, IIWInputControl {
        
        /// <summary>
        /// When true, RenderHTML sets Editable from the dataset's edit state.
        /// </summary>
        protected internal bool FAutoEditable;
        
        protected internal string FDataField;
        
        protected internal Borland.Vcl.TDataSource FDataSource;
        
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove) {
                // Drops the reference once the data source component is removed.
                if (object.Equals(this.FDataSource, AComponent)) {
                    this.FDataSource = null;
                }
            }
        }
        
        
        protected internal override void SetValue([In()] string AValue) {
            base.SetValue(AValue);
            TField vField = null;
            // The memo's whole Text is compared ordinally with the field text, and Edit and the
            // write happen only when they differ.
            if ((IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField) && (System.String.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(vField), this.Text) != 0))) {
                this.FDataSource.Edit();
                // Written through AsString, whereas the lookup controls write through Text.
                vField.AsString = this.Text;
            }
        }
        
        
        protected internal override void InitControl() {
            base.InitControl();
            this.FDataField = "";
        }
        
        
        public override void Destroy() {
            if (!this.Disposed_) {
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag result;
            TField vField = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField)) {
                // The field text is split into memo lines.
                this.FLines.Text = IWDBCommon.Units.IWDBCommon.GetFieldText(vField);
                // TStrings.Text ends every line with a line break, so reading it back matches the
                // field only when the field text already ended with one or is empty. Example: "a"
                // CRLF "b" reads back with an extra CRLF, giving false, while "a" CRLF "b" CRLF
                // reads back unchanged, giving true.
                this.FEndsWithCRLF = (System.String.CompareOrdinal(this.FLines.Text, IWDBCommon.Units.IWDBCommon.GetFieldText(vField)) == 0);
                if (this.AutoEditable) {
                    this.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet);
                }
            } else {
                // Without a usable field the memo is emptied, and AutoEditable makes it read-only.
                this.FLines.Clear();
                if (this.AutoEditable) {
                    this.Editable = false;
                }
            }
            result = base.RenderHTML(AContext);
            return result;
        }
        
        
        [Browsable(true)]
        public bool AutoEditable {
            get {
                return this.FAutoEditable;
            }
            set {
                this.FAutoEditable = value;
            }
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
        
        
        /// <summary>
        /// Forces the unit class's static initializer to run before this type is first used.
        /// </summary>
        static TIWDBMemo32() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWDBStdCtrls32).TypeHandle);
        }


        public TIWDBMemo32(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }

        /// <summary>
        /// Wrappers used by the explicit IIWInputControl members; each one defers to base.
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

        public bool get_Editable() {
            return base.Editable;
        }
        
        public override void set_Editable(bool aValue) {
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
        /// The explicit interface members forward to the wrappers above.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }
    
    [TUnitName("IWDBStdCtrls32")]
    public partial class TIWDBText32 : TIWCustomText32 {
        
        protected internal string FDataField;
        
        protected internal Borland.Vcl.TDataSource FDataSource;
        
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove) {
                // Drops the reference once the data source component is removed.
                if (object.Equals(this.FDataSource, AComponent)) {
                    this.FDataSource = null;
                }
            }
        }
        
        
        protected internal override void InitControl() {
            base.InitControl();
            this.FDataField = "";
        }
        
        
        public override void Destroy() {
            if (!this.Disposed_) {
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag result;
            TField vField = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField)) {
                TFieldType vDataType = vField.DataType;
                // Types from ftDate through ftDateTime in TFieldType order (date, time and
                // date-time) show DisplayText, the field's formatted form; all other types use
                // GetFieldText.
                if (((vDataType >= TFieldType.ftDate) && (vDataType <= TFieldType.ftDateTime))) {
                    this.FLines.Text = vField.DisplayText;
                }
                else {
                    this.FLines.Text = IWDBCommon.Units.IWDBCommon.GetFieldText(vField);
                }
            }
            else {
                // Without a usable field the text is emptied.
                this.FLines.Clear();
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
        
        
        /// <summary>
        /// Re-declared with new only to make the base property browsable; get and set pass through
        /// to base, as do RawText and WantReturns below.
        /// </summary>
        [Browsable(true)]
        public new TIWFont WebFont {
            get {
                return base.WebFont;
            }
            set {
                base.WebFont = value;
            }
        }
        
        
        [Browsable(true)]
        public new bool RawText {
            get {
                return base.RawText;
            }
            set {
                base.RawText = value;
            }
        }
        
        
        [Browsable(true)]
        public new bool WantReturns {
            get {
                return base.WantReturns;
            }
            set {
                base.WantReturns = value;
            }
        }
        
        
        /// <summary>
        /// Forces the unit class's static initializer to run before this type is first used.
        /// </summary>
        static TIWDBText32() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWDBStdCtrls32).TypeHandle);
        }

        public TIWDBText32(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
    }
}
