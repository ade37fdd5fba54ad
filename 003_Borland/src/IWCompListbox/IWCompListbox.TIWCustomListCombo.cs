/*
 * Holds the shared server-side state and behaviour of a web list control: the string items, the
 * selected index, colours and options, which it turns into CSS style text and client script hooks.
 * The item list is created lazily by GetItems as a TIWStringList2 whose change notification runs
 * OnItemsChange, so any change the list reports flags the control for refresh and invalidates it.
 * Most setters store their value and call Invalidate so the next render reflects it. A selection
 * change made while the application is processing a callback raises the single OnChange handler
 * through DoChange, while the async events forward directly to the base control.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWApplication;
using IWColor;
using IWControl;
using IWFont;
using IWRenderContext;
using IWScriptEvents;
using IWVCLBaseControl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SWSystem;

namespace IWCompListbox
{
    [TUnitName("IWCompListbox")]
    public partial class TIWCustomListCombo : TIWCustomControl
    {
        /// <summary>
        /// Sent to the browser as the client object's AutoHide flag by RenderScripts.
        /// </summary>
        internal bool FAutoHide;
        /// <summary>
        /// Created on first use by GetItems, so code should read Items rather than this field to be
        /// sure the list exists.
        /// </summary>
        internal TStringList FItems;

        /// <summary>
        /// clNone means no background colour is written by RenderStyle.
        /// </summary>
        protected internal TColor FBGColor;
        /// <summary>
        /// -1 means no selection; InitControl starts it there and getText resets it to -1 when it
        /// points past the end.
        /// </summary>
        protected internal int FItemIndex;
        /// <summary>
        /// When true, each item is read as name=value and Text returns only the part after the
        /// first "=".
        /// </summary>
        protected internal bool FItemsHaveValues;
        protected internal bool FRequireSelection;
        protected internal string FNoSelectionText;
        /// <summary>
        /// Holds at most one handler: adding to OnChange replaces it and removing clears it.
        /// </summary>
        protected internal TNotifyEvent FOnChange;
        /// <summary>
        /// Kept in step with the base RenderSize by SetUseSize.
        /// </summary>
        protected internal bool FUseSize;
        protected internal bool FRequired;
        protected internal TColor FFocusColor;

        /// <summary>
        /// Virtual so a descendant can supply its own list; any replacement must still route its
        /// OnChange to OnItemsChange, or edits to the items will stop refreshing the control.
        /// </summary>
        protected internal virtual void InitItems()
        {
            FItems = new TIWStringList2(this);
            FItems.OnChange = OnItemsChange;
        }

        /// <summary>
        /// The colour only reaches the page through RenderStyle and the blur script, so Invalidate
        /// is what makes a new value appear.
        /// </summary>
        protected internal void SetBGColor(in TColor Value)
        {
            FBGColor = Value;
            Invalidate();
        }

        /// <summary>
        /// Runs from the item list's change notification, so adding, deleting, sorting or assigning
        /// items all set DoRefreshControl and invalidate the control.
        /// </summary>
        protected internal void OnItemsChange(object ASender)
        {
            DoRefreshControl = true;
            Invalidate();
        }

        /// <summary>
        /// Called from SetItemIndex only during callback processing; with no handler assigned it
        /// does nothing.
        /// </summary>
        protected internal void DoChange()
        {
            if (get_OnChange() != null)
            {
                get_OnChange()(this);
            }
        }

        /// <summary>
        /// The sort state lives on the item list itself, so no field is kept for it here.
        /// </summary>
        protected internal bool GetSorted()
        {
            return Items.Sorted;
        }

        [return: TCaption]
        protected internal override string getText()
        {
            string Result;
            if (ItemIndex > -1 && ItemIndex < Items.Count)
            {
                if (ItemsHaveValues)
                {
                    // Delphi Copy is 1-based and AnsiPos gives the 1-based position of "=", or 0
                    // when absent. For "Red=12" AnsiPos is 4 and Copy starts at 5, giving "12";
                    // with no "=" it starts at 1 and returns the whole string. Passing the full
                    // length as the count just takes the rest.
                    Result = Borland.Delphi.Units.System.Copy(Items.get_Strings(ItemIndex), Borland.Vcl.Units.SysUtils.AnsiPos("=", Items.get_Strings(ItemIndex)) + 1, Items.get_Strings(ItemIndex)?.Length ?? 0);
                }
                else
                {
                    Result = Items.get_Strings(ItemIndex);
                }
            }
            else
            {
                // An index past the end, as after items were removed, is set back to -1 through
                // the ItemIndex setter, so reading Text can change the selection and, during a
                // callback, raise OnChange.
                if (ItemIndex >= Items.Count)
                {
                    ItemIndex = -1;
                }
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// Adds the browser-side change, focus and blur handlers on top of those the base control
        /// hooks.
        /// </summary>
        protected internal override void HookEvents(TIWPageContext40 AContext, TIWScriptEvents AScriptEvents)
        {
            base.HookEvents(AContext, AScriptEvents);
            // OnChange is hooked here only when RenderOnChangeIntoTag says the tag does not carry
            // it; in this class that answer is always false.
            if (Editable && !RenderOnChangeIntoTag(AContext.WebApplication.Request.UserAgent))
            {
                // With no OnChange handler assigned an empty script is hooked, so a change in the
                // browser does not submit the page.
                AScriptEvents.HookEvent("OnChange", SWSystem.Units.SWSystem.iif(get_OnChange() != null, SubmitHandler("", "", false), ""));
            }
            // clNone is used throughout this class as the "no colour" value. Focus and blur
            // colouring is skipped for it, and blur restores BGColor.
            if (IWColor.Units.IWColor.toTColor(FocusColor) != TColor.clNone && Editable)
            {
                AScriptEvents.HookEvent("OnFocus", "this.style.backgroundColor='" + IWColor.Units.IWColor.ColorToRGBString(FocusColor) + "';");
                AScriptEvents.HookEvent("OnBlur", "this.style.backgroundColor='" + IWColor.Units.IWColor.ColorToRGBString(BGColor) + "';");
            }
        }

        /// <summary>
        /// Clears the selection when the new list is empty or shorter than the current one. With 5
        /// current items, assigning 3 resets the index to -1, while assigning 7 keeps it.
        /// </summary>
        protected internal void SetItems(TStringList AValue)
        {
            if (AValue.Count == 0 || AValue.Count < Items.Count)
            {
                FItemIndex = -1;
            }
            // Assign copies into the existing list, so it keeps its owner link and change handler
            // and reports the change through OnItemsChange.
            Items.Assign(AValue);
            Invalidate();
        }

        /// <summary>
        /// Lazy creation means Items never returns null until Dispose clears the field.
        /// </summary>
        protected internal TStringList GetItems()
        {
            if (FItems == null)
            {
                InitItems();
            }
            TStringList Result = FItems;
            return Result;
        }

        /// <summary>
        /// Changes the selection, refreshes the control and, during callback processing, raises
        /// OnChange.
        /// </summary>
        protected internal virtual void SetItemIndex(int AIndex)
        {
            // While loading, the value is stored unchecked, with no refresh or event.
            if (isLoading)
            {
                FItemIndex = AIndex;
            }
            else
            {
                // Only the upper bound is checked, so -1 and other negative values pass. With 3
                // items, 2 is accepted and 3 is ignored without error; setting the current index
                // again does nothing.
                if (AIndex < Items.Count && FItemIndex != AIndex)
                {
                    FItemIndex = AIndex;
                    DoRefreshControl = true;
                    Invalidate();
                    // FindApplication may return null, in which case no OnChange is raised.
                    TIWApplication Application = IWCompListbox.Units.IWCompListbox.FindApplication(this);
                    if (Application?.CallBackProcessing == true)
                    {
                        DoChange();
                    }
                }
            }
        }

        /// <summary>
        /// Virtual so a descendant can react to the change; here it only stores the value.
        /// </summary>
        protected internal virtual void SetRequireSelection(in bool AValue)
        {
            FRequireSelection = AValue;
        }

        protected internal void SetSorted(bool AValue)
        {
            Items.Sorted = AValue;
            Invalidate();
        }

        /// <summary>
        /// RenderSize on the base is what rendering reads, so both are set together.
        /// </summary>
        protected internal void SetUseSize(in bool AValue)
        {
            RenderSize = AValue;
            FUseSize = AValue;
        }

        protected internal void SetItemsHaveValues(in bool Value)
        {
            FItemsHaveValues = Value;
            Invalidate();
        }

        /// <summary>
        /// Adds to the client init procedure a line that sets the AutoHide flag on the control's
        /// script object.
        /// </summary>
        protected internal override void RenderScripts(TIWBaseHTMLComponentContext AComponentContext)
        {
            base.RenderScripts(AComponentContext);
            TIWComponent40Context LComponentContext = AComponentContext as TIWComponent40Context;
            // The script checks the object exists first; for HTMLName "LIST1" it emits
            // if(LIST1IWCL) { LIST1IWCL.AutoHide = false }.
            LComponentContext.AddToIWCLInitProc("if(" + HTMLName + "IWCL) { " + HTMLName + "IWCL.AutoHide = " + SWSystem.Units.SWSystem.iif(FAutoHide, "true", "false") + " }");
        }

        /// <summary>
        /// Sets defaults: no colours, no selection, selection required, focusable, enabled, size
        /// used, and a form tag needed.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
            FNeedsFormTag = true;
            // Set through the property, unlike the fields around it, so a descendant's
            // SetRequireSelection override sees the default.
            RequireSelection = true;
            FRequired = false;
            FNoSelectionText = "-- No Selection --";
            FItemIndex = -1;
            FCanReceiveFocus = true;
            FFocusColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
            Enabled = true;
            FUseSize = true;
        }

        /// <summary>
        /// Extension point for descendants; returning true stops HookEvents from attaching the
        /// OnChange script.
        /// </summary>
        protected internal virtual bool RenderOnChangeIntoTag(string AUserAgent)
        {
            return false;
        }

        /// <summary>
        /// Tab order is rendered unless the control is both non-editable and shown as a label.
        /// </summary>
        protected internal override bool ShouldRenderTabOrder { get
        {
            return (Editable || (!NonEditableAsLabel)) ? true : false;
        } }

        /// <summary>
        /// Setting Items copies through SetItems, so the caller keeps its own list.
        /// </summary>
        protected internal TStringList Items
        { 
            get
            {
                return GetItems();
            }
            set => SetItems(value);
        }

        /// <summary>
        /// Reads the field directly; writes go through SetItemIndex and its range and event rules.
        /// </summary>
        protected internal int ItemIndex
        { 
            get
            {
                return FItemIndex;
            }
            set => SetItemIndex(value);
        }

        protected internal bool Sorted
        { 
            get
            {
                return GetSorted();
            }
            set => SetSorted(value);
        }

        /// <summary>
        /// FreeAndNil takes an object reference, so the list goes through a local and the null
        /// result is written back; a later GetItems would create a fresh list.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            object LocalFItems = FItems;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref LocalFItems);
            FItems = LocalFItems as TStringList;
            base.Dispose(ADispose);
        }

        /// <summary>
        /// Resets the selection first, then empties the list, which refreshes the control through
        /// OnItemsChange.
        /// </summary>
        public virtual void Clear()
        {
            ItemIndex = -1;
            Items.Clear();
        }

        /// <summary>
        /// Appends a background colour to the base style only when BGColor is not clNone.
        /// </summary>
        public override string RenderStyle(TIWBaseHTMLComponentContext AContext)
        {
            string Result = base.RenderStyle(AContext);
            if (IWColor.Units.IWColor.toTColor(BGColor) != TColor.clNone)
            {
                Result = Result + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(BGColor) + ";";
            }
            return Result;
        }

        [TCaption]
        [System.ComponentModel.Browsable(false)]
        public string Text
        {
            [return: TCaption]
            get
            {
                return getText();
            }
            [param: TCaption]
            set => SetText(value);
        }

        /// <summary>
        /// These Enabled accessors pass straight through to the base control.
        /// </summary>
        new public bool get_Enabled()
        {
            return base.Enabled;
        }

        new public void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }

        new public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        /// <summary>
        /// Setting goes through SetBGColor, which invalidates the control.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TColor BGColor
        { 
            get
            {
                return FBGColor;
            }
            set => SetBGColor(value);
        }

        [System.ComponentModel.Browsable(true)]
        public override TStringList ExtraTagParams
        { 
            get
            {
                return base.ExtraTagParams;
            }
            set => base.ExtraTagParams = value;
        }

        [System.ComponentModel.Browsable(true)]
        new public TIWFont WebFont
        { 
            get
            {
                return base.WebFont;
            }
            set => base.WebFont = value;
        }

        /// <summary>
        /// Stored without Invalidate; it is used only when HookEvents builds the focus and blur
        /// scripts.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TColor FocusColor
        { 
            get
            {
                return FFocusColor;
            }
            set => FFocusColor = value;
        }

        [System.ComponentModel.Browsable(true)]
        public bool AutoHideOnMenuActivation
        { 
            get
            {
                return FAutoHide;
            }
            set => FAutoHide = value;
        }

        [System.ComponentModel.Browsable(true)]
        public bool ItemsHaveValues
        { 
            get
            {
                return FItemsHaveValues;
            }
            set => SetItemsHaveValues(value);
        }

        [System.ComponentModel.Browsable(true)]
        public string NoSelectionText
        { 
            get
            {
                return FNoSelectionText;
            }
            set => FNoSelectionText = value;
        }

        [System.ComponentModel.Browsable(true)]
        public bool Required
        { 
            get
            {
                return FRequired;
            }
            set => FRequired = value;
        }

        [System.ComponentModel.Browsable(true)]
        public bool RequireSelection
        { 
            get
            {
                return FRequireSelection;
            }
            set => SetRequireSelection(value);
        }

        [System.ComponentModel.Browsable(true)]
        new public TIWScriptEvents ScriptEvents
        { 
            get
            {
                return base.ScriptEvents;
            }
            set => base.ScriptEvents = value;
        }

        /// <summary>
        /// Synchronized locks the instance, so reading and writing the handler are serialized with
        /// each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnChange(TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        /// <summary>
        /// Add replaces any existing handler, and remove clears the handler whatever delegate is
        /// passed.
        /// </summary>
        new public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => set_OnChange(value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => set_OnChange(null);
        }

        [System.ComponentModel.Browsable(true)]
        public bool UseSize
        { 
            get
            {
                return FUseSize;
            }
            set => SetUseSize(value);
        }

        /// <summary>
        /// Each async event below forwards its accessors and its add and remove to the base
        /// control, so those handlers are stored there and can be multicast, unlike OnChange.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncClick()
        {
            return base.get_OnAsyncClick();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncClick(TIWAsyncEvent Value)
        {
            base.set_OnAsyncClick(Value);
        }

        new public event TIWAsyncEvent OnAsyncClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncClick += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncClick -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncDoubleClick()
        {
            return base.get_OnAsyncDoubleClick();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncDoubleClick(TIWAsyncEvent Value)
        {
            base.set_OnAsyncDoubleClick(Value);
        }

        new public event TIWAsyncEvent OnAsyncDoubleClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncDoubleClick += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncDoubleClick -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncChange()
        {
            return base.get_OnAsyncChange();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncChange(TIWAsyncEvent Value)
        {
            base.set_OnAsyncChange(Value);
        }

        new public event TIWAsyncEvent OnAsyncChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncChange += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncChange -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncEnter()
        {
            return base.get_OnAsyncEnter();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncEnter(TIWAsyncEvent Value)
        {
            base.set_OnAsyncEnter(Value);
        }

        new public event TIWAsyncEvent OnAsyncEnter
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncEnter += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncEnter -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncExit()
        {
            return base.get_OnAsyncExit();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncExit(TIWAsyncEvent Value)
        {
            base.set_OnAsyncExit(Value);
        }

        new public event TIWAsyncEvent OnAsyncExit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncExit += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncExit -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncKeyDown()
        {
            return base.get_OnAsyncKeyDown();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncKeyDown(TIWAsyncEvent Value)
        {
            base.set_OnAsyncKeyDown(Value);
        }

        new public event TIWAsyncEvent OnAsyncKeyDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncKeyDown += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncKeyDown -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncKeyUp()
        {
            return base.get_OnAsyncKeyUp();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncKeyUp(TIWAsyncEvent Value)
        {
            base.set_OnAsyncKeyUp(Value);
        }

        new public event TIWAsyncEvent OnAsyncKeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncKeyUp += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncKeyUp -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncKeyPress()
        {
            return base.get_OnAsyncKeyPress();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncKeyPress(TIWAsyncEvent Value)
        {
            base.set_OnAsyncKeyPress(Value);
        }

        new public event TIWAsyncEvent OnAsyncKeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncKeyPress += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncKeyPress -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncMouseDown()
        {
            return base.get_OnAsyncMouseDown();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseDown(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseDown(Value);
        }

        new public event TIWAsyncEvent OnAsyncMouseDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncMouseDown += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncMouseDown -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncMouseMove()
        {
            return base.get_OnAsyncMouseMove();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseMove(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseMove(Value);
        }

        new public event TIWAsyncEvent OnAsyncMouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncMouseMove += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncMouseMove -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncMouseOver()
        {
            return base.get_OnAsyncMouseOver();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseOver(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOver(Value);
        }

        new public event TIWAsyncEvent OnAsyncMouseOver
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncMouseOver += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncMouseOver -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncMouseOut()
        {
            return base.get_OnAsyncMouseOut();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseOut(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOut(Value);
        }

        new public event TIWAsyncEvent OnAsyncMouseOut
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncMouseOut += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncMouseOut -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncMouseUp()
        {
            return base.get_OnAsyncMouseUp();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncMouseUp(TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseUp(Value);
        }

        new public event TIWAsyncEvent OnAsyncMouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncMouseUp += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncMouseUp -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public TIWAsyncEvent get_OnAsyncSelect()
        {
            return base.get_OnAsyncSelect();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        new public void set_OnAsyncSelect(TIWAsyncEvent Value)
        {
            base.set_OnAsyncSelect(Value);
        }

        new public event TIWAsyncEvent OnAsyncSelect
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnAsyncSelect += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnAsyncSelect -= value;
        }

        /// <summary>
        /// Forces the unit class's static constructor to run before this type is first used.
        /// </summary>
        static TIWCustomListCombo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
        }

        public TIWCustomListCombo(Component AOwner) : base(AOwner)
        {
        }
    }
}
