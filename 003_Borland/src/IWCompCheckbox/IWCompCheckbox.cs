/*
 * Implements a web checkbox control that keeps a checked state, turns browser input into that
 * state and calls a change handler when the state flips. Posted values reach SetValue, which
 * matches the text "On" without regard to case and assigns Checked. Submit stores the raw
 * parameter before it raises the click. HookEvents adds a client-side click submit only for
 * editable boxes in the normal style, and RenderAsync builds an XML "control" element that
 * describes the current state for asynchronous updates. Most other members forward to inherited
 * properties and events, and TIWCheckBox republishes more of them as browsable.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IWCompCheckbox
{
        public partial class TIWCustomCheckBox : IWControl.TIWCustomControl, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl, IWHTML40Interfaces.IIWInputControl40
        {
        /// <summary>
        /// Backing store for Checked. SetChecked is the only member shown that writes it, so every
        /// change is paired with an Invalidate and an OnChange call.
        /// </summary>
        protected internal bool FChecked;
        /// <summary>
        /// Backing store for Style. HookEvents reads it when events are hooked, so a later change
        /// to Style does not alter hooks already made.
        /// </summary>
        protected internal TIWCustomCheckBoxStyle FStyle;
        /// <summary>
        /// Holds the last value passed to Submit and is exposed through GetSubmitParam. It keeps
        /// that value until the next Submit.
        /// </summary>
        protected internal string FSubmitParam;
        /// <summary>
        /// Single handler slot behind the OnChange event. It holds at most one delegate, which the
        /// event accessors replace rather than combine.
        /// </summary>
        protected internal Borland.Vcl.TNotifyEvent FOnChange;

        /// <summary>
        /// Does no work of its own; the control's defaults are applied in InitControl.
        /// </summary>
        public TIWCustomCheckBox(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
        {
            // The base hooks are registered first, and the click hook below is added after them.
            base.HookEvents(AContext, AScriptEvents);
            // Only an editable box in the normal style gets a click hook. Both arguments to iif
            // are evaluated before it chooses, so SubmitHandler is called even when there is no
            // click handler. In that case the empty string is what gets passed to HookEvent.
            if ((Style == TIWCustomCheckBoxStyle.stNormal) && Editable)
                AScriptEvents.HookEvent("OnClick", SWSystem.Units.SWSystem.iif(HasOnClick(), SubmitHandler("", "", false), ""));
        }

        protected internal override void Submit(string AValue)
        {
            // The value is stored before DoClick so that click handlers can already read it
            // through GetSubmitParam during the click.
            FSubmitParam = AValue;
            DoClick();
        }

        protected internal virtual void SetValue(string AValue)
        {
            // The parent is notified with the raw incoming value before any comparison. It is
            // therefore notified even when the value leaves the checked state unchanged.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate((IWControl.TIWCustomControl)this, AValue);
            // The match against "On" ignores case, so "on" and "ON" give true. Any other text,
            // such as "off", "1", "true" or an empty string, gives false.
            bool ChangeState = Borland.Vcl.Units.SysUtils.AnsiSameText(AValue, "On");
            // Example: with Checked false, "On" sets it to true. A second "On" then finds the two
            // states equal and does nothing.
            if (Checked != ChangeState)
            {
                // Assigning through Checked runs SetChecked, which invalidates the control and
                // fires OnChange once.
                Checked = ChangeState;
            }
        }

        /// <summary>
        /// Explicit interface entry point that routes to the virtual SetValue, so an override in a
        /// subclass also serves input that arrives through the interface.
        /// </summary>
        void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
        {
            SetValue(AValue);
        }

        protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
        {
            // The input name is the control's HTML name plus "_CHECKBOX", so an HTMLName of "CB1"
            // gives "CB1_CHECKBOX". IsForThisControl must build the same string, or posted values
            // will not be matched back to this control.
            ANames.Add(String.Concat(HTMLName, "_CHECKBOX"));
        }

        protected internal override bool IsForThisControl(string AName)
        {
            // The comparison is ordinal, so the match is exact and case-sensitive: "cb1_checkbox"
            // does not match "CB1_CHECKBOX".
            return String.CompareOrdinal(String.Concat(HTMLName, "_CHECKBOX"), AName) == 0;
        }

        protected internal override bool ShouldRenderTabOrder { get
        {
            // Tells the inherited rendering that this control renders no tab order.
            return false;
        } }

        protected internal virtual void SetChecked(bool AValue)
        {
            // An equal value returns early, so assigning the current value neither invalidates the
            // control nor fires OnChange.
            if (FChecked != AValue)
            {
                // The field is updated before Invalidate and before the handler runs, so both
                // already see the new value through Checked.
                FChecked = AValue;
                Invalidate();
                // The handler is read through the synchronized getter, and OnChange receives this
                // control as its sender.
                if (get_OnChange() != null)
                    get_OnChange()(this);
            }
        }

        protected internal virtual bool GetChecked()
        {
            // Plain read of the field. It is virtual, and Checked and RenderAsync both go through
            // it, so an override changes what they see.
            return FChecked;
        }

        protected internal override void InitControl()
        {
            // Base initialisation runs first so that the values below override whatever it sets.
            base.InitControl();
            // The defaults are: a form tag is needed, the size is 121 wide by 21 high, and the
            // control can receive focus.
            FNeedsFormTag = true;
            Height = 21;
            Width = 121;
            FCanReceiveFocus = true;
        }

        protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            // The element is named "control" and carries the id and the fixed type "IWCHECKBOX".
            // The checked state, the caption and the listed common properties follow.
            IWXMLTag.TIWXMLTag Result = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
            try
            {
                Result.AddStringParam("id", HTMLName);
                Result.AddStringParam("type", "IWCHECKBOX");
                // Reads Checked rather than FChecked, so a subclass override of GetChecked is what
                // gets rendered.
                RenderAsyncProperty("Checked", Result, Checked);
                RenderAsyncPropertyAsString("Caption", Result, Caption, false);
                // Only the flags combined here are rendered as common properties: enabled,
                // visible, left, top, z-index, hint, font and alignment.
                RenderAsyncCommonProperties(AContext, Result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
            }
            catch
            {
                // On any exception the partly built tag is freed. FreeAndNil clears the reference,
                // so the cast yields null and the method returns null instead of rethrowing.
                // Callers must handle a null result.
                object LTag = Result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTag);
                Result = LTag as IWXMLTag.TIWXMLTag;
            }
            return Result;
        }

        public string GetSubmitParam()
        {
            // Returns null until Submit has run at least once.
            return FSubmitParam;
        }

        /// <summary>
        /// Hidden from the property browser here. TIWCheckBox declares its own browsable Checked.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Checked
        {
            set
            {
                // Goes through SetChecked, so assigning this property is what triggers Invalidate
                // and OnChange.
                SetChecked(value);
            }

            get
            {
                return GetChecked();
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        [return: Borland.Vcl.TCaption]
        public string get_Caption()
        {
            // Caption is forwarded unchanged to the inherited property, and RenderAsync reads it
            // through Caption.
            return base.Caption;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Caption([Borland.Vcl.TCaption] string Value)
        {
            base.Caption = Value;
        }

        public bool stored_Caption()
        {
            // Whether Caption is stored is left to the base class.
            return base.stored_Caption();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool get_Editable()
        {
            // HookEvents reads Editable, so its value at hook time decides whether a click hook is
            // added.
            return base.Editable;
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected internal override void set_Editable(bool aValue)
        {
            // Overrides the base setter and only writes the inherited property. The interface's
            // Editable setter lands here.
            base.Editable = aValue;
        }

        [System.ComponentModel.Browsable(true)]
    public override Borland.Vcl.TStringList ExtraTagParams
    {
        set
        {
            // Redeclared to mark ExtraTagParams as browsable; the value stays in the base class.
            base.ExtraTagParams = value;
        }

        get
        {
            return base.ExtraTagParams;
        }
    }

    public IWTypes.TIWControlEncode get_ControlEncode()
    {
        // This getter and setter pair backs the explicit IIWInputControl.ControlEncode property
        // near the end of the class.
        return base.ControlEncode;
    }

    public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
    {
        base.ControlEncode = AValue;
    }

        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
        {
            // Adds nothing for files. The base behaviour is kept and is reached through
            // IIWInputControl.SetFileValue.
            base.SetFileValue(AFile);
        }

    [System.ComponentModel.Browsable(true)]
    public IWFont.TIWFont WebFont
    {
        set
        {
            // Republished as browsable; the font itself is held by the base class.
            base.WebFont = value;
        }

        get
        {
            return base.WebFont;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public virtual bool get_SubmitOnAsyncEvent()
    {
        // This getter and setter pair backs the IIWInputControl40.SubmitOnAsyncEvent property
        // implemented near the end of the class.
        return base.SubmitOnAsyncEvent;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public virtual void set_SubmitOnAsyncEvent(bool aValue)
    {
        base.SubmitOnAsyncEvent = aValue;
    }

    [System.ComponentModel.Browsable(true)]
    public IWScriptEvents.TIWScriptEvents ScriptEvents
    {
        set
        {
            base.ScriptEvents = value;
        }

        get
        {
            return base.ScriptEvents;
        }
    }

    [System.ComponentModel.Browsable(true)]
    public bool DoSubmitValidation
    {
        set
        {
            // Forwarded to the inherited property; this class adds only the browsable marking.
            base.DoSubmitValidation = value;
        }

        get
        {
            return base.DoSubmitValidation;
        }
    }

    [System.ComponentModel.Browsable(true)]
    public TIWCustomCheckBoxStyle Style
    {
        set
        {
            // Setting Style only stores the value, and nothing is invalidated or rehooked. Its
            // effect shown here is in HookEvents, where only stNormal gets a click hook.
            FStyle = value;
        }

        get
        {
            return FStyle;
        }
    }

    protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
    {
        // Protected forwarder that the explicit IIWSubmitControl.getSubmitProc below calls.
        return base.getSubmitProc();
    }

    IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
        {
        return getSubmitProc();
    }

    protected internal bool get_NonEditableAsLabel()
    {
        // This getter and setter pair backs the IIWInputControl.NonEditableAsLabel property at the
        // end of the class.
        return base.NonEditableAsLabel;
    }

    protected internal void set_NonEditableAsLabel(bool AValue)
    {
        base.NonEditableAsLabel = AValue;
    }

    [System.ComponentModel.Browsable(true)]
    public Borland.Vcl.TTabOrder TabOrder
    {
        set
        {
            // TabOrder stays settable even though ShouldRenderTabOrder returns false for this
            // control.
            base.TabOrder = value;
        }

        get
        {
            return base.TabOrder;
        }
    }

    /// <summary>
    /// Synchronized instance methods lock on this control. These accessors therefore serialize with
    /// each other and with any other code that locks the same instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnClick()
    {
        return base.OnClick;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnClick(Borland.Vcl.TNotifyEvent Value)
    {
        base.OnClick = Value;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
        return base.stored_OnClick();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnChange()
    {
        // Returns the single stored handler, or null when none is assigned.
        return FOnChange;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
    {
        FOnChange = Value;
    }

    /// <summary>
    /// Unlike a multicast event, OnChange holds only one handler at a time.
    /// </summary>
    public event Borland.Vcl.TNotifyEvent OnChange
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            // Adding replaces any existing handler. After adding A and then B, only B runs on a
            // change.
            set_OnChange(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            // Removal clears the slot only when the given delegate equals the current one.
            // Removing A after B was added leaves B in place.
            if (get_OnChange() == value)
                set_OnChange(null);
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncClick()
    {
        // The asynchronous click and change accessors forward to the base class, and add and
        // remove use the base events. Any rules for combining handlers are therefore the base
        // class's, not the replace-on-add rule of OnChange.
        return base.get_OnAsyncClick();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncClick(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncClick
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncClick += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncClick -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncChange()
    {
        return base.get_OnAsyncChange();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncChange(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncChange(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncChange
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncChange += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncChange -= value;
        }
    }


            /// <summary>
            /// These explicit members map each interface member onto the class's own methods. Calls
            /// through the interfaces therefore run the same overridable code as direct calls, so
            /// Submit stores its parameter and then calls DoClick.
            /// </summary>
            void IWBaseInterfaces.IIWSubmitControl.Submit(string AValue) { this.Submit(AValue); }
            bool IWHTML40Interfaces.IIWInputControl40.SubmitOnAsyncEvent { get { return this.get_SubmitOnAsyncEvent(); } set { this.set_SubmitOnAsyncEvent(value); } }
            /// <summary>
            /// Editable through the interface uses get_Editable and the overriding set_Editable
            /// above.
            /// </summary>
            bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
            void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames) { this.GetInputControlNames(ANames); }
            bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
            bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
            void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
            IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
        }

        /// <summary>
        /// Concrete checkbox that republishes Confirmation, Checked, Enabled and FriendlyName as
        /// browsable properties. It also exposes inherited asynchronous events with synchronized
        /// accessors, and adds no state or behaviour of its own.
        /// </summary>
        public class TIWCheckBox : TIWCustomCheckBox
        {
    public TIWCheckBox(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    [System.ComponentModel.Browsable(true)]
    public string Confirmation
    {
        set
        {
            // Confirmation is stored by the base class; this class only marks it browsable.
            base.Confirmation = value;
        }

        get
        {
            return base.Confirmation;
        }
    }

    /// <summary>
    /// This Checked hides the inherited one to make it browsable. It forwards to base.Checked, so
    /// SetChecked and OnChange still run on assignment.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public bool Checked
    {
        set
        {
            base.Checked = value;
        }

        get
        {
            return base.Checked;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool get_Enabled()
    {
        // Forwarded to the inherited Enabled. RenderAsync requests the enabled state through its
        // acpEnabled flag.
        return base.Enabled;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_Enabled(bool Value)
    {
        base.Enabled = Value;
    }

    public bool stored_Enabled()
    {
        // Whether Enabled is stored is left to the base class.
        return base.stored_Enabled();
    }

    [System.ComponentModel.Browsable(true)]
    public string FriendlyName
    {
        set
        {
            // FriendlyName is held by the base class; this class only marks it browsable.
            base.FriendlyName = value;
        }

        get
        {
            return base.FriendlyName;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncClick()
    {
        // Each get and set pair and each event below forwards to the inherited member of the same
        // name, holding no handler of its own.
        return base.get_OnAsyncClick();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncClick(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncClick
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            // Adding goes through the base event's add accessor rather than replacing a stored
            // handler, as OnChange does.
            base.OnAsyncClick += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncClick -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncChange()
    {
        return base.get_OnAsyncChange();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncChange(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncChange(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncChange
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncChange += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncChange -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncEnter()
    {
        // The enter, exit, key and mouse event accessors from here on are exposed by TIWCheckBox
        // only, not by TIWCustomCheckBox.
        return base.get_OnAsyncEnter();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncEnter(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncEnter(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncEnter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncEnter += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncEnter -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncExit()
    {
        // Exit handlers are held by the base class like the others, and reading them takes the
        // instance lock.
        return base.get_OnAsyncExit();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncExit(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncExit(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncExit
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncExit += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncExit -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncKeyDown()
    {
        // The key down, up and press events follow the same forwarding pattern as the click and
        // change events.
        return base.get_OnAsyncKeyDown();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncKeyDown(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncKeyDown(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncKeyDown
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncKeyDown += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncKeyDown -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncKeyUp()
    {
        return base.get_OnAsyncKeyUp();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncKeyUp(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncKeyUp(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncKeyUp
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncKeyUp += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncKeyUp -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncKeyPress()
    {
        return base.get_OnAsyncKeyPress();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncKeyPress(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncKeyPress(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncKeyPress
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncKeyPress += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncKeyPress -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseDown()
    {
        // The mouse events follow the same forwarding pattern, each with synchronized add and
        // remove accessors.
        return base.get_OnAsyncMouseDown();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncMouseDown(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncMouseDown
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncMouseDown += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncMouseDown -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseMove()
    {
        return base.get_OnAsyncMouseMove();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncMouseMove(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncMouseMove
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncMouseMove += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncMouseMove -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseOver()
    {
        return base.get_OnAsyncMouseOver();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncMouseOver(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncMouseOver
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncMouseOver += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncMouseOver -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseOut()
    {
        return base.get_OnAsyncMouseOut();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncMouseOut(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncMouseOut
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncMouseOut += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            base.OnAsyncMouseOut -= value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseUp()
    {
        return base.get_OnAsyncMouseUp();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value)
    {
        base.set_OnAsyncMouseUp(Value);
    }

    public event IWControl.TIWAsyncEvent OnAsyncMouseUp
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            base.OnAsyncMouseUp += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            // Removal also goes through the base event's remove accessor, so removing a handler
            // that was never added is handled by the base class.
            base.OnAsyncMouseUp -= value;
        }
    }


        }
}
