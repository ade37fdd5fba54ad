/*
 * Renders a checkbox as an HTML input tag and keeps its checked state in FChecked. That state is
 * set either by a submitted form value or by the Checked property. SetValue receives the posted
 * value, tells a parent that asks for update notifications, and treats the box as checked only
 * when the value equals "on" ignoring case. RenderHTML writes the checked attribute from FChecked
 * and then clears it, so each render shows only the state set since the previous one.
 * TIWCheckBox32 only republishes Checked to the designer.
 */
namespace IWCompCheckbox32
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    using Borland.Vcl;

    using IWAccessibility;
    using IWBaseControl;
    using IWBaseHTMLControl;
    using IWBaseInterfaces;
    using IWBaseRenderContext;
    using IWColor;
    using IWControl32;
    using IWFont;
    using IWGlobal;
    using IWGlobalDefaults;
    using IWHTML40Tags;
    using IWHTMLContainer;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWScriptEvents;
    using IWTagInfo;
    using IWTypes;

    using Microsoft.Win32;

    using SWSystem;

    using IWNETFileParser;

    using Borland.Vcl.Units;

    [TUnitName("IWCompCheckbox32")]
    public class TIWCustomCheckBox32 : TIWCustomControl32, IIWInputControl
    {
        /// <summary>
        /// Checked state that RenderHTML reads and then resets to false after building the tag.
        /// </summary>
        protected internal bool FChecked;
        /// <summary>
        /// The parent is notified with the raw posted value before the field changes. For example,
        /// "ON" or "on" gives checked, while "true", "1" or an empty string give unchecked.
        /// Invalidate then marks the control for redraw.
        /// </summary>
        protected internal virtual void SetValue([In] string AValue)
        {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
            {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
            }
            FChecked = SysUtils.AnsiSameText(AValue, string.Intern("on"));

            Invalidate();
        }
        /// <summary>
        /// The explicit interface member routes form-processing calls to the virtual SetValue, so
        /// overrides in subclasses take effect.
        /// </summary>
        void IIWInputControl.SetValue(string AValue) { SetValue(AValue); }
        protected internal void SetChecked([In] bool AValue)
        {
            FChecked = AValue;

            Invalidate();
        }
        /// <summary>
        /// FNeedsFormTag asks for the control to be rendered inside a form, which its posted value
        /// depends on. The default size is 121 by 21.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FNeedsFormTag = true;
            Height = 21;
            Width = 121;
        }
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag Result = default;
            Result = new TIWHTMLTag(string.Intern("input"), null, 0);
            try
            {
                Result.AddStringParam(string.Intern("type"), string.Intern("checkbox"));
                // When the box is unchecked, an empty string is added in place of the checked
                // attribute.
                Result.Add(SWSystem.Units.SWSystem.iif(FChecked, string.Intern("checked"), ""));
                Result.AddStringParam(string.Intern("name"), HTMLName);
                // The caption goes into the input tag's contents, wrapped by the font's tag.
                Result.Contents.AddTagAsObject(WebFont.FontToStringTag32(Caption), false);
            }
            catch
            {
                // On any failure the partly built tag is freed before the exception propagates, so
                // the caller never receives a half-built tag.
                object Temp = Result;
                SysUtils.FreeAndNil(ref Temp);

                throw;
            }
            // Browsers post no value for an unchecked box, so clearing the state here means a
            // later submit leaves it false unless "on" arrives through SetValue.
            SetChecked(false);
            return Result;
        }
        [Browsable(false)]
        public bool Checked { get { var result = FChecked; return result; } [param: In] set { SetChecked(value); } }
        [return: TCaption]
        public new string get_Caption()
        {
            string __result = default(string);
            __result = base.Caption;
            return __result;
        }
        public new void set_Caption([In] [TCaption] string Value)
        {
            base.Caption = Value;
        }
        public new bool stored_Caption()
        {
            bool __result = default(bool);
            __result = base.stored_Caption();
            return __result;
        }
        [Browsable(true)]
        public override TStringList ExtraTagParams { get { var result = base.ExtraTagParams; return result; } [param: In] set { base.ExtraTagParams = value; } }
        [Browsable(true)]
        public new IWFont.TIWFont WebFont { get { var result = ((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont; return result; } set { ((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont = value; } }
        [Browsable(true)]
        public new TTabOrder TabOrder { get { var result = base.TabOrder; return result; } set { base.TabOrder = value; } }
        /// <summary>
        /// Forces the unit's class constructor to run before this class is first used.
        /// </summary>
        static TIWCustomCheckBox32() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompCheckbox32).TypeHandle); }
        public TIWCustomCheckBox32(System.ComponentModel.Component AOwner) : base(AOwner) { }
        public TIWControlEncode get_ControlEncode()
        {
            TIWControlEncode __result = default(TIWControlEncode);
            __result = base.ControlEncode;
            return __result;
        }
        public void set_ControlEncode(TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }

        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }
        protected internal bool get_Editable()
        {
            bool __result = default(bool);
            __result = base.Editable;
            return __result;
        }

        protected internal override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }
        protected internal bool get_NonEditableAsLabel()
        {
            bool __result = default(bool);
            __result = base.NonEditableAsLabel;
            return __result;
        }
        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }
        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        protected internal override bool IsForThisControl(string AName)
        {
            bool __result = default(bool);
            __result = base.IsForThisControl(AName);
            return __result;
        }
    }

    [TUnitName("IWCompCheckbox32")]
    public class TIWCheckBox32 : TIWCustomCheckBox32
    {
        [Browsable(true)]
        public new bool Checked { get { var result = base.Checked; return result; } [param: In] set { base.Checked = value; } }
        static TIWCheckBox32() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompCheckbox32).TypeHandle); }
        public TIWCheckBox32(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

}
