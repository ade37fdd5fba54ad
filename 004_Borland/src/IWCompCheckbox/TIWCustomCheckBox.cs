/*
 * Implements a server-side checkbox control that keeps a checked flag, takes browser-posted values
 * and renders itself for asynchronous updates. Posted values arrive through SetValue, which sets
 * the flag, and through Submit, which records the parameter and then runs the click handling. Both
 * SetValue and SetChecked raise OnChange only when the flag actually flips. RenderAsync packs the
 * name, state, caption and common layout properties into a "control" XML tag. Most of the
 * remaining members pass inherited properties and events straight through to the base control.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWXMLTag;
using IWRenderContext;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using IWScriptEvents;
using IWControl;
using IWHTML40Interfaces;
using IWTypes;
using IWBaseInterfaces;
using IWNETFileParser;


namespace IWCompCheckbox
{
    [TUnitName("IWCompCheckbox")]
    public class TIWCustomCheckBox : TIWCustomControl, IIWInputControl, IIWSubmitControl, IIWInputControl40
    {
        /// <summary>
        /// Holds the last value passed to Submit, so click handlers running inside DoClick can read
        /// it through GetSubmitParam.
        /// </summary>
        protected internal string FSubmitParam;
        /// <summary>
        /// Backing store for Checked; it is written only by SetValue and SetChecked, and both call
        /// Invalidate and raise OnChange after writing it.
        /// </summary>
        protected internal bool FChecked;
        /// <summary>
        /// Only the default style value lets HookEvents attach the onclick script.
        /// </summary>
        protected internal TIWCustomCheckBoxStyle FStyle;
        /// <summary>
        /// Holds one handler at most: adding to OnChange replaces it rather than chaining it.
        /// </summary>
        protected internal TNotifyEvent FOnChange;


        /// <summary>
        /// Attaches the client onclick script only when Style is the default value and the control
        /// is editable. The script is the submit handler when an OnClick handler exists, and the
        /// empty string otherwise.
        /// </summary>
        protected internal override void HookEvents(TIWPageContext40 AContext, TIWScriptEvents AScriptEvents)
        {
            base.HookEvents(AContext, AScriptEvents);
            if (Style == default(TIWCustomCheckBoxStyle) && Editable)
            {
                AScriptEvents.HookEvent(String.Intern("onclick"), SWSystem.Units.SWSystem.iif(HasOnClick(), this.SubmitHandler("", "", false), ""));
            }
        }


        /// <summary>
        /// The parameter must be stored before DoClick runs so that handlers fired from the click
        /// can read it.
        /// </summary>
        protected internal override void Submit([In] string AValue)
        {
            FSubmitParam = AValue;
            DoClick();
        }


        /// <summary>
        /// The parent is notified of the raw value before any comparison, so it hears about every
        /// posted value, changed or not. Only a case-insensitive "true" checks the box: "TRUE"
        /// checks it, while "on", "1" or an empty string uncheck it. OnChange fires only on an
        /// actual transition.
        /// </summary>
        protected internal virtual void SetValue([In] string AValue)
        {
            bool
                newChecked = false;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
            {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
            }
            newChecked = SysUtils.AnsiSameText(AValue, String.Intern("true"));
            if (Checked != newChecked)
            {
                FChecked = newChecked;
                Invalidate();
                if (get_OnChange() != null)
                {
                    get_OnChange()(this);
                }
            }
        }


        /// <summary>
        /// Explicit interface entry point, so the form processing reaches the virtual SetValue and
        /// any override of it.
        /// </summary>
        void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
        {
            this.SetValue(AValue);
        }


        /// <summary>
        /// Reports the input name as the HTML name with "_0" appended.
        /// </summary>
        protected internal override void GetInputControlNames(TStringList ANames)
        {
            ANames.Add(HTMLName + String.Intern("_0"));
        }


        /// <summary>
        /// Matches only the exact, case-sensitive ordinal string HTMLName + "_1".
        /// </summary>
        protected internal override bool IsForThisControl(string AName)
        {
            bool
                result = false;
            result = string.CompareOrdinal(HTMLName + String.Intern("_1"), AName) == 0;
            return result;
        }


        /// <summary>
        /// Always false, so no tab order is rendered for this control.
        /// </summary>
        protected internal override bool get_ShouldRenderTabOrder()
        {
            bool
                result = false;
            result = false;
            return result;
        }


        /// <summary>
        /// Same transition rule as SetValue but without parent notification: setting the current
        /// value again neither invalidates nor raises OnChange.
        /// </summary>
        protected internal virtual void SetChecked(bool AValue)
        {
            if (FChecked != AValue)
            {
                FChecked = AValue;
                Invalidate();
                if (get_OnChange() != null)
                {
                    get_OnChange()(this);
                }
            }
        }


        protected internal virtual bool GetChecked()
        {
            bool
                result = false;
            result = FChecked;
            return result;
        }


        /// <summary>
        /// Sets the defaults after the base setup: the control needs an enclosing form, can take
        /// focus, and starts at 121 by 21.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FNeedsFormTag = true;
            Height = 21;
            Width = 121;
            FCanReceiveFocus = true;
        }


        /// <summary>
        /// Builds the asynchronous update as a "control" tag with the name, the type "IWCHECKBOX",
        /// Checked, Caption and a fixed set of common properties. If any step throws, the tag is
        /// freed through FreeAndNil and the exception is not rethrown, so the caller gets back the
        /// variable as FreeAndNil left it.
        /// </summary>
        protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
        {
            TIWXMLTag
                tag = default(TIWXMLTag);
            tag = new TIWXMLTag("control", null, default(xq));
            try
            {
                tag.AddStringParam(String.Intern("controlname"), HTMLName);
                tag.AddStringParam(String.Intern("controltype"), "IWCHECKBOX");
                RenderAsyncProperty("Checked", tag, Checked);
                RenderAsyncPropertyAsString("Caption", tag, Caption, false);
                RenderAsyncCommonProperties(AContext, tag, TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
            }
            catch (Exception)
            {
                object tagObject = tag;
                SysUtils.FreeAndNil(ref tagObject);
                tag = tagObject as TIWXMLTag;
            }
            return tag;
        }


        public string GetSubmitParam()
        {
            string
                result = null;
            result = FSubmitParam;
            return result;
        }


        /// <summary>
        /// Hidden from the designer; it reads and writes through the virtual GetChecked and
        /// SetChecked, so overrides of those apply here too.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Checked
        {
            get
            {
                bool
                    result = false;
                result = GetChecked();
                return result;
            }
            set
            {
                SetChecked(value);
            }
        }


        [SpecialName]
        [return: Borland.Vcl.TCaption]
        public string get_Caption()
        {
            string
                result = null;
            result = base.Caption;
            return result;
        }


        [SpecialName]
        public void set_Caption([In] [Borland.Vcl.TCaption] string Value)
        {
            base.Caption = Value;
        }


        /// <summary>
        /// Defers to the base stored rule for Caption.
        /// </summary>
        public new bool stored_Caption()
        {
            bool
                result = false;
            result = base.stored_Caption();
            return result;
        }


        [SpecialName]
        public bool get_Editable()
        {
            bool
                result = false;
            result = base.Editable;
            return result;
        }


        [SpecialName]
        public new void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }


        /// <summary>
        /// Republishes the inherited ExtraTagParams, WebFont, ScriptEvents, DoSubmitValidation and
        /// TabOrder as designer-visible without adding any behaviour.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override TStringList ExtraTagParams
        {
            get
            {
                TStringList
                    result = default(TStringList);
                result = base.ExtraTagParams;
                return result;
            }
            [param: In]
            set
            {
                base.ExtraTagParams = value;
            }
        }


        [System.ComponentModel.Browsable(true)]
        public IWFont.TIWFont WebFont
        {
            get
            {
                IWFont.TIWFont
                    result = default(IWFont.TIWFont);
                result = base.WebFont;
                return result;
            }
            set
            {
                base.WebFont = value;
            }
        }


        [SpecialName]
        public new bool get_SubmitOnAsyncEvent()
        {
            bool
                result = false;
            result = base.SubmitOnAsyncEvent;
            return result;
        }


        [SpecialName]
        public new void set_SubmitOnAsyncEvent(bool aValue)
        {
            base.SubmitOnAsyncEvent = aValue;
        }


        [System.ComponentModel.Browsable(true)]
        public IWScriptEvents.TIWScriptEvents ScriptEvents
        {
            get
            {
                IWScriptEvents.TIWScriptEvents
                    result = default(IWScriptEvents.TIWScriptEvents);
                result = base.ScriptEvents;
                return result;
            }
            set
            {
                base.ScriptEvents = value;
            }
        }


        [System.ComponentModel.Browsable(true)]
        public bool DoSubmitValidation
        {
            get
            {
                bool
                    result = false;
                result = base.DoSubmitValidation;
                return result;
            }
            set
            {
                base.DoSubmitValidation = value;
            }
        }


        /// <summary>
        /// Plain field access: changing Style does not invalidate the control, so the hooked script
        /// follows the value Style has when HookEvents runs.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TIWCustomCheckBoxStyle Style
        {
            get
            {
                TIWCustomCheckBoxStyle
                    result = default(TIWCustomCheckBoxStyle);
                result = FStyle;
                return result;
            }
            set
            {
                FStyle = value;
            }
        }


        [System.ComponentModel.Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                TTabOrder
                    result = default(TTabOrder);
                result = base.TabOrder;
                return result;
            }
            set
            {
                base.TabOrder = value;
            }
        }


        /// <summary>
        /// The Synchronized accessors lock on the instance, so concurrent reads and writes of a
        /// handler on the same control are serialized.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnClick()
        {
            TNotifyEvent
                result = default(TNotifyEvent);
            result = base.OnClick;
            return result;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClick(TNotifyEvent Value)
        {
            base.OnClick = Value;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool
                result = false;
            result = base.stored_OnClick();
            return result;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            TNotifyEvent
                result = default(TNotifyEvent);
            result = FOnChange;
            return result;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            FOnChange = Value;
        }


        /// <summary>
        /// Single-handler event: add overwrites the current handler, and remove clears it only when
        /// the given delegate is the same reference as the stored one.
        /// </summary>
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (ReferenceEquals(get_OnChange(), value))
                {
                    set_OnChange(null);
                }
            }
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncClick()
        {
            TIWAsyncEvent
                result = default(TIWAsyncEvent);
            result = base.get_OnAsyncClick();
            return result;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncClick(TIWAsyncEvent Value)
        {
            base.set_OnAsyncClick(Value);
        }


        /// <summary>
        /// Unlike OnChange, these async events forward += and -= to the base, which keeps the
        /// base's own add and remove semantics.
        /// </summary>
        public new event TIWAsyncEvent OnAsyncClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncClick -= value;
            }
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncChange()
        {
            TIWAsyncEvent
                result = default(TIWAsyncEvent);
            result = base.get_OnAsyncChange();
            return result;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncChange(TIWAsyncEvent Value)
        {
            base.set_OnAsyncChange(Value);
        }


        public new event TIWAsyncEvent OnAsyncChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnAsyncChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAsyncChange -= value;
            }
        }


        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TIWCustomCheckBox()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckbox.Units.IWCompCheckbox).TypeHandle);
        }


        public TIWCustomCheckBox(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }


        /// <summary>
        /// Passes the base submit procedure through so the explicit IIWSubmitControl implementation
        /// below can expose it.
        /// </summary>
        protected internal TSubmitProc getSubmitProc()
        {
            TSubmitProc
                result = null;
            result = base.getSubmitProc();
            return result;
        }


        TSubmitProc IIWSubmitControl.getSubmitProc()
        {
            return this.getSubmitProc();
        }


        public TIWControlEncode get_ControlEncode()
        {
            TIWControlEncode
                result = default(TIWControlEncode);
            result = base.ControlEncode;
            return result;
        }


        public void set_ControlEncode(TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }


        /// <summary>
        /// Adds nothing to the base handling of uploaded files.
        /// </summary>
        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }


        protected internal bool get_NonEditableAsLabel()
        {
            bool
                result = false;
            result = base.NonEditableAsLabel;
            return result;
        }


        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }
    }
}
