/*
 * Implements a text input for a web form that renders either as an HTML INPUT tag or, when it is
 * not editable and NonEditableAsLabel is set, as a temporary label carrying its text. Property
 * setters store a value in a field and call Invalidate only when the value actually changes;
 * RenderHTML, RenderStyle, RenderAsync and HookEvents read those fields later to build markup,
 * inline style, an async "control" XML update and client script. Browser input comes back through
 * SetValue, and submission through Submit, which records the parameter and then dispatches to
 * OnSubmit or to the owner form's OnDefaultAction. Most of the remaining members forward
 * properties, async events and interface members to the base control.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using SWSystem;
using SWSystem.Units;
using IWBaseForm;
using IWBaseHTMLControl;
using IWBaseHTMLControl.Units;
using IWBaseInterfaces;
using IWBaseInterfaces.Units;
using IWColor;
using IWColor.Units;
using IWCompLabel;
using IWCompLabel.Units;
using IWControl;
using IWFont;
using IWForm;
using IWHTML40Interfaces;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWMarkupLanguageTag.Units;
using IWNETFileParser;
using IWRenderContext;
using IWResourceStrings;
using IWResourceStrings.Units;
using IWScriptEvents;
using IWTypes;
using IWVCLBaseControl;
using IWXMLTag;

namespace IWCompEdit
{
    [TUnitNameAttribute("IWCompEdit")]
    public partial class TIWCustomEdit:
        TIWCustomControl,
        IIWInputControl,
        IIWSubmitControl,
        IIWInputControl40
    {
        /// <summary>
        /// Parameter passed to the most recent Submit call; it is stored before the submit handlers
        /// run so they can read it through GetSubmitParam.
        /// </summary>
        protected internal string FSubmitParam;
        protected internal TAlignment FAlignment;
        protected internal TColor FBGColor;
        protected internal TColor FFocusColor;
        protected internal int FMaxLength;
        protected internal TNotifyEvent FOnSubmit;
        protected internal bool FPasswordPrompt;
        protected internal bool FRequired;
        protected internal bool FReadOnly;
        /// <summary>
        /// Value of the INPUT tag's TYPE attribute, kept in step with FPasswordPrompt by
        /// SetPasswordPrompt: "PASSWORD" when the prompt is on, otherwise "TEXT".
        /// </summary>
        protected internal string FTagType;
        static TIWCustomEdit()
        {
            // Forces the unit's class constructor to run before this type is used, so that
            // unit-level initialisation has happened before any instance exists.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompEdit).TypeHandle );
        }
        /// <exclude />
        public TIWCustomEdit(System.ComponentModel.Component AOwner):base(AOwner)
        {
        }protected internal void DoSubmit()
        {
            // OnSubmit takes precedence; the form's OnDefaultAction runs only when no OnSubmit
            // handler is set, and if neither is set a submit does nothing.
            if (get_OnSubmit() != null)
            {
                get_OnSubmit()(this);
            }
            else
                if (FormHasOnDefaultActionSet())
            {
                (OwnerForm() as TIWForm).get_OnDefaultAction()(this);
            }
        }
        /// <summary>
        /// Adds client-side script handlers on top of the base ones: Enter-key handling when a
        /// submit target exists, and focus/blur background colouring.
        /// </summary>
        protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
        {
            base.HookEvents(AContext, AScriptEvents);
            // The key handler is needed when OnSubmit is set, or when the form has a default
            // action. In the default-action case the handler is skipped if the runtime type name
            // equals "TTIWAdvEdit", so that type does not get this handler from the form's default
            // action alone.
            if ((get_OnSubmit() != null) || (FormHasOnDefaultActionSet() && (GetType().Name != "TTIWAdvEdit")))
            {
                // The browser check picks event.keyCode for IE and event.which for the others. The
                // script passes the key code, this control's HTML name and DoSubmitValidation as a
                // literal true or false to CheckReturnKey, and returns that call's result from the
                // key-press handler.
                AScriptEvents.HookEvent("OnKeyPress", ("var res = CheckReturnKey(" + SWSystem.Units.SWSystem.iif(AContext.WebApplication.Browser == IWTypes.TIWBrowser.brIE, "event.keyCode", "event.which") + ", \'" + HTMLName + "\', " + SWSystem.Units.SWSystem.iif(DoSubmitValidation, "true", "false") + ")\r\nreturn res;"));
            }
            // Focus and blur colouring is added only when FocusColor differs from the sentinel
            // clNone and the control is editable. Blur restores BGColor, so both colours are
            // written into the script at render time.
            if ((IWColor.Units.IWColor.toTColor(FocusColor) != TColor.clNone) && (Editable != false))
            {
                AScriptEvents.HookEvent("OnFocus", ("this.style.backgroundColor=\'" + IWColor.Units.IWColor.ColorToRGBString(FocusColor) + "\'; return true;"));
                AScriptEvents.HookEvent("OnBlur", ("this.style.backgroundColor=\'" + IWColor.Units.IWColor.ColorToRGBString(BGColor) + "\'; return true;"));
            }
        }
        /// <summary>
        /// Takes a value arriving from the browser. The parent is notified first, even when the
        /// value has not changed, and then Text is updated.
        /// </summary>
        protected internal virtual void SetValue([System.Runtime.InteropServices.InAttribute] string AValue)
        {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent) != false)
            {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
            }
            // Null and empty are treated as equal, so a null value against empty Text (or the
            // reverse) is not a change; for example, Text "abc" and AValue "abc" leave the control
            // untouched.
            if ((Text ?? "") != (AValue ?? ""))
            {
                Text = AValue;
                // Cleared after Text is assigned, so the flag ends up false for a value that came
                // from the browser, whatever the Text assignment did to it.
                DoRefreshControl = false;
            }
        }
        /// <summary>
        /// Explicit interface entry point; it forwards to the virtual SetValue so that overrides in
        /// subclasses are reached through the interface as well.
        /// </summary>
        void IIWInputControl.SetValue(string AValue) { SetValue(AValue); }
        protected internal override void Submit([System.Runtime.InteropServices.InAttribute] string AValue)
        {
            // The parameter must be stored before DoSubmit, because the OnSubmit or
            // OnDefaultAction handler may call GetSubmitParam.
            FSubmitParam = AValue;
            DoSubmit();
        }
        protected internal void SetPasswordPrompt([System.Runtime.InteropServices.InAttribute] bool AValue)
        {
            // Unlike the other setters, this one always rewrites both fields and never calls
            // Invalidate. The new TYPE takes effect at the next RenderHTML, and the label form
            // shows asterisks instead of the text.
            FTagType = SWSystem.Units.SWSystem.iif(AValue, "PASSWORD", "TEXT");
            FPasswordPrompt = AValue;
        }
        /// <summary>
        /// The comparison avoids an Invalidate when the same colour is assigned again; the same
        /// pattern is used by the Alignment, FocusColor, MaxLength, ReadOnly and Required setters
        /// below.
        /// </summary>
        protected internal void SetBGColor([System.Runtime.InteropServices.InAttribute] TColor Value)
        {
            if (FBGColor != Value)
            {
                FBGColor = Value;
                Invalidate();
            }
        }
        protected internal void SetAlignment([System.Runtime.InteropServices.InAttribute] TAlignment Value)
        {
            if (FAlignment != Value)
            {
                FAlignment = Value;
                Invalidate();
            }
        }
        protected internal void SetFocusColor([System.Runtime.InteropServices.InAttribute] TColor Value)
        {
            if (FFocusColor != Value)
            {
                FFocusColor = Value;
                Invalidate();
            }
        }
        /// <summary>
        /// Zero is a valid value and means no limit: RenderHTML writes int.MaxValue for it, while
        /// RenderAsync sends "0" as it stands.
        /// </summary>
        protected internal void SetMaxLength([System.Runtime.InteropServices.InAttribute] int AValue)
        {
            if (FMaxLength != AValue)
            {
                FMaxLength = AValue;
                ((this as IWControl.TIWCustomControl)).Invalidate();
            }
        }
        protected internal void SetReadOnly([System.Runtime.InteropServices.InAttribute] bool AValue)
        {
            if (FReadOnly != AValue)
            {
                FReadOnly = AValue;
                Invalidate();
            }
        }
        protected internal void SetRequired([System.Runtime.InteropServices.InAttribute] bool AValue)
        {
            if (FRequired != AValue)
            {
                FRequired = AValue;
                Invalidate();
            }
        }
        /// <summary>
        /// Runs the base initialisation first and then sets this control's defaults, so these
        /// values override anything the base sets for the same members.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            // Both colours start at clNone, which the rendering code treats as "no colour set": no
            // background style and no focus/blur script are produced until a real colour is
            // assigned.
            FFocusColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
            FBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
            // Marks that the control must sit inside a form tag for its value to be posted; the
            // default size is 121 wide by 21 high, and the control can take focus.
            FNeedsFormTag = true;
            FTagType = "TEXT";
            Height = 21;
            Width = 121;
            FAlignment = TAlignment.taLeftJustify;
            RenderSize = true;
            FCanReceiveFocus = true;
        }
        /// <summary>
        /// Returns false when there is no owner form or the owner is not a TIWForm; otherwise it
        /// returns whether that form has OnDefaultAction assigned.
        /// </summary>
        protected internal bool FormHasOnDefaultActionSet()
        {
            TIWBaseForm c;
            bool l=false;
            c = OwnerForm();
            if ((c != null) && (c is TIWForm))
            {
                l = (c as TIWForm).get_OnDefaultAction() != null;
            }
            return l;
        }
        /// <summary>
        /// Mirrors the branch test in RenderHTML. The tab order is rendered only when an INPUT tag
        /// is produced, that is when the control is editable or is not shown as a label; a control
        /// rendered as a label gets none.
        /// </summary>
        protected internal override bool ShouldRenderTabOrder { get
        {
            int l;
            l = ((Editable || !NonEditableAsLabel) ? 1 : 0);
            bool c = l != 0;
            return c;
        } }
        /// <summary>
        /// Builds the XML element for an async update: id, type "IWEDIT", style pieces, ReadOnly,
        /// Text, MaxLength and the selected common properties. If any step throws, the tag is freed
        /// and null is returned instead of the exception propagating.
        /// </summary>
        protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWXMLTag.TIWXMLTag c = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
            try
            {
                c.AddStringParam("id", HTMLName);
                c.AddStringParam("type", "IWEDIT");
                // The sentinel clNone means no colour was set, and no background style is sent
                // in that case.
                if (IWColor.Units.IWColor.toTColor(BGColor) != TColor.clNone)
                {
                    AddAsyncStyle(c, ("background-color:" + IWColor.Units.IWColor.ColorToRGBString(BGColor) + ";"));
                }
                // Only the three listed alignments add a text-align style; any other value adds
                // none.
                switch (Alignment)
                {
                    case TAlignment.taLeftJustify:
                        AddAsyncStyle(c, "text-align:left;");
                        break;
                    case TAlignment.taCenter:
                        AddAsyncStyle(c, "text-align:center;");
                        break;
                    case TAlignment.taRightJustify:
                        AddAsyncStyle(c, "text-align:right;");
                        break;
                }
                RenderAsyncProperty("ReadOnly", c, ReadOnly);
                RenderAsyncPropertyAsString("Text", c, Text, false);
                // MaxLength goes out as its decimal string, so zero is sent as "0" here rather
                // than as the int.MaxValue that RenderHTML uses.
                RenderAsyncPropertyAsString("MaxLength", c, Borland.Vcl.Units.SysUtils.IntToStr(MaxLength), true);
                RenderAsyncCommonProperties(AContext, c, (((((((((((IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS) | IWControl.TIWAsyncCommonPropToRender.acpVisible) | IWControl.TIWAsyncCommonPropToRender.acpLeft) | IWControl.TIWAsyncCommonPropToRender.acpTop) | IWControl.TIWAsyncCommonPropToRender.acpHeight) | IWControl.TIWAsyncCommonPropToRender.acpWidth) | IWControl.TIWAsyncCommonPropToRender.acpZIndex) | IWControl.TIWAsyncCommonPropToRender.acpHint) | IWControl.TIWAsyncCommonPropToRender.acpFont) | IWControl.TIWAsyncCommonPropToRender.acpAlignment)));
            }
            catch (System.Exception)
            {
                {
                    // On failure the partly built tag is released through FreeAndNil on a
                    // temporary, and the nulled reference is copied back, so c is null when
                    // returned.
                    object l = c;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref l);
                    c = l as TIWXMLTag;
                }
            }
            return c;
        }
        /// <summary>
        /// Produces one of two outputs. The editable-or-not-as-label case gives an INPUT tag built
        /// from this control's fields; the other case gives the HTML of a temporary TIWLabel that
        /// shows the text.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag c = null;
            IWCompLabel.TIWLabel l;
            object s;
            object @as;
            if ((Editable || !NonEditableAsLabel))
            {
                c = new IWHTMLTag.TIWHTMLTag("INPUT", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
                try
                {
                    c.AddStringParam("TYPE", FTagType);
                    c.AddStringParam("NAME", HTMLName);
                    // A non-editable control that is still rendered as an input is marked both
                    // DISABLED and READONLY.
                    if (!Editable && !NonEditableAsLabel)
                    {
                        c.AddBoolParam("DISABLED", true);
                        c.AddBoolParam("READONLY", true);
                    }
                    // DISABLED may be added a second time here when the control is also not
                    // editable; Enabled is checked independently of Editable.
                    if (!Enabled)
                    {
                        c.AddBoolParam("DISABLED", true);
                    }
                    // Zero is read as "no limit" and written as int.MaxValue; any other value, for
                    // example 50, is written as it stands.
                    if (MaxLength == 0)
                    {
                        c.AddIntegerParam("MAXLENGTH", int.MaxValue);
                    }
                    else
                    {
                        c.AddIntegerParam("MAXLENGTH", MaxLength);
                    }
                    // Text goes through TextToHTML before being put in the VALUE attribute, with
                    // the two flag arguments passed as true and false.
                    c.AddStringParam("VALUE", IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML((Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomEdit.MetaTIWCustomEdit), Text, true, false));
                    // Adds READONLY when the control is read-only or the designer is active;
                    // otherwise an empty string is added.
                    c.Add(SWSystem.Units.SWSystem.iif(((ReadOnly || IsDesignMode) != false), "READONLY", ""));
                    // A required field registers a client-side check that is true when the element
                    // named HTMLName + "IWCL" exists and its value is empty. The message is the
                    // resource string formatted with FriendlyName, and it assumes AContext is a
                    // TIWComponent40Context.
                    if (Required != false)
                    {
                        ((TIWComponent40Context)AContext).AddValidation(((HTMLName + "IWCL != null && ") + HTMLName + "IWCL.value.length==0"), Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSValidationRequeredField, new System.Object[] {FriendlyName
                        }));
                    }
                }
                catch (System.Exception)
                {
                    {
                        // The partly built tag is freed, and the exception is then rethrown to the
                        // caller, unlike RenderAsync, which returns null.
                        s = c;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref s);
                        c = s as TIWHTMLTag;
                        throw;
                    }
                }
            }
            else
            {
                // The label is a throwaway owned by this control. It copies the name, alignment,
                // text, font and size, renders once, and is freed in the finally block whether or
                // not rendering succeeds.
                l = new TIWLabel(this);
                try
                {
                    l.Name = Name;
                    l.Alignment = Alignment;
                    if (FPasswordPrompt != false)
                    {
                        {
                            // Character code 42 is '*', so a password field shows one asterisk per
                            // character of Text; for example, "abc" gives "***", and a null Text
                            // gives an empty caption.
                            int _d = 42;
                            string _dc = Text;
                            l.Caption = Borland.Delphi.Units.System.StringOfChar(((System.Char)_d), (((_dc == null) ? 0 : _dc.Length)));
                        }
                    }
                    else
                    {
                        l.Caption = Text;
                    }
                    l.WebFont.Assign(WebFont);
                    l.Width = Width;
                    l.Height = Height;
                    c = ((l as TIWCustomLabel)).RenderHTML(AContext);
                }
                finally
                {
                    @as = l;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref @as);
                    l = @as as TIWLabel;
                }
            }
            return c;
        }
        /// <summary>
        /// Appends to the base style, in this order: font colour if not clNone, background colour
        /// if not clNone, then text-align. For example, with both colours clNone and centre
        /// alignment, the result is the base style followed by "text-align:center;".
        /// </summary>
        public override string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            string c = base.RenderStyle(AContext) + SWSystem.Units.SWSystem.iif((IWColor.Units.IWColor.toTColor(WebFont.Color) != TColor.clNone), "color:" + IWColor.Units.IWColor.ColorToRGBString(WebFont.Color) + ";", "");
            if (IWColor.Units.IWColor.toTColor(BGColor) != TColor.clNone)
            {
                c = c + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(BGColor) + ";";
            }
            switch (Alignment)
            {
                case TAlignment.taLeftJustify:
                    c = c + "text-align:left;";
                    break;
                case TAlignment.taCenter:
                    c = c + "text-align:center;";
                    break;
                case TAlignment.taRightJustify:
                    c = c + "text-align:right;";
                    break;
            }
            return c;
        }
        /// <summary>
        /// Hidden from the property browser; the value is changed through SetPasswordPrompt, which
        /// also switches FTagType.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool PasswordPrompt
        {get { bool c = FPasswordPrompt;
            return c;
            }            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                SetPasswordPrompt(value);
            }
        }
        public string GetSubmitParam()
        {
            string c = FSubmitParam;
            return c;
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public TAlignment Alignment
        {get { TAlignment c = FAlignment;
            return c;
            }            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                SetAlignment(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public TColor BGColor
        {get { TColor c = FBGColor;
            return c;
            }            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                SetBGColor(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public TColor FocusColor
        {get { TColor c = FFocusColor;
            return c;
            }            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                SetFocusColor(value);
            }
        }
        /// <summary>
        /// Re-exposes the base flag. HookEvents writes it into the Enter-key script as a literal
        /// true or false, so a change only shows after the script is rendered again.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool DoSubmitValidation
        {get { bool c = base.DoSubmitValidation;
            return c;
            }            set
            {
                base.DoSubmitValidation = value;
            }
        }
        /// <summary>
        /// The get/set pairs for Editable and NonEditableAsLabel only forward to the base; together
        /// the two values choose between the INPUT and label outputs of RenderHTML.
        /// </summary>
        [SpecialName]
        public bool get_Editable()
        {
            bool c = base.Editable;
            return c;
        }
        [SpecialName]
        protected internal override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }
        [SpecialName]
        public bool get_NonEditableAsLabel()
        {
            bool c = base.NonEditableAsLabel;
            return c;
        }
        [SpecialName]
        public void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public IWFont.TIWFont WebFont
        {get { IWFont.TIWFont c = base.WebFont;
            return c;
            }
            set
            {
                base.WebFont = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public override TStringList ExtraTagParams
        {get { TStringList c = base.ExtraTagParams;
            return c;
            }            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                base.ExtraTagParams = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public string FriendlyName
        {get { string c = base.FriendlyName;
            return c;
            }
            set
            {
                base.FriendlyName = value;
            }
        }
        /// <summary>
        /// Read through the field; the setter goes through SetMaxLength, so assigning the same
        /// value does not invalidate the control.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public int MaxLength
        {get { int c = FMaxLength;
            return c;
            }            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                SetMaxLength(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool ReadOnly
        {get { bool c = FReadOnly;
            return c;
            }            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                SetReadOnly(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool Required
        {get { bool c = FRequired;
            return c;
            }            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                SetRequired(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public IWScriptEvents.TIWScriptEvents ScriptEvents
        {get { IWScriptEvents.TIWScriptEvents c = base.ScriptEvents;
            return c;
            }
            set
            {
                base.ScriptEvents = value;
            }
        }
        [SpecialName]
        public virtual bool get_SubmitOnAsyncEvent()
        {
            bool c = base.SubmitOnAsyncEvent;
            return c;
        }
        [SpecialName]
        public virtual void set_SubmitOnAsyncEvent(bool aValue)
        {
            base.SubmitOnAsyncEvent = aValue;
        }
        /// <summary>
        /// Casts to the base class to reach its TabOrder, so this property and the base one share a
        /// single value.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public TTabOrder TabOrder
        {get { TTabOrder c = ((this as IWVCLBaseControl.TIWVCLBaseControl)).TabOrder;
            return c;
            }            set
            {
                ((this as IWVCLBaseControl.TIWVCLBaseControl)).TabOrder = value;
            }
        }
        /// <summary>
        /// Accessors for OnSubmit are synchronized on the instance, so reads and writes of
        /// FOnSubmit from different threads do not interleave.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnSubmit()
        {
            TNotifyEvent c = FOnSubmit;
            return c;
        }        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSubmit(TNotifyEvent Value)
        {
            FOnSubmit = Value;
        }
        /// <summary>
        /// Holds a single handler. Adding a handler replaces the current one, and removing a
        /// handler clears the event, whichever handler is passed to remove.
        /// </summary>
        public event TNotifyEvent OnSubmit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                set_OnSubmit(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                set_OnSubmit(null);
            }
        }
        /// <summary>
        /// This and the async event members that follow only forward to the base class's storage.
        /// The get/set methods and the add/remove accessors therefore act on the same handlers, and
        /// every member is synchronized.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncClick()
        {
            TIWAsyncEvent c = base.get_OnAsyncClick();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncClick(TIWAsyncEvent Value)
        {
            base.set_OnAsyncClick(Value);
        }
        public event TIWAsyncEvent OnAsyncClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                // Unlike OnSubmit, these accessors use += and -= on the base event, so several
                // handlers can be attached at once.
                base.OnAsyncClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncClick -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncDoubleClick()
        {
            TIWAsyncEvent c = base.get_OnAsyncDoubleClick();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncDoubleClick(TIWAsyncEvent Value)
        {
            base.set_OnAsyncDoubleClick(Value);
        }
        public event TIWAsyncEvent OnAsyncDoubleClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncDoubleClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncDoubleClick -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncChange()
        {
            TIWAsyncEvent c = base.get_OnAsyncChange();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncChange(TIWAsyncEvent Value)
        {
            base.set_OnAsyncChange(Value);
        }
        public event TIWAsyncEvent OnAsyncChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncChange -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncEnter()
        {
            TIWAsyncEvent c = base.get_OnAsyncEnter();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncEnter(TIWAsyncEvent Value)
        {
            base.set_OnAsyncEnter(Value);
        }
        public event TIWAsyncEvent OnAsyncEnter
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncEnter += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncEnter -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncExit()
        {
            TIWAsyncEvent c = base.get_OnAsyncExit();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncExit(TIWAsyncEvent Value)
        {
            base.set_OnAsyncExit(Value);
        }
        public event TIWAsyncEvent OnAsyncExit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncExit += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncExit -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncKeyDown()
        {
            TIWAsyncEvent c = base.get_OnAsyncKeyDown();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncKeyDown(TIWAsyncEvent Value)
        {
            base.set_OnAsyncKeyDown(Value);
        }
        public event TIWAsyncEvent OnAsyncKeyDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncKeyDown += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncKeyDown -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncKeyUp()
        {
            TIWAsyncEvent c = base.get_OnAsyncKeyUp();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncKeyUp(TIWAsyncEvent Value)
        {
            base.set_OnAsyncKeyUp(Value);
        }
        public event TIWAsyncEvent OnAsyncKeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncKeyUp += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncKeyUp -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncKeyPress()
        {
            TIWAsyncEvent c = base.get_OnAsyncKeyPress();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncKeyPress(TIWAsyncEvent Value)
        {
            base.set_OnAsyncKeyPress(Value);
        }
        public event TIWAsyncEvent OnAsyncKeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncKeyPress += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncKeyPress -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncMouseDown()
        {
            TIWAsyncEvent c = base.get_OnAsyncMouseDown();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseDown(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseDown(Value);
        }
        public event TIWAsyncEvent OnAsyncMouseDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncMouseDown += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncMouseDown -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncMouseMove()
        {
            TIWAsyncEvent c = base.get_OnAsyncMouseMove();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseMove(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseMove(Value);
        }
        public event TIWAsyncEvent OnAsyncMouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncMouseMove += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncMouseMove -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncMouseOver()
        {
            TIWAsyncEvent c = base.get_OnAsyncMouseOver();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseOver(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOver(Value);
        }
        public event TIWAsyncEvent OnAsyncMouseOver
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncMouseOver += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncMouseOver -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncMouseOut()
        {
            TIWAsyncEvent c = base.get_OnAsyncMouseOut();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseOut(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOut(Value);
        }
        public event TIWAsyncEvent OnAsyncMouseOut
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncMouseOut += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncMouseOut -= value;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncMouseUp()
        {
            TIWAsyncEvent c = base.get_OnAsyncMouseUp();
            return c;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseUp(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseUp(Value);
        }
        public event TIWAsyncEvent OnAsyncMouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                base.OnAsyncMouseUp += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                base.OnAsyncMouseUp -= value;
            }
        }
        /// <exclude />
        protected internal TSubmitProc getSubmitProc()
        {
            TSubmitProc c = base.getSubmitProc();
            return c;
        }
        TSubmitProc IIWSubmitControl.getSubmitProc()
        {            return getSubmitProc();
        }
        /// <summary>
        /// ControlEncode is stored by the base; these two methods back the interface property of
        /// the same name.
        /// </summary>
        public TIWControlEncode get_ControlEncode()
        {
            TIWControlEncode c = base.ControlEncode;
            return c;
        }
        public void set_ControlEncode(TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }
        /// <summary>
        /// Overrides that only call the base, so the behaviour for file values, input names and
        /// name matching is the base control's.
        /// </summary>
        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }
        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        protected internal override bool IsForThisControl(string AName)
        {
            bool c = base.IsForThisControl(AName);
            return c;
        }
        /// <summary>
        /// Explicit interface members map each interface property and method onto the forwarding
        /// members above, so calls through IIWInputControl, IIWSubmitControl or IIWInputControl40
        /// reach the same state as direct calls.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
        /// <summary>
        /// Calls made through the submit interface reach the override of Submit, so FSubmitParam is
        /// stored and DoSubmit runs.
        /// </summary>
        void IWBaseInterfaces.IIWSubmitControl.Submit([System.Runtime.InteropServices.InAttribute] string AValue) { this.Submit(AValue); }
        bool IWHTML40Interfaces.IIWInputControl40.SubmitOnAsyncEvent { get { return this.get_SubmitOnAsyncEvent(); } set { this.set_SubmitOnAsyncEvent(value); } }
        TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }
}
