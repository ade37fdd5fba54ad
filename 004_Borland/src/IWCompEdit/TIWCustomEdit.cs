/*
 * Implements a server-rendered single-line text input control that appears either as an HTML input
 * tag or, when not editable, as a read-only label. RenderHTML produces the full-page markup,
 * RenderStyle its inline CSS and RenderAsync an XML control element for partial updates, all
 * reading the same fields. HookEvents attaches client-side scripts for Enter-key submission and
 * focus colouring. A submission arrives through Submit, which stores the value and dispatches to
 * the control's OnSubmit handler or else to the owning form's OnDefaultAction. Incoming values
 * arrive through SetValue, which notifies an interested parent before updating Text.
 */
namespace IWCompEdit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using IWBaseForm;
    using IWBaseHTMLControl;
    using IWBaseHTMLInterfaces;
    using IWBaseInterfaces;
    using IWCompLabel;
    using IWColor;
    using IWControl;
    using IWForm;
    using IWFont;
    using IWHTML40Interfaces;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWNETFileParser;
    using IWRenderContext;
    using IWResourceStrings;
    using IWScriptEvents;
    using IWTypes;
    using IWVCLBaseContainer;
    using IWVCLBaseControl;
    using IWXMLTag;
    using SWSystem;
    using System.ComponentModel;
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using DelphiSystem = Borland.Delphi.Units.System;
    using IWColorUnit = IWColor.Units.IWColor;
    using IWBaseInterfacesUnit = IWBaseInterfaces.Units.IWBaseInterfaces;
    using IWResourceStringsUnit = IWResourceStrings.Units.IWResourceStrings;

    public class TIWCustomEdit : TIWCustomControl, IIWInputControl, IIWSubmitControl, IIWInputControl40
    {
        /// <summary>
        /// Marks a colour as not set: InitControl gives both colours this value, and RenderStyle,
        /// RenderAsync and HookEvents emit a colour style or script only when a colour differs from
        /// it.
        /// </summary>
        private const TColor ColorNone = (TColor)0x1FFFFFFF;

        /// <summary>
        /// Holds the value from the most recent Submit call so that GetSubmitParam can return it to
        /// the submit handler.
        /// </summary>
        protected internal string FSubmitParam;
        protected internal TAlignment FAlignment;
        protected internal TColor FBGColor;
        protected internal TColor FFocusColor;
        /// <summary>
        /// A value of 0 means no limit; RenderHTML then writes Int32.MaxValue as the maxlength
        /// attribute.
        /// </summary>
        protected internal int FMaxLength;
        protected internal TNotifyEvent FOnSubmit;
        /// <summary>
        /// Kept in step with FTagType by SetPasswordPrompt; it also makes the label rendering mask
        /// the text.
        /// </summary>
        protected internal bool FPasswordPrompt;
        protected internal bool FRequired;
        protected internal bool FReadOnly;
        /// <summary>
        /// Holds the HTML input type written by RenderHTML, either "text" or "password".
        /// </summary>
        protected internal string FTagType;

        public TIWCustomEdit(Component AOwner) : base(AOwner)
        {
            return;
        }

        /// <summary>
        /// Chooses a single handler: a handler on the control's own OnSubmit wins, and only without
        /// one is the owning form's OnDefaultAction raised; with neither, nothing happens.
        /// </summary>
        protected internal void DoSubmit()
        {
            if (get_OnSubmit() != null)
            {
                get_OnSubmit().Invoke(this);
            }
            else if (FormHasOnDefaultActionSet())
            {
                ((TIWForm)OwnerForm()).get_OnDefaultAction().Invoke(this);
            }
        }

        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
            return;
        }

        /// <summary>
        /// Returns the value stored by the last Submit call, or null if none has happened yet.
        /// </summary>
        public string GetSubmitParam()
        {
            return FSubmitParam;
        }

        protected internal TSubmitProc getSubmitProc()
        {
            return base.getSubmitProc();
        }

        TSubmitProc IIWSubmitControl.getSubmitProc()
        {
            return getSubmitProc();
        }

        /// <summary>
        /// Runs after the inherited hooks, so these handlers are added to whatever the base has
        /// registered.
        /// </summary>
        protected internal override void HookEvents(TIWPageContext40 AContext, TIWScriptEvents AScriptEvents)
        {
            base.HookEvents(AContext, AScriptEvents);
            // The Enter-key script is needed only when some submit target exists; for a form
            // default action it is skipped when the runtime type name is exactly "TTIWAdvEdit"
            // (case-sensitive CompareStr).
            if ((get_OnSubmit() != null) || (FormHasOnDefaultActionSet() && (SysUtils.CompareStr(GetType().Name, "TTIWAdvEdit") != 0)))
            {
                // For HTMLName "EDIT1" on Internet Explorer with DoSubmitValidation true this
                // produces "{ iwcheckkeypress(event, '#EDIT1', true, IWCEKeyReturn, false)}"; on
                // other browsers the "#" prefix is left out.
                AScriptEvents.HookEvent("onkeypress", ("{ iwcheckkeypress(event, '" + (AContext.WebApplication.Browser == TIWBrowser.brIE ? ("#") : ("")) + ("" + HTMLName + "', ") + (DoSubmitValidation ? ("true") : ("false")) + ", IWCEKeyReturn, false)}"));
            }
            // Focus colouring applies only to editable controls with a FocusColor set; onblur
            // switches back to BGColor, so both handlers are added as a pair.
            if ((IWColorUnit.toTColor(FocusColor) != ColorNone && Editable))
            {
                AScriptEvents.HookEvent("onfocus", "this.style.backgroundColor = '" + IWColorUnit.ColorToRGBString(FocusColor) + "'; return true;");
                AScriptEvents.HookEvent("onblur", "this.style.backgroundColor = '" + IWColorUnit.ColorToRGBString(BGColor) + "'; return true;");
            }
        }

        /// <summary>
        /// Returns false when there is no owner form, when the owner is not a TIWForm, or when its
        /// OnDefaultAction is unassigned.
        /// </summary>
        protected internal bool FormHasOnDefaultActionSet()
        {
            TIWBaseForm AOwnerForm;
            bool AResult = false;
            AOwnerForm = OwnerForm();
            if (AOwnerForm != null && AOwnerForm is TIWForm)
                AResult = (((TIWForm)AOwnerForm).get_OnDefaultAction() != null);
            return AResult;
        }

        protected internal override bool get_ShouldRenderTabOrder()
        {
            // Uses the same test as RenderHTML: a tab order is rendered only when an input tag is
            // produced, never for the label form.
            bool Result = (Editable || !NonEditableAsLabel);
            return Result;
        }

        /// <summary>
        /// Sets the defaults a new edit starts with: no focus or background colour, a form tag
        /// required, a plain text input, 21 by 121 pixels, left alignment and able to take focus.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FFocusColor = IWColorUnit.fromTColor(ColorNone);
            FBGColor = IWColorUnit.fromTColor(ColorNone);
            FNeedsFormTag = true;
            FTagType = "text";
            Height = 0x15;
            Width = 0x79;
            FAlignment = TAlignment.taLeftJustify;
            RenderSize = true;
            FCanReceiveFocus = true;
            return;
        }

        /// <summary>
        /// Editable or not-shown-as-label controls become an input tag; the only other case, not
        /// editable and NonEditableAsLabel set, renders a temporary TIWLabel instead.
        /// </summary>
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag AResult;
            TIWLabel LLabel;
            object LObject;
            AResult = null;
            // Any change to this test has to be mirrored in get_ShouldRenderTabOrder.
            if ((Editable || !NonEditableAsLabel))
            {
                AResult = new TIWHTMLTag("input", null, TIWMarkupLanguageTagType.tpOpen);
                try
                {
                    AResult.AddStringParam("type", FTagType);
                    AResult.AddStringParam("name", HTMLName);
                    // Reached only when the control is not editable yet must still render as an
                    // input, so the field is shown both disabled and read-only.
                    if ((!Editable && !NonEditableAsLabel))
                    {
                        AResult.AddBoolParam("disabled", true);
                        AResult.AddBoolParam("readonly", true);
                    }
                    if (!Enabled)
                        AResult.AddBoolParam("disabled", true);
                    // Example: MaxLength 0 writes maxlength="2147483647", so the browser imposes
                    // no practical limit; MaxLength 10 writes maxlength="10".
                    if (MaxLength == 0)
                        AResult.AddIntegerParam("maxlength", System.Int32.MaxValue);
                    else
                        AResult.AddIntegerParam("maxlength", MaxLength);
                    AResult.AddStringParam("value", TIWBaseHTMLControl.TextToHTML(this, Text, true, false));
                    // Adds the bare readonly attribute when ReadOnly is set or at design time;
                    // otherwise an empty string is added.
                    AResult.Add((ReadOnly || IsDesignMode) ? "readonly" : "");
                    // Requires the context to be a TIWComponent40Context; for HTMLName "EDIT1" the
                    // validation is registered under "EDIT1_Required" with a message built from
                    // FriendlyName.
                    if (Required)
                    {
                        ((TIWComponent40Context)AContext).AddValidation(HTMLName + "_Required", SysUtils.Format(IWResourceStringsUnit.RSValidationRequeredField, new object[] { FriendlyName }));
                    }
                }
                catch
                {
                    // On any failure the partly built tag is freed and the exception is rethrown,
                    // so the caller never receives a half-built tag.
                    LObject = AResult;
                    SysUtils.FreeAndNil(ref LObject);
                    throw;
                }
            }
            else
            {
                // The label exists only for this render call and is freed in the finally block, so
                // the returned tag must not depend on the label object staying alive.
                LLabel = new TIWLabel(this);
                try
                {
                    LLabel.Name = base.Name;
                    LLabel.Alignment = Alignment;
                    // Masks a password with one asterisk per character, e.g. Text "abc" gives
                    // "***"; a null Text gives an empty caption.
                    if (FPasswordPrompt)
                        LLabel.Caption = DelphiSystem.StringOfChar('*', (Text == null) ? 0 : (Text.Length));
                    else
                        LLabel.Caption = Text;
                    LLabel.WebFont.Assign(WebFont);
                    LLabel.Width = Width;
                    LLabel.Height = Height;
                    AResult = LLabel.RenderHTML(AContext);
                }
                finally
                {
                    LObject = LLabel;
                    SysUtils.FreeAndNil(ref LObject);
                }
            }
            return AResult;
        }

        /// <summary>
        /// Builds the XML update for asynchronous requests: an IWEDIT control keyed by HTMLName,
        /// carrying styles, ReadOnly, text, MaxLength and the listed common properties.
        /// </summary>
        protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
        {
            TIWXMLTag AResult;
            TIWAsyncCommonPropToRender APropsToRender;
            object LObject;
            AResult = new TIWXMLTag("control", null, TIWXMLTagType.tpOpen);
            try
            {
                AResult.AddStringParam("hc", HTMLName);
                AResult.AddStringParam("xsi:type", "IWEDIT");
                // The background style is sent only when a colour is set, matching RenderStyle.
                if (IWColorUnit.toTColor(BGColor) != ColorNone)
                    AddAsyncStyle(AResult, "background-color:" + IWColorUnit.ColorToRGBString(BGColor) + ";");
                // Alignment values other than these three add no text-align style.
                switch (Alignment)
                {
                    case TAlignment.taLeftJustify:
                        AddAsyncStyle(AResult, "text-align:left;");
                        break;

                    case TAlignment.taRightJustify:
                        AddAsyncStyle(AResult, "text-align:right;");
                        break;

                    case TAlignment.taCenter:
                        AddAsyncStyle(AResult, "text-align:center;");
                        break;
                }
                RenderAsyncProperty("ReadOnly", AResult, ReadOnly);
                // The text travels under the short property name "t".
                RenderAsyncPropertyAsString("t", AResult, Text, false);
                RenderAsyncPropertyAsString("MaxLength", AResult, SysUtils.IntToStr(MaxLength), true);
                APropsToRender = TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpCSS
                    | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft
                    | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpHeight
                    | TIWAsyncCommonPropToRender.acpWidth | TIWAsyncCommonPropToRender.acpZIndex
                    | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont
                    | TIWAsyncCommonPropToRender.acpAlignment;
                RenderAsyncCommonProperties(AContext, AResult, APropsToRender);
            }
            catch
            {
                LObject = AResult;
                SysUtils.FreeAndNil(ref LObject);
                AResult = LObject as TIWXMLTag;
            }
            return AResult;
        }

        /// <summary>
        /// Like the other setters below, it stores the value and invalidates only on a real change,
        /// so assigning the current value does not schedule a re-render.
        /// </summary>
        protected internal void SetAlignment([In] TAlignment Value)
        {
            if (FAlignment != Value)
            {
                FAlignment = Value;
                Invalidate();
            }
            return;
        }

        protected internal void SetBGColor([In] TColor Value)
        {
            if (FBGColor != Value)
            {
                FBGColor = Value;
                Invalidate();
            }
            return;
        }

        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
            return;
        }

        protected internal void SetFocusColor([In] TColor Value)
        {
            if (FFocusColor != Value)
            {
                FFocusColor = Value;
                Invalidate();
            }
            return;
        }

        protected internal void SetMaxLength([In] int AValue)
        {
            if (FMaxLength != AValue)
            {
                FMaxLength = AValue;
                Invalidate();
            }
            return;
        }

        /// <summary>
        /// Unlike the other setters it does no comparison and no Invalidate; it only sets the input
        /// type for RenderHTML and the masking used by the label rendering.
        /// </summary>
        protected internal void SetPasswordPrompt([In] bool AValue)
        {
            FTagType = AValue ? ("password") : ("text");
            FPasswordPrompt = AValue;
            return;
        }

        protected internal void SetReadOnly([In] bool AValue)
        {
            if (FReadOnly != AValue)
            {
                FReadOnly = AValue;
                Invalidate();
            }
            return;
        }

        protected internal void SetRequired([In] bool AValue)
        {
            if (FRequired != AValue)
            {
                FRequired = AValue;
                Invalidate();
            }
            return;
        }

        /// <summary>
        /// The parent is notified on every call, even when the value equals the current Text; the
        /// notification carries the new value before Text is replaced.
        /// </summary>
        protected internal virtual void SetValue([In] string AValue)
        {
            if (IWBaseInterfacesUnit.RequiresUpdateNotification(Parent))
            {
                IWBaseInterfacesUnit.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
            }
            // CompareStr is case-sensitive, so "abc" replacing "ABC" counts as a change;
            // DoRefreshControl is cleared only when Text actually changes.
            if ((SysUtils.CompareStr(Text, AValue) != 0))
            {
                Text = AValue;
                DoRefreshControl = false;
            }
            return;
        }

        /// <summary>
        /// The value is stored before DoSubmit runs so the handler can read it through
        /// GetSubmitParam.
        /// </summary>
        protected internal override void Submit([In] string AValue)
        {
            FSubmitParam = AValue;
            DoSubmit();
            return;
        }

        /// <summary>
        /// Appends to the inherited style: the font colour when set, then the background colour
        /// when set, then text-align; e.g. only right alignment set adds "text-align:right;".
        /// </summary>
        public override string RenderStyle(TIWBaseHTMLComponentContext AContext)
        {
            string AResult;
            AResult = base.RenderStyle(AContext) + (!(IWColorUnit.toTColor(WebFont.Color) == ColorNone) ? ("color:" + IWColorUnit.ColorToRGBString(WebFont.Color) + ";") : ("")
               );
            if ((IWColorUnit.toTColor(BGColor) != ColorNone))
            {
                AResult = AResult + ("background-color:" + IWColorUnit.ColorToRGBString(BGColor) + ";");
            }
            switch (Alignment)
            {
                case TAlignment.taLeftJustify:
                    AResult += "text-align:left;";
                    break;

                case TAlignment.taRightJustify:
                    AResult += "text-align:right;";
                    break;

                case TAlignment.taCenter:
                    AResult += "text-align:center;";
                    break;
            }
            return AResult;
        }

        // Properties

        [Browsable(false)]
        public bool PasswordPrompt
        {
            get
            {
                return FPasswordPrompt;
            }
            [param: In]
            set
            {
                SetPasswordPrompt(value);
            }
        }

        [Browsable(true)]
        public TAlignment Alignment
        {
            get
            {
                return FAlignment;
            }
            [param: In]
            set
            {
                SetAlignment(value);
            }
        }

        [Browsable(true)]
        public TColor BGColor
        {
            get
            {
                return FBGColor;
            }
            [param: In]
            set
            {
                SetBGColor(value);
            }
        }

        [Browsable(true)]
        public TColor FocusColor
        {
            get
            {
                return FFocusColor;
            }
            [param: In]
            set
            {
                SetFocusColor(value);
            }
        }

        /// <summary>
        /// Re-published inherited setting; HookEvents passes its value as the true/false argument
        /// of iwcheckkeypress.
        /// </summary>
        [Browsable(true)]
        public bool DoSubmitValidation
        {
            get
            {
                return base.DoSubmitValidation;
            }
            set
            {
                base.DoSubmitValidation = value;
            }
        }

        /// <summary>
        /// Editable and NonEditableAsLabel together choose between input and label rendering in
        /// RenderHTML and get_ShouldRenderTabOrder.
        /// </summary>
        public bool Editable { get { return base.Editable; } set { base.Editable = value; } }

        public bool NonEditableAsLabel { get { return base.NonEditableAsLabel; } set { base.NonEditableAsLabel = value; } }

        [Browsable(true)]
        public TIWFont WebFont
        {
            get
            {
                return base.WebFont;
            }
            set
            {
                base.WebFont = value;
            }
        }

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
        public string FriendlyName
        {
            get
            {
                return base.FriendlyName;
            }
            set
            {
                base.FriendlyName = value;
            }
        }

        [Browsable(true)]
        public int MaxLength
        {
            get
            {
                return FMaxLength;
            }
            [param: In]
            set
            {
                SetMaxLength(value);
            }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                return FReadOnly;
            }
            [param: In]
            set
            {
                SetReadOnly(value);
            }
        }

        [Browsable(true)]
        public bool Required
        {
            get
            {
                return FRequired;
            }
            [param: In]
            set
            {
                SetRequired(value);
            }
        }

        [Browsable(true)]
        public TIWScriptEvents ScriptEvents
        {
            get
            {
                return base.ScriptEvents;
            }
            set
            {
                base.ScriptEvents = value;
            }
        }

        public bool SubmitOnAsyncEvent
        {
            get
            {
                return base.SubmitOnAsyncEvent;
            }
            set
            {
                base.SubmitOnAsyncEvent = value;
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
        /// The submit handler is a single stored delegate rather than a multicast list.
        /// </summary>
        public TNotifyEvent get_OnSubmit()
        {
            return FOnSubmit;
        }

        public void set_OnSubmit(TNotifyEvent Value)
        {
            FOnSubmit = Value;
        }

        /// <summary>
        /// Adding a handler replaces any earlier one; removing clears the handler only when the
        /// given delegate is the one currently stored, otherwise nothing changes.
        /// </summary>
        public event TNotifyEvent OnSubmit
        {
            add
            {
                set_OnSubmit(value);
            }
            remove
            {
                if (get_OnSubmit() == value)
                {
                    set_OnSubmit(null);
                }
            }
        }

        /// <summary>
        /// This and the following async accessor and event groups pass straight through to the
        /// inherited members, so handlers are stored and raised by the base control.
        /// </summary>
        public TIWAsyncEvent get_OnAsyncClick()
        {
            return base.get_OnAsyncClick();
        }

        public void set_OnAsyncClick(TIWAsyncEvent Value)
        {
            base.set_OnAsyncClick(Value);
        }

        public event TIWAsyncEvent OnAsyncClick
        {
            add
            {
                base.OnAsyncClick += value;
            }
            remove
            {
                base.OnAsyncClick -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncDoubleClick()
        {
            return base.get_OnAsyncDoubleClick();
        }

        public void set_OnAsyncDoubleClick(TIWAsyncEvent Value)
        {
            base.set_OnAsyncDoubleClick(Value);
        }

        public event TIWAsyncEvent OnAsyncDoubleClick
        {
            add
            {
                base.OnAsyncDoubleClick += value;
            }
            remove
            {
                base.OnAsyncDoubleClick -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncChange()
        {
            return base.get_OnAsyncChange();
        }

        public void set_OnAsyncChange(TIWAsyncEvent Value)
        {
            base.set_OnAsyncChange(Value);
        }

        public event TIWAsyncEvent OnAsyncChange
        {
            add
            {
                base.OnAsyncChange += value;
            }
            remove
            {
                base.OnAsyncChange -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncEnter()
        {
            return base.get_OnAsyncEnter();
        }

        public void set_OnAsyncEnter(TIWAsyncEvent Value)
        {
            base.set_OnAsyncEnter(Value);
        }

        public event TIWAsyncEvent OnAsyncEnter
        {
            add
            {
                base.OnAsyncEnter += value;
            }
            remove
            {
                base.OnAsyncEnter -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncExit()
        {
            return base.get_OnAsyncExit();
        }

        public void set_OnAsyncExit(TIWAsyncEvent Value)
        {
            base.set_OnAsyncExit(Value);
        }

        public event TIWAsyncEvent OnAsyncExit
        {
            add
            {
                base.OnAsyncExit += value;
            }
            remove
            {
                base.OnAsyncExit -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncKeyDown()
        {
            return base.get_OnAsyncKeyDown();
        }

        public void set_OnAsyncKeyDown(TIWAsyncEvent Value)
        {
            base.set_OnAsyncKeyDown(Value);
        }

        public event TIWAsyncEvent OnAsyncKeyDown
        {
            add
            {
                base.OnAsyncKeyDown += value;
            }
            remove
            {
                base.OnAsyncKeyDown -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncKeyUp()
        {
            return base.get_OnAsyncKeyUp();
        }

        public void set_OnAsyncKeyUp(TIWAsyncEvent Value)
        {
            base.set_OnAsyncKeyUp(Value);
        }

        public event TIWAsyncEvent OnAsyncKeyUp
        {
            add
            {
                base.OnAsyncKeyUp += value;
            }
            remove
            {
                base.OnAsyncKeyUp -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncKeyPress()
        {
            return base.get_OnAsyncKeyPress();
        }

        public void set_OnAsyncKeyPress(TIWAsyncEvent Value)
        {
            base.set_OnAsyncKeyPress(Value);
        }

        public event TIWAsyncEvent OnAsyncKeyPress
        {
            add
            {
                base.OnAsyncKeyPress += value;
            }
            remove
            {
                base.OnAsyncKeyPress -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncMouseDown()
        {
            return base.get_OnAsyncMouseDown();
        }

        public void set_OnAsyncMouseDown(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseDown(Value);
        }

        public event TIWAsyncEvent OnAsyncMouseDown
        {
            add
            {
                base.OnAsyncMouseDown += value;
            }
            remove
            {
                base.OnAsyncMouseDown -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncMouseMove()
        {
            return base.get_OnAsyncMouseMove();
        }

        public void set_OnAsyncMouseMove(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseMove(Value);
        }

        public event TIWAsyncEvent OnAsyncMouseMove
        {
            add
            {
                base.OnAsyncMouseMove += value;
            }
            remove
            {
                base.OnAsyncMouseMove -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncMouseOver()
        {
            return base.get_OnAsyncMouseOver();
        }

        public void set_OnAsyncMouseOver(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOver(Value);
        }

        public event TIWAsyncEvent OnAsyncMouseOver
        {
            add
            {
                base.OnAsyncMouseOver += value;
            }
            remove
            {
                base.OnAsyncMouseOver -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncMouseOut()
        {
            return base.get_OnAsyncMouseOut();
        }

        public void set_OnAsyncMouseOut(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOut(Value);
        }

        public event TIWAsyncEvent OnAsyncMouseOut
        {
            add
            {
                base.OnAsyncMouseOut += value;
            }
            remove
            {
                base.OnAsyncMouseOut -= value;
            }
        }

        public TIWAsyncEvent get_OnAsyncMouseUp()
        {
            return base.get_OnAsyncMouseUp();
        }

        public void set_OnAsyncMouseUp(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseUp(Value);
        }

        public event TIWAsyncEvent OnAsyncMouseUp
        {
            add
            {
                base.OnAsyncMouseUp += value;
            }
            remove
            {
                base.OnAsyncMouseUp -= value;
            }
        }

        // from IIWInputControl40

        public TIWControlEncode get_ControlEncode()
        {
            return base.ControlEncode;
        }

        public void set_ControlEncode(TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }

        /// <summary>
        /// Explicit implementation for IIWInputControl40 that routes through the public accessors
        /// to the inherited ControlEncode.
        /// </summary>
        TIWControlEncode IIWInputControl40.ControlEncode
        {
            get
            {
                return get_ControlEncode();
            }
            set
            {
                set_ControlEncode(value);
            }
        }

        // explicit interface methods

        // IIWInputControl
        void IIWInputControl.SetValue(string AValue)
        {
            // Routes the interface call to the virtual SetValue, so a derived class's override
            // also handles values set through IIWInputControl.
            SetValue(AValue);
        }

        protected internal override bool IsForThisControl(string AName)
        {
            return base.IsForThisControl(AName);
        }
    }
}
