/*
 * Implements a single radio button bound to a group name, with the group name as the form input it
 * claims. When a posted value arrives, the button checks itself only if that value matches its own
 * Value, ignoring case. Several buttons sharing one group therefore resolve to the one whose Value
 * was sent. RenderHTML writes the button's markup from HTMLName, Group, Value, the checked and
 * enabled state, and the caption in the web font. TIWRadioButton32 republishes Checked, Group and
 * Value to the designer.
 */
namespace IWCompRadioButton32 {
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Borland.Delphi.TUnitNameAttribute("IWCompRadioButton32")]
    public class TIWCustomRadioButton32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWInputControl {
        /// <summary>
        /// FValue, FGroup and FChecked back the Value, Group and Checked properties. Only the paths
        /// through SetChecked and SetValue call Invalidate.
        /// </summary>
        protected internal string FValue;
        
        protected internal string FGroup;
        
        protected internal bool FChecked;
        
        /// <summary>
        /// The parent gets the raw posted text first, if it asks for update notices. The match is
        /// then case-insensitive: with Value "Yes", posted "yes" sets FChecked true and posted "No"
        /// sets it false. Invalidate runs only when the flag actually flips.
        /// </summary>
        protected internal virtual void SetValue([InAttribute()] string AValue) {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent)) {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
            }
            bool ch = Borland.Vcl.Units.SysUtils.AnsiSameText(AValue, this.Value);
            if ((FChecked != ch)) {
                FChecked = ch;
                this.Invalidate();
            }
        }
        
        void IWBaseInterfaces.IIWInputControl.SetValue(string AValue) {
            this.SetValue(AValue);
        }
        
        /// <summary>
        /// Unlike SetValue, this always invalidates, even when the flag is unchanged, and it sends
        /// no parent notification.
        /// </summary>
        protected internal void SetChecked(bool AValue) {
            FChecked = AValue;
            this.Invalidate();
        }
        
        /// <summary>
        /// Sets defaults for a new control: it needs an enclosing form tag, measures 121 by 21, and
        /// starts with a fixed interned group name. Newly created buttons therefore share one group
        /// until their Group is changed.
        /// </summary>
        protected internal override void InitControl() {
            base.InitControl();
            FNeedsFormTag = true;
            this.Height = 21;
            this.Width = 121;
            this.Group = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2044697436));
        }

        /// <summary>
        /// Clears whatever the list held and reports only the group name, so the posted value for
        /// the group is routed here rather than under a per-button name.
        /// </summary>
        protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames) {
            ANames.Clear();
            ANames.Add(this.Group);
        }
        
        /// <summary>
        /// CompStr returns 0 on equality, so this claims a posted name equal to Group. Every button
        /// in the same group answers true for the same name.
        /// </summary>
        protected internal override bool IsForThisControl(string AName) {
            bool result = 0 == Borland.Delphi.Units.System.CompStr(AName, this.Group);
            return result;
        }
        
        /// <summary>
        /// At design time, Value follows the component name until someone edits it. With Name and
        /// Value both "IWRadioButton1", renaming to "rbYes" sets Value to "rbYes"; once Value
        /// differs from the name, renaming leaves it alone. An empty Value is treated as unset and
        /// also picks up the new name. Outside design mode, the name is set with no side effects.
        /// </summary>
        protected internal override void SetName([InAttribute()] [Borland.Vcl.TComponentName()] string AValue) {
            if (this.IsDesignMode) {
                //  if the value was never set, it is the same as the name
                if (((0 == Borland.Delphi.Units.System.CompStr(this.Value, "")) 
                            || (0 == Borland.Delphi.Units.System.CompStr(this.Value, this.Name)))) {
                    base.SetName(AValue);
                    this.Value = this.Name;
                }
                else {
                    base.SetName(AValue);
                }
            }
            else {
                base.SetName(AValue);
            }
        }
        
        /// <summary>
        /// Builds one tag and fills it in a fixed order. It adds HTMLName twice (the second time
        /// with a suffix), a fixed string parameter, a flag token only when FChecked, then Group
        /// and Value. Next comes another flag token only when disabled, and finally the caption
        /// wrapped in the web font as content.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag result = new IWHTMLTag.TIWHTMLTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1163290268)), null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cbTrue);
            try {
                result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 494474988)), this.HTMLName);
                result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1552649436)), (this.HTMLName + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 841144203))));
                result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 430745295)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 683168998)));
                result.Add(SWSystem.Units.SWSystem.iif(FChecked, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 233173330)), ""));
                result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2085796249)), this.Group);
                result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1335197605)), this.Value);
                result.Add(SWSystem.Units.SWSystem.iif(!this.Enabled, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 303498911)), ""));
                result.Contents.AddTagAsObject(this.WebFont.FontToStringTag32(this.Caption), false);
            }
            catch (System.Exception exception) {
                // On any failure, the unwrapped exception is stored in ExceptObject, then the
                // partly built tag is freed and set to null before rethrowing. The caller never
                // receives half-built markup.
                object wrapped = (exception is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)exception).WrappedException : exception;
                Borland.Delphi.Units.System.ExceptObject = wrapped;
                object tag = result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
                result = tag as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            return result;
        }
        
        [BrowsableAttribute(false)]
        public bool Checked {
            get {
                bool result = FChecked;
                return result;
            }
            set {
                this.SetChecked(value);
            }
        }
        
        /// <summary>
        /// The Group and Value setters only store their field; unlike Checked, neither calls
        /// Invalidate.
        /// </summary>
        [BrowsableAttribute(false)]
        public string Group {
            get {
                string result = FGroup;
                return result;
            }
            set {
                FGroup = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string Value {
            get {
                string result = FValue;
                return result;
            }
            set {
                FValue = value;
            }
        }
        
        /// <summary>
        /// The Caption, Editable, ExtraTagParams, WebFont, ControlEncode and NonEditableAsLabel
        /// members below only forward to base. Here WebFont and ExtraTagParams are made browsable.
        /// </summary>
        [return : Borland.Vcl.TCaption()]
        [SpecialName]
        public new string get_Caption() {
            string result = base.Caption;
            return result;
        }

        [SpecialName]
        public new void set_Caption([InAttribute()] [Borland.Vcl.TCaption()] string Value) {
            base.Caption = Value;
        }
        
        public new bool stored_Caption() {
            bool result = base.stored_Caption();
            return result;
        }
        
        [SpecialName]
        public new bool get_Editable() {
            bool result = base.Editable;
            return result;
        }

        [SpecialName]
        public override void set_Editable(bool aValue) {
            base.Editable = aValue;
        }
        
        [BrowsableAttribute(true)]
        public override Borland.Vcl.TStringList ExtraTagParams {
            get {
                Borland.Vcl.TStringList result = base.ExtraTagParams;
                return result;
            }
            set {
                base.ExtraTagParams = value;
            }
        }
        
        [BrowsableAttribute(true)]
        public new IWFont.TIWFont WebFont {
            get {
                IWFont.TIWFont result = base.WebFont;
                return result;
            }
            set {
                base.WebFont = value;
            }
        }

        /// <summary>
        /// Runs the IWCompRadioButton32 unit's class constructor before this type is used;
        /// TIWRadioButton32 repeats the call for itself.
        /// </summary>
        static TIWCustomRadioButton32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButton32.Units.IWCompRadioButton32).TypeHandle);
        }
        
        public TIWCustomRadioButton32(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        public new IWTypes.TIWControlEncode get_ControlEncode() {
            IWTypes.TIWControlEncode result = base.ControlEncode;
            return result;
        }

        public new void set_ControlEncode(IWTypes.TIWControlEncode AValue) {
            base.ControlEncode = AValue;
        }
        
        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile) {
            base.SetFileValue(AFile);
        }
        
        protected internal new bool get_NonEditableAsLabel() {
            bool result = base.NonEditableAsLabel;
            return result;
        }

        protected internal new void set_NonEditableAsLabel(bool AValue) {
            base.NonEditableAsLabel = AValue;
        }
    }
    
    /// <summary>
    /// Adds nothing but designer visibility: its Checked, Group and Value hide the non-browsable
    /// ones in the base and forward to them.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWCompRadioButton32")]
    public class TIWRadioButton32 : TIWCustomRadioButton32 {
        [BrowsableAttribute(true)]
        public bool Checked {
            get {
                bool result = base.Checked;
                return result;
            }
            set {
                base.Checked = value;
            }
        }
        
        [BrowsableAttribute(true)]
        public string Group {
            get {
                string result = base.Group;
                return result;
            }
            set {
                base.Group = value;
            }
        }
        
        [BrowsableAttribute(true)]
        public string Value {
            get {
                string result = base.Value;
                return result;
            }
            set {
                base.Value = value;
            }
        }

        static TIWRadioButton32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButton32.Units.IWCompRadioButton32).TypeHandle);
        }
        
        public TIWRadioButton32(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
    }
}
