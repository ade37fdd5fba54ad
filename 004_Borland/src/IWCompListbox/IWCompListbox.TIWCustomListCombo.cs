/*
 * Holds the shared state and behavior of a list-style web control: a string list of items, a
 * selected index, colors and change notification. Items are created lazily by GetItems through the
 * virtual InitItems, and changes to the list, the selection, the sort order, BGColor or
 * ItemsHaveValues call Invalidate, with DoRefreshControl also set for list and selection changes.
 * The selected text is derived from Items and ItemIndex in getText, and a changed selection raises
 * OnChange through DoChange only during callback processing. HookEvents, RenderScripts and
 * RenderStyle add script handlers, an init call and a background rule at render time, while the
 * async events only pass through to the base control.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWCompListbox
{
  /// <summary>
  /// Base class for list and combo controls; Items, ItemIndex and Sorted stay protected here, so a
  /// subclass chooses which of them to publish.
  /// </summary>
  [global::Borland.Delphi.TUnitName("IWCompListbox")]
  public class TIWCustomListCombo : IWControl.TIWCustomControl
	{
		/// <summary>
		/// Read only by RenderScripts, where it picks one of two values placed in the generated
		/// init call.
		/// </summary>
		internal bool FAutoHideOnMenuActivation;
		/// <summary>
		/// Stays null until GetItems first runs InitItems; Dispose frees it and sets it back to
		/// null.
		/// </summary>
		internal global::Borland.Vcl.TStringList FItems;

		protected internal global::Borland.Vcl.TColor FBGColor;
		/// <summary>
		/// -1 means no selection; InitControl, SetItems and getText can each reset it to -1.
		/// </summary>
		protected internal int FItemIndex;
		/// <summary>
		/// When true, getText returns only the part of the selected item after the position AnsiPos
		/// finds, not the whole item string.
		/// </summary>
		protected internal bool FItemsHaveValues;
		protected internal bool FRequireSelection;
		protected internal string FNoSelectionText;
		/// <summary>
		/// Holds a single handler, not a multicast list; the OnChange event accessors replace or
		/// clear it.
		/// </summary>
		protected internal global::Borland.Vcl.TNotifyEvent FOnChange;
		protected internal bool FUseSize;
		protected internal bool FRequired;
		/// <summary>
		/// Only HookEvents reads this, so changing it takes effect the next time handlers are
		/// hooked.
		/// </summary>
		protected internal global::Borland.Vcl.TColor FFocusColor;

		/// <summary>
		/// Hidden from the designer; reads go to getText, which derives the value from Items and
		/// ItemIndex instead of storing it.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string Text
		{
			[return: global::Borland.Vcl.TCaption]
			get
			{
				return getText();
			}
			[param: global::System.Runtime.InteropServices.In]
			[param: global::Borland.Vcl.TCaption]
			set
			{
				SetText(value);
			}
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public bool get_Enabled()
		{
			return base.Enabled;
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		public bool stored_Enabled()
		{
			return (bool)(base.stored_Enabled());
		}
		/// <summary>
		/// Writes go through SetBGColor so the control is invalidated and re-rendered with the new
		/// background rule.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.TColor BGColor
		{
			get
			{
				return FBGColor;
			}
			[param: global::System.Runtime.InteropServices.In]
			set
			{
				SetBGColor(value);
			}
		}
		[global::System.ComponentModel.Browsable(true)]
		public override global::Borland.Vcl.TStringList ExtraTagParams
		{
			get
			{
				return base.ExtraTagParams;
			}
			[param: global::System.Runtime.InteropServices.In]
			set
			{
				base.ExtraTagParams = value;
			}
		}
		[global::System.ComponentModel.Browsable(true)]
		public global::IWFont.TIWFont WebFont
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
		/// <summary>
		/// Unlike BGColor, assigning here stores the value without calling Invalidate.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.TColor FocusColor
		{
			get
			{
				return FFocusColor;
			}
			set
			{
				FFocusColor = value;
			}
		}
		[global::System.ComponentModel.Browsable(true)]
		public bool AutoHideOnMenuActivation
		{
			get
			{
				return FAutoHideOnMenuActivation;
			}
			set
			{
				FAutoHideOnMenuActivation = value;
			}
		}
		/// <summary>
		/// Routed through SetItemsHaveValues so a change invalidates the control, since getText
		/// then returns a different slice of the item.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		public bool ItemsHaveValues
		{
			get
			{
				return FItemsHaveValues;
			}
			[param: global::System.Runtime.InteropServices.In]
			set
			{
				SetItemsHaveValues(value);
			}
		}
		[global::System.ComponentModel.Browsable(true)]
		public string NoSelectionText
		{
			get
			{
				return FNoSelectionText;
			}
			set
			{
				FNoSelectionText = value;
			}
		}
		[global::System.ComponentModel.Browsable(true)]
		public bool Required
		{
			get
			{
				return FRequired;
			}
			set
			{
				FRequired = value;
			}
		}
		/// <summary>
		/// Routed through the virtual SetRequireSelection so a subclass can react; InitControl also
		/// sets this through the property.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		public bool RequireSelection
		{
			get
			{
				return FRequireSelection;
			}
			[param: global::System.Runtime.InteropServices.In]
			set
			{
				SetRequireSelection(value);
			}
		}
		[global::System.ComponentModel.Browsable(true)]
		public IWScriptEvents.TIWScriptEvents ScriptEvents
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
		/// <summary>
		/// Synchronized methods lock on this instance, so reads and writes of FOnChange from
		/// different threads do not interleave.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public global::Borland.Vcl.TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(global::Borland.Vcl.TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		/// <summary>
		/// Only one handler is kept: adding a second handler replaces the first rather than
		/// combining them.
		/// </summary>
		public event global::Borland.Vcl.TNotifyEvent OnChange
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Clears the handler only when the one being removed is the one stored; removing
				// any other delegate leaves FOnChange unchanged.
				if ((object)get_OnChange() == (object)value) set_OnChange(null);
			}
		}
		/// <summary>
		/// Routed through SetUseSize, which keeps the base RenderSize flag equal to FUseSize.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		public bool UseSize
		{
			get
			{
				return FUseSize;
			}
			[param: global::System.Runtime.InteropServices.In]
			set
			{
				SetUseSize(value);
			}
		}
		/// <summary>
		/// This accessor pair and the event below only forward to the base control; the same
		/// pattern repeats for each async event down to OnAsyncSelect.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncClick()
		{
			return base.get_OnAsyncClick();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncClick(Value);
		}
		/// <summary>
		/// Declared new so the inherited event is re-exposed publicly, while add and remove still
		/// go to the base event's storage.
		/// </summary>
		public new event IWControl.TIWAsyncEvent OnAsyncClick
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncClick += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncClick -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncDoubleClick()
		{
			return base.get_OnAsyncDoubleClick();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncDoubleClick(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncDoubleClick(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncDoubleClick
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncDoubleClick += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncDoubleClick -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncChange()
		{
			return base.get_OnAsyncChange();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncChange(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncChange(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncChange
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncChange += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncChange -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncEnter()
		{
			return base.get_OnAsyncEnter();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncEnter(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncEnter(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncEnter
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncEnter += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncEnter -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncExit()
		{
			return base.get_OnAsyncExit();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncExit(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncExit(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncExit
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncExit += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncExit -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyDown()
		{
			return base.get_OnAsyncKeyDown();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncKeyDown(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncKeyDown(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncKeyDown
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncKeyDown += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncKeyDown -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyUp()
		{
			return base.get_OnAsyncKeyUp();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncKeyUp(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncKeyUp(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncKeyUp
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncKeyUp += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncKeyUp -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyPress()
		{
			return base.get_OnAsyncKeyPress();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncKeyPress(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncKeyPress(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncKeyPress
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncKeyPress += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncKeyPress -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseDown()
		{
			return base.get_OnAsyncMouseDown();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseDown(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseDown
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseDown += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseDown -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseMove()
		{
			return base.get_OnAsyncMouseMove();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseMove(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseMove
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseMove += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseMove -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseOver()
		{
			return base.get_OnAsyncMouseOver();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseOver(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseOver
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseOver += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseOver -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseOut()
		{
			return base.get_OnAsyncMouseOut();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseOut(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseOut
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseOut += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseOut -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseUp()
		{
			return base.get_OnAsyncMouseUp();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseUp(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseUp
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseUp += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseUp -= value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncSelect()
		{
			return base.get_OnAsyncSelect();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncSelect(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncSelect(Value);
		}
		public new event IWControl.TIWAsyncEvent OnAsyncSelect
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncSelect += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncSelect -= value;
			}
		}

		/// <summary>
		/// Virtual so a subclass can build a different list; wiring OnChange here means every edit
		/// to the list reaches OnItemsChange.
		/// </summary>
		protected internal virtual void InitItems()
		{
			FItems = new TListComboItems(this);
			FItems.OnChange = OnItemsChange;
		}
		/// <summary>
		/// The stored value is emitted later by RenderStyle, so the control is invalidated to
		/// render it again.
		/// </summary>
		protected internal void SetBGColor([global::System.Runtime.InteropServices.In] global::Borland.Vcl.TColor Value)
		{
			FBGColor = Value;
			base.Invalidate();
		}
		/// <summary>
		/// Setting DoRefreshControl as well as invalidating marks the control for a refresh after
		/// any item is added, removed or changed.
		/// </summary>
		protected internal void OnItemsChange(object ASender)
		{
			DoRefreshControl = true;
			base.Invalidate();
		}
		/// <summary>
		/// Checks for an assigned handler first, since FOnChange may be null; this control is
		/// passed as the sender.
		/// </summary>
		protected internal void DoChange()
		{
			if ((object)get_OnChange() != null)
			{
				get_OnChange()(this);
			}
		}
		/// <summary>
		/// Sort state lives on the item list itself, not in a field of this control.
		/// </summary>
		protected internal bool GetSorted()
		{
			return (bool)(Items.Sorted);
		}
		/// <summary>
		/// Reading ItemIndex and Items here can have side effects: Items may create the list, and
		/// an out-of-range index is reset.
		/// </summary>
		[return: global::Borland.Vcl.TCaption]
		protected internal override string getText()
		{
			string result = default(string);
			// Only an index from 0 to Count-1 selects an item; for example, with 3 items only 0, 1
			// and 2 reach this branch.
			if (ItemIndex > -1 && ItemIndex < Items.Count)
			{
				if (ItemsHaveValues == true)
				{
					// Delphi Copy is 1-based, so starting at the found position plus one and
					// asking for the full string length copies everything after that position to
					// the end.
					result = global::Borland.Delphi.Units.System.Copy(Items.get_Strings(ItemIndex), checked(SysUtils.AnsiPos("", Items.get_Strings(ItemIndex)) + 1), Items.get_Strings(ItemIndex)?.Length ?? 0);
				}
				else
				{
					result = Items.get_Strings(ItemIndex);
				}
			}
			else
			{
				// An index at or beyond Count is reset to -1 through SetItemIndex; an index below
				// -1 is left as is, and both cases return an empty result.
				if (ItemIndex >= Items.Count)
				{
					ItemIndex = -1;
				}
				result = "";
			}
			return result;
		}
		/// <summary>
		/// The base handlers are hooked first; this control adds its own only when it is editable.
		/// </summary>
		protected internal override void HookEvents([global::System.Runtime.InteropServices.In] global::IWRenderContext.TIWPageContext40 AContext, [global::System.Runtime.InteropServices.In] global::IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			base.HookEvents(AContext, AScriptEvents);
			if (Editable)
			{
				// RenderOnChangeIntoTag returns false in this class, so this hook is added unless
				// a subclass overrides it to return true for the user agent.
				if (!RenderOnChangeIntoTag(AContext.WebApplication.Request.UserAgent))
				{
					// The submit handler is hooked only when an OnChange handler is assigned;
					// otherwise the hook gets an empty script.
					AScriptEvents.HookEvent("", SWSystem.Units.SWSystem.iif((object)get_OnChange() != null, SubmitHandler("", "", false), ""));
				}
				// Focus and background color handlers are hooked only when FocusColor no longer
				// converts back to the constant InitControl assigns it.
				if ((IWColor.Units.IWColor.toTColor(FocusColor) != unchecked((global::Borland.Vcl.TColor)0x1FFFFFFF)))
				{
					AScriptEvents.HookEvent("", "" + IWColor.Units.IWColor.ColorToRGBString(FocusColor) + "");
					AScriptEvents.HookEvent("", "" + IWColor.Units.IWColor.ColorToRGBString(BGColor) + "");
				}
			}
		}
		/// <summary>
		/// Reads Items before assigning, so the current list is created if it does not exist yet.
		/// </summary>
		protected internal void SetItems([global::System.Runtime.InteropServices.In] global::Borland.Vcl.TStringList AValue)
		{
			// The selection is cleared when the new list is empty or shorter than the current one;
			// for example, 5 items with index 3 replaced by 2 items gives -1, but 6 new items keep
			// index 3.
			if ((AValue.Count == 0) || (AValue.Count < Items.Count))
			{
				FItemIndex = -1;
			}
			// FItemIndex is written directly above, so shrinking the list never raises OnChange,
			// and Assign changing the list still triggers OnItemsChange.
			Items.Assign(AValue);
			base.Invalidate();
		}
		/// <summary>
		/// Lazy creation means callers that use Items never see a null list, while FItems itself
		/// can still be null.
		/// </summary>
		protected internal global::Borland.Vcl.TStringList GetItems()
		{
			if ((object)FItems == null)
			{
				InitItems();
			}
			return FItems;
		}
		/// <summary>
		/// Virtual so subclasses can change how a selection is applied.
		/// </summary>
		protected internal virtual void SetItemIndex([global::System.Runtime.InteropServices.In] int AIndex)
		{
			// While loading, the value is stored unchecked, because the items may not be loaded
			// yet.
			if (isLoading)
			{
				FItemIndex = AIndex;
			}
			else
			{
				// Only an index below Count that differs from the current one is applied; with 3
				// items, 3 is ignored, while -1 is accepted and clears the selection.
				if ((AIndex < Items.Count) && FItemIndex != AIndex)
				{
					FItemIndex = AIndex;
					DoRefreshControl = true;
					base.Invalidate();
					// OnChange is raised only while the application is processing a callback; if
					// no web application is found, the null-conditional yields false and no event
					// fires.
					IWApplication.TIWApplication LApplication = IWCompListbox.Units.IWCompListbox.GetWebApplication(this);
					if (LApplication?.CallBackProcessing == true)
					{
						DoChange();
					}
				}
			}
		}
		/// <summary>
		/// Stores the flag without invalidating; subclasses that override this can add their own
		/// handling.
		/// </summary>
		protected internal virtual void SetRequireSelection([global::System.Runtime.InteropServices.In] bool AValue)
		{
			FRequireSelection = AValue;
		}
		/// <summary>
		/// Sorting is applied to the item list itself, then the control is invalidated to show the
		/// new order.
		/// </summary>
		protected internal void SetSorted([global::System.Runtime.InteropServices.In] bool AValue)
		{
			Items.Sorted = AValue;
			base.Invalidate();
		}
		/// <summary>
		/// RenderSize is assigned first so the base control's size rendering follows the same flag
		/// that UseSize reports.
		/// </summary>
		protected internal void SetUseSize([global::System.Runtime.InteropServices.In] bool AValue)
		{
			RenderSize = AValue;
			FUseSize = AValue;
		}
		/// <summary>
		/// Changing this changes what getText returns for the same selection.
		/// </summary>
		protected internal void SetItemsHaveValues([global::System.Runtime.InteropServices.In] bool Value)
		{
			FItemsHaveValues = Value;
			base.Invalidate();
		}
		/// <summary>
		/// The base scripts are rendered first, then an init call built from HTMLName and
		/// FAutoHideOnMenuActivation is queued on the component context.
		/// </summary>
		protected internal override void RenderScripts([global::System.Runtime.InteropServices.In] global::IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			base.RenderScripts(AComponentContext);
			global::IWRenderContext.TIWComponent40Context LPageContext = AComponentContext as global::IWRenderContext.TIWComponent40Context;
			LPageContext.AddToIWCLInitProc("" + HTMLName + "" + HTMLName + "" + SWSystem.Units.SWSystem.iif(FAutoHideOnMenuActivation, "", "") + "");
		}
		/// <summary>
		/// Sets defaults after the base initialization; both colors start as the same constant that
		/// HookEvents and RenderStyle compare against.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FBGColor = IWColor.Units.IWColor.fromTColor(unchecked((global::Borland.Vcl.TColor)0x1FFFFFFF));
			FNeedsFormTag = true;
			// Goes through the property and so through the virtual SetRequireSelection, unlike the
			// neighbouring fields which are written directly.
			RequireSelection = true;
			FRequired = false;
			FNoSelectionText = "";
			FItemIndex = -1;
			FCanReceiveFocus = true;
			FFocusColor = IWColor.Units.IWColor.fromTColor(unchecked((global::Borland.Vcl.TColor)0x1FFFFFFF));
			Enabled = true;
			FUseSize = true;
		}
		/// <summary>
		/// Returns false here, so HookEvents always hooks its change script unless a subclass
		/// overrides this for a given user agent.
		/// </summary>
		protected internal virtual bool RenderOnChangeIntoTag([global::System.Runtime.InteropServices.In] string AUserAgent)
		{
			bool result = default(bool);
			return result;
		}
		/// <summary>
		/// The tab order is skipped only when the control is not editable and NonEditableAsLabel is
		/// set; in every other case it is rendered.
		/// </summary>
		protected internal override bool get_ShouldRenderTabOrder()
		{
			return !(!Editable && NonEditableAsLabel);
		}
		/// <summary>
		/// Reads go through GetItems, which creates the list on first use; writes go through
		/// SetItems, which copies the given list with Assign.
		/// </summary>
		protected internal global::Borland.Vcl.TStringList Items
		{
			get
			{
				return GetItems();
			}
			set
			{
				SetItems(value);
			}
		}
		/// <summary>
		/// Reads return the raw field, while writes go through SetItemIndex and its range and
		/// loading checks.
		/// </summary>
		protected internal int ItemIndex
		{
			get
			{
				return FItemIndex;
			}
			set
			{
				SetItemIndex(value);
			}
		}
		/// <summary>
		/// Sorted has no field of its own; both directions delegate to Items.Sorted.
		/// </summary>
		protected internal bool Sorted
		{
			get
			{
				return GetSorted();
			}
			set
			{
				SetSorted(value);
			}
		}
		/// <summary>
		/// The list is released before base disposal runs.
		/// </summary>
		protected override void Dispose([global::System.Runtime.InteropServices.In] bool ADispose)
		{
			// FreeAndNil takes an object by reference, so the list is moved into an object
			// variable, freed, and the nulled result copied back into FItems.
			object LItems = FItems;
			SysUtils.FreeAndNil(ref LItems);
			FItems = LItems as global::Borland.Vcl.TStringList;
			base.Dispose(ADispose);
		}
		/// <summary>
		/// The selection is cleared before the items; outside loading, this goes through
		/// SetItemIndex and can raise OnChange during a callback if an item was selected.
		/// </summary>
		public virtual void Clear()
		{
			ItemIndex = -1;
			Items.Clear();
		}
		/// <summary>
		/// Extends the base style string rather than replacing it.
		/// </summary>
		public override string RenderStyle([global::System.Runtime.InteropServices.In] global::IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			string result = default(string);
			result = base.RenderStyle(AContext);
			// A background rule is appended only when BGColor no longer converts back to the
			// constant InitControl assigns it.
			if (IWColor.Units.IWColor.toTColor(BGColor) != unchecked((global::Borland.Vcl.TColor)0x1FFFFFFF))
			{
				result = result + "" + IWColor.Units.IWColor.ColorToRGBString(BGColor) + "";
			}
			return result;
		}

		public TIWCustomListCombo(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Forces the static initializer of the IWCompListbox unit class to run before this type is
		/// first used.
		/// </summary>
		static TIWCustomListCombo()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
		}
	}
}
