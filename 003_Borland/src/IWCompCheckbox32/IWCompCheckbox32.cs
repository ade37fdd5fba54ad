/*
 * Renders a form checkbox as an HTML INPUT of type CHECKBOX and keeps its checked state between
 * requests. A submitted value reaches SetValue, either directly or through the IIWInputControl
 * interface. SetValue first lets an update-notified parent see the value, then sets FChecked when
 * the text is "On" in any letter case. RenderHTML turns FChecked into the CHECKED attribute and
 * then clears it, so a box is checked in the next render only if a value or the Checked property
 * sets it again first. TIWCheckBox32 only republishes Checked for the designer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl;
using IWBaseHTMLControl;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWFont;
using IWBaseInterfaces;
using IWControl32;
using IWNETFileParser;
using IWTypes;
using System.Runtime.CompilerServices;
using IWHTMLTag;

namespace IWCompCheckbox32
{
    [TUnitName("IWCompCheckbox32")]
    public partial class TIWCustomCheckBox32 : TIWCustomControl32, IIWInputControl
    {
        /// <summary>
        /// Checked state read by RenderHTML. SetValue, SetChecked and the Checked property set it,
        /// and every successful render resets it to false.
        /// </summary>
        protected internal bool FChecked;
        /// <summary>
        /// The parent is notified before FChecked changes, so a parent that reads Checked during
        /// NotifyUpdate still sees the old state.
        /// </summary>
        protected internal virtual void SetValue([In] string AValue)
        {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent))
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
            // The match ignores case: "on" or "ON" checks the box, and any other text, including
            // an empty string, unchecks it.
            FChecked = SysUtils.AnsiSameText(AValue, "On");
            this.Invalidate();
        }
        
        /// <summary>
        /// Routes calls made through IIWInputControl to the virtual SetValue, so overrides in
        /// subclasses still apply.
        /// </summary>
        void IIWInputControl.SetValue(string AValue)
        {
            this.SetValue(AValue);
        }
        
        /// <summary>
        /// Changes the state without notifying the parent, unlike SetValue.
        /// </summary>
        protected internal void SetChecked([In] bool AValue)
        {
            FChecked = AValue;
            this.Invalidate();
        }
        
        /// <summary>
        /// Base initialization runs first. The control then sets FNeedsFormTag and takes a default
        /// size of 121 by 21.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FNeedsFormTag = true;
            this.Height = 21;
            this.Width = 121;
        }
        
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag Result = new TIWHTMLTag("INPUT", (TIWMarkupLanguageElement)null, 0);
            try
            {
                Result.AddStringParam("TYPE", "CHECKBOX");
                // CHECKED is written only while FChecked is true.
                if (FChecked)
                    Result.Add("CHECKED");
                    else
                    Result.Add("");
                Result.AddStringParam("NAME", HTMLName);
                // The caption goes through WebFont into a font tag that is placed in the INPUT
                // tag's contents.
                Result.Contents.AddTagAsObject(WebFont.FontToStringTag32(Caption), false);
            }
            catch (Exception)
            {
                // On any failure the half-built tag is freed before the exception is rethrown, so
                // callers never receive a partial tag.
                object Obj = Result;
                SysUtils.FreeAndNil(ref Obj);
                throw;
            }
            // This runs only after the tag was built without error. The box therefore renders
            // unchecked next time unless SetValue or Checked sets it again before then.
            SetChecked(false);
            return Result;
        }
        /// <summary>
        /// Hidden from the property browser here; TIWCheckBox32 republishes it as browsable.
        /// </summary>
        [Browsable(false)]
        public bool Checked
        {
            get
            {
                return FChecked;
            }
            
            [param: In]
            set
            {
                SetChecked(value);
            }
        }

        /// <summary>
        /// The Caption accessors and stored_Caption forward to the inherited Caption members
        /// unchanged.
        /// </summary>
        [return: TCaption]
        public string get_Caption()
        {
            return this.Caption;
        }
        
        public void set_Caption([In] [TCaption] string Value)
        {
            this.Caption = Value;
        }

        public bool stored_Caption()
        {
            return base.stored_Caption();
        }

        /// <summary>
        /// ExtraTagParams, WebFont and TabOrder are redeclared only to mark them browsable; each
        /// forwards to the inherited member.
        /// </summary>
        [Browsable(true)]
        public override TStringList ExtraTagParams
        {
            get
            {
                return base.ExtraTagParams;
            }
            
            [param: In]
            set
            {
                base.ExtraTagParams = value;
            }
        }
        [Browsable(true)]
        public TIWFont WebFont
        {
            get
            {
                return ((TIWBaseHTMLControl)this).WebFont;
            }
            
            set
            {
                ((TIWBaseHTMLControl)this).WebFont = value;
            }
        }
        [Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                return base.TabOrder;
            }
            
            set
            {
                base.TabOrder = value;
            }
        }
        /// <summary>
        /// Forces the unit class's static constructor to run before this type is first used.
        /// </summary>
        static TIWCustomCheckBox32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompCheckbox32.Units.IWCompCheckbox32).TypeHandle);
        }
        
        public TIWCustomCheckBox32(Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// These accessors forward to inherited members; the explicit IIWInputControl
        /// implementations below call them.
        /// </summary>
        public TIWControlEncode get_ControlEncode()
        {
            return this.ControlEncode;
        }
        
        public void set_ControlEncode(TIWControlEncode AValue)
        {
            this.ControlEncode = AValue;
        }
        
        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }
        
        protected internal bool get_Editable()
        {
            return this.Editable;
        }
        
        protected internal virtual void set_Editable(bool aValue)
        {
            this.Editable = aValue;
        }
        
        protected internal bool get_NonEditableAsLabel()
        {
            return this.NonEditableAsLabel;
        }
        
        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            this.NonEditableAsLabel = AValue;
        }
        
        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        
        protected internal override bool IsForThisControl(string AName)
        {
            return base.IsForThisControl(AName);
        }
        /// <summary>
        /// The explicit interface members map IIWInputControl onto the accessor methods above.
        /// </summary>
        TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
    }

    /// <summary>
    /// Concrete checkbox that only republishes Checked as browsable.
    /// </summary>
    [TUnitName("IWCompCheckbox32")]
    public class TIWCheckBox32 : TIWCustomCheckBox32
    {
        [Browsable(true)]
        public bool Checked
        {
            get
            {
                return base.Checked;
            }
            
            [param: In]
            set
            {
                base.Checked = value;
            }
        }
        static TIWCheckBox32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompCheckbox32.Units.IWCompCheckbox32).TypeHandle);
        }
        
        public TIWCheckBox32(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
