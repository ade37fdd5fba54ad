/*
 * Defines a radio-button web control: the custom class holds the checked state, the group name and
 * the value posted for this button, and the published subclass only makes those visible in the
 * designer. Posted form data reaches SetValue through the input-control interface. SetValue
 * compares the posted string with this button's Value and sets the checked state, invalidating
 * only when it changes. GetInputControlNames and IsForThisControl both key on Group, so buttons
 * that share a group answer to the same posted field. RenderHTML emits an INPUT of type RADIO with
 * the group, value, checked and disabled flags, plus the caption rendered through the web font.
 */
namespace IWCompRadioButton32 {
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using Borland.Delphi;
    using IWFont;
    using IWTypes;
    using IWRenderContext;
    using Borland.Vcl.Units;
    using IWNETFileParser;
    using IWBaseHTMLControl;

    [TUnitName("IWCompRadioButton32")]
    public partial class TIWCustomRadioButton32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWInputControl {
        /// <summary>
        /// Writes go through SetChecked, which invalidates on every assignment, even when the value
        /// is unchanged.
        /// </summary>
        [Browsable(false)] public bool Checked {
            get { return this.FChecked; }
            set { this.SetChecked(value); }
        }

        [Browsable(false)] public string Group {
            get { return this.FGroup; }
            set { this.FGroup = value; }
        }

        [Browsable(false)] public string Value {
            get { return this.FValue; }
            set { this.FValue = value; }
        }

        [SpecialName]
        [return: TCaption]
        public string get_Caption() {
            return base.Caption;
        }

        [SpecialName]
        public void set_Caption([In, TCaption] string Value) {
            base.Caption = Value;
        }

        public bool stored_Caption() {
            return base.stored_Caption();
        }

        [SpecialName]
        public bool get_Editable() {
            return base.Editable;
        }

        [SpecialName]
        virtual public void set_Editable(bool aValue) {
            base.Editable = aValue;
        }

        [Browsable(true)] override public TStringList ExtraTagParams {
            get { return base.ExtraTagParams; }
            set { base.ExtraTagParams = value; }
        }

        [Browsable(true)] public TIWFont WebFont {
            get { return base.WebFont; }
            set { base.WebFont = value; }
        }

        /// <summary>
        /// String sent back when this button is the selected one; SetValue matches it
        /// case-insensitively, and at design time SetName keeps it in step with the component name.
        /// </summary>
        protected internal string FValue;

        /// <summary>
        /// Field name shared by buttons that belong together; InitControl sets it to "no group".
        /// </summary>
        protected internal string FGroup;

        /// <summary>
        /// Read directly by RenderHTML to decide whether the CHECKED attribute is written.
        /// </summary>
        protected internal bool FChecked;

        protected internal virtual void SetValue([In] string AValue) {
            // The parent is notified with the raw posted string before this button's own state is
            // updated.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(base.Parent)) {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(base.Parent).NotifyUpdate(this, AValue);
            }
            // Example: with Value "Yes", a posted "yes" checks the button and a posted "No"
            // unchecks it, so every button in a group unchecks itself when another button's value
            // arrives.
            bool vValue = SysUtils.AnsiSameText(AValue, this.Value);
            if (FChecked != vValue) {
                FChecked = vValue;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the virtual method, so subclass overrides
        /// also apply to form processing.
        /// </summary>
        void IWBaseInterfaces.IIWInputControl.SetValue(string AValue) {
            this.SetValue(AValue);
        }

        protected internal void SetChecked(bool AValue) {
            FChecked = AValue;
            base.Invalidate();
        }

        protected internal override void InitControl() {
            base.InitControl();
            FNeedsFormTag = true;
            this.Height = 21;
            this.Width = 121;
            // Buttons whose group is never changed all share this one group name.
            this.Group = "no group";
        }

        protected internal override void GetInputControlNames(TStringList ANames) {
            // The list is cleared first, so afterwards it holds exactly one entry, the group name.
            ANames.Clear();
            ANames.Add(Group);
        }

        protected internal override bool IsForThisControl(string AName) {
            // Ordinal and case-sensitive, unlike the match in SetValue: "G1" does not match "g1".
            return System.String.CompareOrdinal(AName, this.Group) == 0;
        }

        protected internal override void SetName([In, TComponentName] string AValue) {
            // At design time Value follows the component name while it is empty or still equal to
            // the old name; once Value is set to something else, renaming leaves it alone.
            if (IsDesignMode) {
                if (System.String.CompareOrdinal(this.Value ?? "", "") == 0 || System.String.CompareOrdinal(this.Value, base.Name) == 0) {
                    base.SetName(AValue);
                    // Reads base.Name after the rename, so Value takes the name as it was actually
                    // stored.
                    this.Value = base.Name;
                } else {
                    base.SetName(AValue);
                }
            } else {
                base.SetName(AValue);
            }
        }

        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext) {
            TIWHTMLTag Result = new TIWHTMLTag("INPUT", null);
            //INPUT tag
            try {
                Result.AddStringParam("ID", this.HTMLName);
                Result.AddStringParam("NAME", this.HTMLName + "CustomRadioGroup");
                Result.AddStringParam("TYPE", "RADIO");
                Result.Add(SWSystem.Units.SWSystem.iif(FChecked, "CHECKED", ""));
                // The group name as NAME lets the browser make same-group buttons mutually
                // exclusive and post only the VALUE of the selected one.
                Result.AddStringParam("NAME", this.Group);
                Result.AddStringParam("VALUE", this.Value);
                Result.Add(SWSystem.Units.SWSystem.iif(!this.Enabled, "DISABLED", ""));
                Result.Contents.AddTagAsObject(this.WebFont.FontToStringTag32(this.Caption), false);
            } catch {
                // On any failure the partly built tag is freed through FreeAndNil and the
                // exception is rethrown, so the caller never receives a half-built tag.
                object _temp_Sender = Result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp_Sender);
                Result = _temp_Sender as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            return Result;
        }

        public TIWCustomRadioButton32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        static TIWCustomRadioButton32() {
            // Forces the unit's static initializer to run before this type is first used.
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButton32.Units.IWCompRadioButton32).TypeHandle);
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

        protected internal bool get_NonEditableAsLabel() {
            return base.NonEditableAsLabel;
        }

        protected internal void set_NonEditableAsLabel(bool AValue) {
            base.NonEditableAsLabel = AValue;
        }
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }

    /// <summary>
    /// The TIWRadioButton32 component allows the user to input Boolean data. It is implemented with the HTML 4.0 INPUT TYPE RADIO tag.
    /// </summary>
    public partial class TIWRadioButton32 : TIWCustomRadioButton32 {
        /// <summary>
        /// The properties are redeclared only to mark them Browsable(true); the storage and setter
        /// logic stay in the base class.
        /// </summary>
        [Browsable(true)] public bool Checked {
            get { return base.Checked; }
            set { base.Checked = value; }
        }

        [Browsable(true)] public string Group {
            get { return base.Group; }
            set { base.Group = value; }
        }

        [Browsable(true)] public string Value {
            get { return base.Value; }
            set { base.Value = value; }
        }

        public TIWRadioButton32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        static TIWRadioButton32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButton32.Units.IWCompRadioButton32).TypeHandle);
        }
    }
}
