/*
 * Implements a web list box control that renders as an HTML SELECT element, as an XML control
 * description for asynchronous updates, or as a plain label when it is not editable. The selection
 * lives in two places: ItemIndex holds the single current item, and FSelectedList holds the set of
 * selected indexes used in multi-select mode. The Selected indexer reconciles the two. Values
 * posted by the browser come in through SetValue, which maps them back to indexes, and Submit
 * turns a submit parameter into change, click or double-click events. InitControl creates the
 * lists that the selection and rendering paths read, and Dispose frees them.
 */
#pragma warning disable 164 // (CS0164) This label has not been referenced
#pragma warning disable 219 // (CS0219) The variable has been assigned but its value is never used
#pragma warning disable 108 // (CS0108) Hides inherited member
#pragma warning disable 109 // (CS0109) Hides inherited member
#pragma warning disable 628 // (CS0628) protected member in non-sealed class (minor security risk)

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWApplication;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWCompLabel;
using IWCompListbox.Units;
using IWControl;
using IWHTMLTag;
using IWHTML40Interfaces;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWRenderContext;
using IWResourceStrings.Units;
using IWScriptEvents;
using IWTypes;
using IWVCLBaseControl;
using IWXMLTag;
using SWStrings.Units;
using SWSystem.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace IWCompListbox
{
    /// <summary>
    /// The control takes its list storage, ItemIndex and rendering helpers from TIWCustomListCombo.
    /// It adds multi-selection, a double-click event and list-box specific rendering, and exposes
    /// itself as an input and submit control through the listed interfaces.
    /// </summary>
    [TUnitName("IWCompListbox")]
    public class TIWCustomListbox : IWCustomListCombo.TIWCustomListCombo, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl, IWHTML40Interfaces.IIWInputControl40
    {
        #region Constructors and Destructors
        /// <summary>
        /// Forces the unit-level class constructor to run before this type is first used, so that
        /// unit initialization happens before any instance exists.
        /// </summary>
        static TIWCustomListbox()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompListbox).TypeHandle);
        }

        public TIWCustomListbox(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        #endregion

        #region Public Controls and Components
        /// <summary>
        /// Holds the last parameter passed to Submit, for example "DblClick" for a double-click.
        /// GetSubmitParam returns it.
        /// </summary>
        protected internal string FSubmitParam;
        /// <summary>
        /// When true, selection is read from FSelectedList rather than from ItemIndex, and
        /// rendering emits a multiple-selection list.
        /// </summary>
        protected internal bool FMultiSelect;
        /// <summary>
        /// Holds the indexes of selected items as integers. SetSelected adds and removes entries
        /// only on a real change, so an index never appears twice.
        /// </summary>
        protected internal TList FSelectedList;
        /// <summary>
        /// Receives a copy of Items in DoItemsChanging, taken before the item list changes while a
        /// multi-selection exists.
        /// </summary>
        protected internal TStringList FTempList;
        protected internal TNotifyEvent FOnDblClick;
        protected internal int FRenderedTo;
        #endregion

        #region Event Handling Support Methods
        /// <summary>
        /// The OnClick event and get_OnClick route through this pair, so the click handler is
        /// stored by the base class rather than in a field here.
        /// </summary>
        protected internal TNotifyEvent GetOnClick()
        {
            TNotifyEvent Result = base.OnClick;
            return Result;
        }

        protected internal void SetOnClick([In] TNotifyEvent AValue)
        {
            base.OnClick = AValue;
        }
        #endregion

        #region Event Implementation Methods
        /// <summary>
        /// Wired to the items list's OnChange in InitItems. It forwards the notification to
        /// OnItemsChange.
        /// </summary>
        protected internal new void DoItemsChange(object Sender)
        {
            OnItemsChange(Sender);
        }

        /// <summary>
        /// Wired to the items list's OnChanging in InitItems. The snapshot is taken only when there
        /// is something selected in multi-select mode; otherwise FTempList keeps its previous
        /// contents.
        /// </summary>
        protected internal new void DoItemsChanging(object Sender)
        {
            if ((MultiSelect) && (FSelectedList.Count > 0))
            {
                FTempList.Assign(Items);
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Only stored and returned through the MaxItems property; nothing in this class reads it.
        /// </summary>
        internal System.Int32 FMaxItems;
        #endregion

        #region Public Methods
        /// <summary>
        /// Answers differently by mode: in multi-select mode an index is selected when
        /// FSelectedList contains it; in single-select mode it is selected only when it equals
        /// ItemIndex.
        /// </summary>
        protected internal bool GetSelected(int AIndex)
        {
            bool Result;
            if (FMultiSelect)
            {
                Result = FSelectedList.IndexOf(AIndex) > -1;
            }
            else
            {
                Result = AIndex == ItemIndex;
            }
            return Result;
        }

        /// <summary>
        /// Checks GetSelected before touching the list, so repeated calls with the same value
        /// neither add duplicates nor cause extra Invalidate calls. In single-select mode that
        /// check compares against ItemIndex, so the list changes only when ItemIndex disagrees with
        /// the requested value.
        /// </summary>
        protected internal void SetSelected(int AIndex, [In] bool AValue)
        {
            if (AValue)
            {
                if (!GetSelected(AIndex))
                {
                    FSelectedList.Add(AIndex);
                    Invalidate();
                }
            }
            else
            {
                if (GetSelected(AIndex))
                {
                    FSelectedList.Remove(AIndex);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// After the base class moves the current item, multi-select mode also marks the new
        /// ItemIndex as selected. Previously selected indexes stay selected, so setting ItemIndex
        /// adds to the selection rather than replacing it.
        /// </summary>
        protected internal override void SetItemIndex(int AIndex)
        {
            base.SetItemIndex(AIndex);
            if (FMultiSelect)
            {
                this[ItemIndex] = true;
            }
        }

        /// <summary>
        /// Turning multi-select on clears FRequireSelection, which drops the "no selection" entry
        /// condition in the renderers. Turning it off again does not restore FRequireSelection.
        /// </summary>
        protected internal void SetMultiSelect([In] bool AValue)
        {
            if (AValue)
            {
                FRequireSelection = false;
            }
            FMultiSelect = AValue;
            Invalidate();
        }

        /// <summary>
        /// Hooks script events only while the control is editable. OnChange submits with an empty
        /// parameter when a click handler exists. OnDblClick submits with the parameter "DblClick",
        /// which Submit recognises. When no handler exists, the empty string is hooked, so no
        /// submit script is attached.
        /// </summary>
        protected internal override void HookEvents(TIWPageContext40 AContext, TIWScriptEvents AScriptEvents)
        {
            base.HookEvents(AContext, AScriptEvents);
            if ((Editable))
            {
                AScriptEvents.HookEvent(string.Intern(@"OnChange"), SWSystem.Units.SWSystem.iif(HasOnClick(), SubmitHandler(string.Intern(@""), string.Intern(@""), false), string.Intern(@"")));
                AScriptEvents.HookEvent(string.Intern(@"OnDblClick"), SWSystem.Units.SWSystem.iif(get_OnDblClick() != null, SubmitHandler(string.Intern(@"DblClick"), string.Intern(@""), false), string.Intern(@"")));
            }
        }

        /// <summary>
        /// Applies a value posted by the browser. The first piece of the string selects ItemIndex,
        /// and in multi-select mode the remaining pieces name further selected items. Before
        /// anything is parsed, a parent that asks for update notification is told the raw value.
        /// </summary>
        protected internal new virtual void SetValue([In] string AValue)
        {
            bool[] SelectedFlags = null;
            int Index;
            int LastIndex;
            string Item;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
            {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
            }
            // A copy is taken because Fetch receives the string by reference. The multi-select
            // loop below works on whatever Fetch leaves in s.
            string s = AValue;
            string LValue = SWStrings.Units.SWStrings.Fetch(ref s, string.Intern(@"\x02"), true, true);
            // With name=value items, a posted value is matched against the text after the first
            // '=', using AnsiPos's 1-based position as the 0-based Substring start. For example,
            // for "Red=1" AnsiPos gives 4 and Substring(4) gives "1". An item without '=' gives
            // AnsiPos 0, so it is compared as a whole.
            if ((ItemsHaveValues))
            {
                // An empty posted value clears the selection. Note that the test is on the full
                // AValue, not on the fetched first piece.
                if (((AValue ?? string.Intern(@"")) == string.Intern(@"")))
                {
                    ItemIndex = -1;
                }
                else
                {
                    LastIndex = Items.Count - 1;
                    for (Index = 0; Index <= LastIndex; Index++)
                    {
                        Item = Items.get_Strings(Index) ?? string.Intern(@"");
                        if (((LValue ?? string.Intern(@"")) == Item.Substring(Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(@"="), Item))))
                        {
                            ItemIndex = Index;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Without values, the browser posts item indexes. Non-numeric text becomes -1, as
                // does the "-1" sent by the empty "no selection" option, and either clears
                // ItemIndex.
                ItemIndex = Borland.Vcl.Units.SysUtils.StrToIntDef(LValue, -1);
            }
            // Rebuilds the whole multi-selection from the posted value. It starts from the current
            // ItemIndex only, then marks each further posted item, then applies every flag through
            // the Selected indexer. Items that were not posted therefore become unselected.
            if ((FMultiSelect))
            {
                SelectedFlags = new bool[Items.Count];
                LastIndex = Items.Count - 1;
                for (Index = 0; Index <= LastIndex; Index++)
                {
                    SelectedFlags[Index] = (Index == ItemIndex);
                }
                while (((s ?? string.Intern(@"")).Length > 0))
                {
                    LValue = SWStrings.Units.SWStrings.Fetch(ref s, string.Intern(@"\x01"), true, true);
                    // When no item matches, the loop ends with Index equal to Items.Count, which
                    // the range check below rejects, so unknown values are ignored.
                    if ((ItemsHaveValues))
                    {
                        LastIndex = Items.Count - 1;
                        for (Index = 0; Index <= LastIndex; Index++)
                        {
                            Item = Items.get_Strings(Index) ?? string.Intern(@"");
                            if (((LValue ?? string.Intern(@"")) == Item.Substring(Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(@"="), Item))))
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        Index = Borland.Vcl.Units.SysUtils.StrToIntDef(LValue, -1);
                    }
                    // Rejects -1 from StrToIntDef and any out-of-range index, so a bad posted
                    // piece cannot write outside SelectedFlags.
                    if ((Index >= 0) && (Index < Items.Count))
                    {
                        SelectedFlags[Index] = true;
                    }
                }
                LastIndex = Items.Count - 1;
                for (Index = 0; Index <= LastIndex; Index++)
                {
                    this[Index] = SelectedFlags[Index];
                }
            }
            // Cleared once the posted value has been applied.
            DoRefreshControl = false;
        }
        void IWBaseInterfaces.IIWInputControl.SetValue(String AValue)
        {
            SetValue((AValue));
        }

        /// <summary>
        /// Called with the parameter produced by the hooked script handlers. Each submit fires
        /// DoChange first. The parameter "DblClick" then fires OnDblClick if one is assigned, and
        /// any other parameter, including the empty one from OnChange, fires DoClick.
        /// </summary>
        protected internal override void Submit([In] string AValue)
        {
            FSubmitParam = AValue;
            DoChange();
            if (AValue == string.Intern(@"DblClick"))
            {
                if (get_OnDblClick() != null)
                {
                    (get_OnDblClick())(this);
                }
            }
            else
            {
                DoClick();
            }
        }

        /// <summary>
        /// Builds the XML description used for asynchronous updates. It holds the control id and
        /// class, the select type, one item element per entry, and the common properties. If any
        /// step throws, the partly built tag is freed and null is returned instead of rethrowing.
        /// </summary>
        protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
        {
            TIWXMLTag Result = new TIWXMLTag(string.Intern(@"control"), null, TIWXMLTagSubType.st_Unknown);
            try
            {
                Result.AddStringParam(string.Intern(@"id"), HTMLName);
                Result.AddStringParam(string.Intern(@"class"), string.Intern(@"IWLISTBOX"));
                TIWMarkupLanguageTag SelectType;
                string pcTemp;
                string s;
                TIWMarkupLanguageTag ItemsTag;
                int LastIndex;
                int Index;
                TIWMarkupLanguageTag tag;
                SelectType = Result.Contents.AddTag(string.Intern(@"select_type"), false);
                SelectType.Contents.AddText(SWSystem.Units.SWSystem.iif(FMultiSelect, string.Intern(@"select-multiple"), string.Intern(@"select-one")), false);
                ItemsTag = Result.Contents.AddTag(string.Intern(@"items"), false);
                // An extra empty item with index -1 and FNoSelectionText is listed in
                // single-select mode when nothing is selected or a selection is not required, so
                // the user can choose "no selection".
                if (((FItemIndex == -1) || (!RequireSelection)))
                {
                    if (!(FMultiSelect))
                    {
                        TIWMarkupLanguageTag EmptyItem = ItemsTag.Contents.AddTag(string.Intern(@"item"), false);
                        EmptyItem.AddStringParam(string.Intern(@"value"), string.Intern(@""));
                        EmptyItem.AddIntegerParam(string.Intern(@"index"), -1);
                        EmptyItem.Contents.AddText(FNoSelectionText, false);
                    }
                }
                Index = 0;
                LastIndex = Items.Count - 1;
                if (LastIndex >= Index)
                {
                    do
                    {
                        pcTemp = Items.get_Strings(Index);
                        s = string.Intern(@"");
                        // With name=value items, the displayed text is what Fetch returns and the
                        // item name is what Fetch leaves in s. Otherwise the name is the item's
                        // index as text. These names are the values SetValue later matches.
                        if ((ItemsHaveValues))
                        {
                            s = pcTemp;
                            pcTemp = SWStrings.Units.SWStrings.Fetch(ref s, string.Intern(@"="), true, true);
                        }
                        else
                        {
                            s = Borland.Vcl.Units.SysUtils.IntToStr(Index);
                        }
                        tag = ItemsTag.Contents.AddTag(string.Intern(@"item"), false);
                        // The selected mark follows the active mode: ItemIndex in single-select
                        // mode, the Selected indexer in multi-select mode.
                        if ((((ItemIndex == Index) && (!FMultiSelect)) || ((this[Index]) && (FMultiSelect))))
                        {
                            tag.AddStringParam(string.Intern(@"selected"), string.Intern(@"true"));
                        }
                        tag.AddStringParam(string.Intern(@"name"), s);
                        // Item text is passed through TextToHTML before it is added, rather than
                        // being inserted raw.
                        tag.Contents.AddText(TIWBaseHTMLControl.TextToHTML(this as TIWCustomListbox, pcTemp, true, false), false);
                        Index++;
                    }
                    while (Index <= LastIndex);
                }
                RenderAsyncCommonProperties(AContext, Result, TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpCSS | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpHeight | TIWAsyncCommonPropToRender.acpWidth | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
            }
            catch (Exception)
            {
                object TempObject = Result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject);
                Result = TempObject as TIWXMLTag;
            }
            return Result;
        }

        /// <summary>
        /// Hooks the item list's change notifications to this class's handlers after the base class
        /// has set up the items.
        /// </summary>
        protected internal override void InitItems()
        {
            base.InitItems();
            auo.OnChange = DoItemsChange;
            auo.OnChanging = DoItemsChanging;
        }

        /// <summary>
        /// Creates the selection list and the item snapshot list. Every selection method and both
        /// renderers rely on FSelectedList existing. The default size is 121 by 121, which gives a
        /// SELECT size of 7 rows in RenderHTML.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FSelectedList = new TList();
            Height = 121;
            Width = 121;
            FTempList = new TStringList();
        }

        /// <summary>
        /// A mouse-down only marks the control for re-rendering.
        /// </summary>
        protected internal void MouseDownEvent(object Sender, TIWApplication Session)
        {
            Invalidate();
        }

        /// <summary>
        /// Frees both lists owned by this control before the base class disposes. FreeAndNil leaves
        /// the fields null, so later use of selection methods would fail.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            object TempList = FTempList;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempList);
            FTempList = TempList as TStringList;
            object SelectedList = FSelectedList;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref SelectedList);
            FSelectedList = SelectedList as TList;
            base.Dispose(ADispose);
        }

        /// <summary>
        /// Renders a SELECT element when the control is editable or non-editable controls are not
        /// shown as labels. Otherwise it renders a temporary label showing the current item's text.
        /// </summary>
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag Result = null;
            if ((Editable || !NonEditableAsLabel))
            {
                Result = new TIWHTMLTag(string.Intern(@"SELECT"), null, TIWMarkupLanguageTagSubType.st_Unknown);
                TIWHTMLTag DropDown;
                TIWHTMLTag Item;
                int LastIndex;
                int Index;
                string pcTemp;
                string s;
                try
                {
                    Result.AddStringParam(string.Intern(@"name"), HTMLName);
                    // Height is converted to visible rows at 16 pixels per row with integer
                    // division. For example, the default height of 121 gives 121 / 16 = 7.
                    Result.AddIntegerParam(string.Intern(@"size"), Height / 16);
                    Result.Add(SWSystem.Units.SWSystem.iif(FMultiSelect, string.Intern(@" MULTIPLE"), string.Intern(@"")));
                    if (FUseSize)
                    {
                        Result.AddIntegerParam(string.Intern(@"width"), Width);
                    }
                    if (!Enabled)
                    {
                        Result.Add(string.Intern(@" DISABLED"));
                    }
                    if (!NonEditableAsLabel)
                    {
                        Result.AddBoolParam(string.Intern(@"onClick"), true);
                        Result.AddBoolParam(string.Intern(@"onDblClick"), true);
                    }
                    // Registers a required-selection check under a name built as HTMLName + "_" +
                    // HTMLName + "[]". For example, "LB1" gives "LB1_LB1[]". The message is
                    // RSSelectionRequired formatted with FriendlyName.
                    if (Required)
                    {
                        (AContext as TIWComponent40Context).AddValidation(((HTMLName) + string.Intern(@"_")) + HTMLName + string.Intern(@"[]"), Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSSelectionRequired, new object[] {FriendlyName}));
                    }
                    if ((Items.Count > 0))
                    {
                        // Same rule as in RenderAsync: in single-select mode an option with value
                        // -1 is added when nothing is selected or a selection is not required.
                        // That value maps back to ItemIndex -1 in SetValue when items have no
                        // values.
                        if (((FItemIndex == -1) || (!RequireSelection)))
                        {
                            if (!(FMultiSelect))
                            {
                                DropDown = Result.Contents.AddTag(string.Intern(@"option"), false);
                                DropDown.Add(string.Intern(@" SELECTED"));
                                DropDown.AddIntegerParam(string.Intern(@"value"), -1);
                                DropDown.Contents.AddText(FNoSelectionText, false);
                            }
                        }
                        Index = 0;
                        LastIndex = Items.Count - 1;
                        if (LastIndex >= Index)
                        {
                            do
                            {
                                pcTemp = Items.get_Strings(Index);
                                s = string.Intern(@"");
                                // Option values come from the same split as in RenderAsync: the
                                // rest after Fetch for name=value items, otherwise the index.
                                // SetValue depends on this to map posted values back.
                                if ((ItemsHaveValues))
                                {
                                    s = pcTemp;
                                    pcTemp = SWStrings.Units.SWStrings.Fetch(ref s, string.Intern(@"="), true, true);
                                }
                                else
                                {
                                    s = Borland.Vcl.Units.SysUtils.IntToStr(Index);
                                }
                                Item = Result.Contents.AddTag(string.Intern(@"option"), false);
                                Item.Add(SWSystem.Units.SWSystem.iif(((((ItemIndex == Index) && (!FMultiSelect)) || ((this[Index]) && (FMultiSelect))) == true), string.Intern(@" SELECTED"), string.Intern(@"")));
                                Item.AddStringParam(string.Intern(@"value"), s);
                                Item.Contents.AddText(TIWBaseHTMLControl.TextToHTML(this as TIWCustomListbox, pcTemp, true, false), false);
                                Index++;
                            }
                            while (Index <= LastIndex);
                        }
                    }
                    else
                    {
                        // An empty list still gets empty text content, so the SELECT element is
                        // written with a body.
                        Result.Contents.AddText(string.Intern(@""), false);
                    }
                }
                catch (Exception)
                {
                    // On failure the partly built tag is freed and the exception is rethrown to
                    // the caller, unlike RenderAsync, which swallows it.
                    object TempObject = Result;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject);
                    Result = TempObject as TIWHTMLTag;
                    throw;
                }
            }
            else
            {
                // The label is created only for this render. It copies name, colour, tag
                // parameters, script events and size from the list box, and it is freed in the
                // finally block even if rendering throws.
                TIWLabel NoneditableLabel;
                NoneditableLabel = new TIWLabel(this);
                try
                {
                    NoneditableLabel.Name = Name;
                    NoneditableLabel.BGColor = BGColor;
                    FFriendlyName = FriendlyName;
                    NoneditableLabel.ExtraTagParams.Assign(ExtraTagParams);
                    NoneditableLabel.ScriptEvents.Assign(ScriptEvents);
                    NoneditableLabel.Width = Width;
                    NoneditableLabel.Height = Height;
                    NoneditableLabel.Caption = string.Intern(@"");
                    // With no current item the caption stays empty. With name=value items only the
                    // name part is shown; otherwise the whole entry is shown.
                    if (ItemIndex > -1)
                    {
                        if ((ItemsHaveValues))
                        {
                            NoneditableLabel.Caption = TIWBaseHTMLControl.TextToHTML(NoneditableLabel as TIWCustomLabel, Items.get_Names(ItemIndex), true, false);
                        }
                        else
                        {
                            NoneditableLabel.Caption = TIWBaseHTMLControl.TextToHTML(NoneditableLabel as TIWCustomLabel, Items.get_Strings(ItemIndex), true, false);
                        }
                    }
                    Result = NoneditableLabel.RenderHTML(AContext);
                }
                finally
                {
                    NoneditableLabel.Free();
                }
            }
            return Result;
        }

        public string GetSubmitParam()
        {
            string Result = FSubmitParam;
            return Result;
        }
        #endregion

        #region Published Controls and Components
        [Browsable(false)]
        public new TStringList Items
        {
            get
            {
                TStringList Result = base.Items;
                return Result;
            }
            set
            {
                base.Items = value;
            }
        }

        [Browsable(false)]
        public new int ItemIndex
        {
            get
            {
                int Result = base.ItemIndex;
                return Result;
            }
            set
            {
                base.ItemIndex = value;
            }
        }

        [Browsable(false)]
        public bool MultiSelect
        {
            get
            {
                bool Result = FMultiSelect;
                return Result;
            }
            set
            {
                SetMultiSelect(value);
            }
        }

        /// <summary>
        /// Clears only FSelectedList, so in single-select mode ItemIndex and the reported selection
        /// are left as they were.
        /// </summary>
        public void ResetSelection()
        {
            FSelectedList.Clear();
            Invalidate();
        }

        /// <summary>
        /// Exposes GetSelected and SetSelected as an indexer, which is used as this[Index]
        /// throughout the class.
        /// </summary>
        [Browsable(false)]
        [IndexerName(@"Selected")]
        public bool this[int AIndex]
        {
            get
            {
                bool Result = GetSelected(AIndex);
                return Result;
            }
            set
            {
                SetSelected(AIndex, value);
            }
        }

        /// <summary>
        /// These accessors lock on the instance, as do the event add and remove methods below.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick()
        {
            TNotifyEvent Result = GetOnClick();
            return Result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClick([In] TNotifyEvent AValue)
        {
            SetOnClick(AValue);
        }

        /// <summary>
        /// Holds a single handler rather than a multicast list: add replaces any current handler,
        /// and remove clears it only when the given handler is the one stored.
        /// </summary>
        public event TNotifyEvent OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnClick(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnClick() == value)
                {
                    set_OnClick(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDblClick()
        {
            TNotifyEvent Result = FOnDblClick;
            return Result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDblClick(TNotifyEvent Value)
        {
            FOnDblClick = Value;
        }

        /// <summary>
        /// Same single-handler rule as OnClick, but stored in FOnDblClick. Submit invokes it for
        /// the "DblClick" parameter, and HookEvents attaches the double-click script only while a
        /// handler is set.
        /// </summary>
        public event TNotifyEvent OnDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDblClick(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnDblClick() == value)
                {
                    set_OnDblClick(null);
                }
            }
        }

        [Browsable(true)]
        public new string Confirmation
        {
            get
            {
                string Result = base.Confirmation;
                return Result;
            }
            set
            {
                base.Confirmation = value;
            }
        }

        [Browsable(true)]
        public new bool DoSubmitValidation
        {
            get
            {
                bool Result = base.DoSubmitValidation;
                return Result;
            }
            set
            {
                base.DoSubmitValidation = value;
            }
        }

        [SpecialName]
        public new bool get_Editable()
        {
            bool Result = base.Editable;
            return Result;
        }

        [SpecialName]
        public override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }

        [Browsable(true)]
        public new TTabOrder TabOrder
        {
            get
            {
                TTabOrder Result = base.TabOrder;
                return Result;
            }
            set
            {
                base.TabOrder = value;
            }
        }

        [SpecialName]
        public override bool get_SubmitOnAsyncEvent()
        {
            bool Result = base.SubmitOnAsyncEvent;
            return Result;
        }

        [SpecialName]
        public override void set_SubmitOnAsyncEvent(bool aValue)
        {
            base.SubmitOnAsyncEvent = aValue;
        }

        [Browsable(true)]
        public int MaxItems
        {
            get
            {
                int Result = FMaxItems;
                return Result;
            }
            set
            {
                FMaxItems = value;
            }
        }
        #endregion

        #region Inherited Member Redeclarations
        /// <summary>
        /// Returns the submit procedure from the base class; the explicit interface member below
        /// routes IIWSubmitControl calls to it.
        /// </summary>
        protected internal new TSubmitProc getSubmitProc()
        {
            TSubmitProc Result = base.getSubmitProc();
            return Result;
        }

        TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
        {
            return getSubmitProc();
        }

        public new TIWControlEncode get_ControlEncode()
        {
            TIWControlEncode Result = base.ControlEncode;
            return Result;
        }

        public new void set_ControlEncode(TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }

        /// <summary>
        /// Defers entirely to the base class; a list box adds no file handling of its own.
        /// </summary>
        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }

        protected internal new bool get_NonEditableAsLabel()
        {
            bool Result = base.NonEditableAsLabel;
            return Result;
        }

        protected internal new void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }

        /// <summary>
        /// Defers to the base class for the names of the inputs this control posts.
        /// </summary>
        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }

        /// <summary>
        /// Defers to the base class to decide whether a posted field name belongs to this control.
        /// </summary>
        protected internal override bool IsForThisControl(string AName)
        {
            bool Result = base.IsForThisControl(AName);
            return Result;
        }
        #endregion
    }
}

#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 1572
#pragma warning restore 1570
#pragma warning restore 1587
#pragma warning restore 219
#pragma warning restore 108
#pragma warning restore 109
#pragma warning restore 628
