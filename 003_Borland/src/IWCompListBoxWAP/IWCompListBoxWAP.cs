/*
 * Renders a list of strings as a WML or other WAP select element, and reads the posted choice back
 * into the control. TIWCustomListComboWAP owns the string list, the selected index and the
 * no-selection option. It also supplies RenderWML, which both the combo box and the list box call
 * when the page wants WML; for any other output type each builds its own select tag. Entries are
 * plain strings posted back by index, or name=value pairs posted back by value when
 * ItemsHaveValues is set. SetValue, reached through IIWInputControl, turns the posted string into
 * ItemIndex, and in a multi-select list box also into the set of indexes kept in FSelectedList.
 * The last two classes only publish inherited properties.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWCompListBoxWAP
{
  [TUnitName("IWCompListBoxWAP")]
  public partial class TIWCustomListComboWAP : IWControlWAP.TIWCustomControlWAP, IWBaseInterfaces.IIWTabOrder
  {
		/// <summary>
		/// Created on first access through GetItems rather than in the constructor, and freed in
		/// Dispose.
		/// </summary>
		internal TStringList FItems;
		/// <summary>
		/// -1 means nothing is selected; outside loading, SetItemIndex keeps it below Items.Count.
		/// </summary>
		protected internal Int32 FItemIndex;
		/// <summary>
		/// When true, each entry is read as name=value: the part before '=' is shown and the part
		/// after it is posted back.
		/// </summary>
		protected internal bool FItemsHaveValues;
		protected internal string FNoSelectionText;
		/// <summary>
		/// When false, the no-selection option is rendered even while an item is selected.
		/// </summary>
		protected internal bool FRequireSelection;
		/// <summary>
		/// While loading, Items may not be filled yet, so the index is stored unchecked. Otherwise
		/// an index at or past Items.Count is dropped and the old one is kept: with 3 items, 3 is
		/// ignored while 2 or -1 is accepted. Negative values are not checked.
		/// </summary>
		internal void SetItemIndex(int AIndex)
		{
			if (isLoading)
			{
				FItemIndex = AIndex;
			}
			else
			{
				if (AIndex < Items.Count)
				{
					FItemIndex = AIndex;
					Invalidate();
				}
			}
		}
		/// <summary>
		/// The owned list keeps its identity and takes AValue's entries. The index is reset to -1
		/// when the new list is empty or shorter than the current one, even if the old index would
		/// still fit: going from 5 entries at index 1 to 3 entries gives -1.
		/// </summary>
		internal void SetItems([In]TStringList AValue)
		{
			if ((AValue.Count == 0) || (AValue.Count < Items.Count))
			{
				FItemIndex = -1;
			}
			Items.Assign(AValue);
			Invalidate();
		}
		/// <summary>
		/// Any edit to the list marks the control for re-rendering.
		/// </summary>
		internal void OnItemsChange(object ASender)
		{
			Invalidate();
		}
		/// <summary>
		/// Virtual so the list box can hook its own change handlers once the list exists.
		/// </summary>
		protected internal virtual void InitItems()
		{
			FItems = new TStringList();
			FItems.OnChange = new TNotifyEvent(OnItemsChange);
		}
		/// <summary>
		/// Returns the posted form of the selection: the value part for name=value entries, else
		/// the whole entry, or an empty string when the index is out of range. The value is looked
		/// up by name, so of two entries sharing a name the first one's value is returned.
		/// </summary>
		[return: TCaption]
		protected internal override string getText()
		{
			string Result;
			if ((ItemIndex > -1) && (ItemIndex < Items.Count))
			{
				if (ItemsHaveValues)
				{
					Result = Items.get_Values(Items.get_Names(ItemIndex));
				}
				else
				{
					Result = Items.get_Strings(ItemIndex);
				}
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		/// <summary>
		/// Invalidates because option values and texts both depend on this flag.
		/// </summary>
		protected internal void SetItemsHaveValues([In]bool Value)
		{
			FItemsHaveValues = Value;
			Invalidate();
		}
		/// <summary>
		/// Defaults are no selection, editable and selection required; RequireSelection goes
		/// through its virtual setter.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FItemIndex = -1;
			Editable = true;
			RequireSelection = true;
			FNoSelectionText = "-- No Selection --";
		}
		protected internal virtual void SetRequireSelection([In]bool AValue)
		{
			FRequireSelection = AValue;
		}
		/// <summary>
		/// Every read of Items passes through here, so the list exists from its first use on.
		/// </summary>
		protected internal TStringList GetItems()
		{
			if (FItems == null)
			{
				InitItems();
			}
			return FItems;
		}
		/// <summary>
		/// FreeAndNil leaves FItems null, so a later Items read would build a fresh list.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object LTemp = FItems;
			SysUtils.FreeAndNil(ref LTemp);
			FItems = LTemp as TStringList;
			base.Dispose(ADispose);
		}
		protected TStringList Items
		{
			get
			{
				return GetItems();
			}
			[param: In]
			set
			{
				SetItems(value);
			}
		}
		protected Int32 ItemIndex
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
		/// Builds the WML output shared by the combo box and the list box. An editable control
		/// becomes a select tag; a read-only one is drawn through a temporary label. For Items
		/// ["Red=1","Blue=2"] with ItemsHaveValues set and ItemIndex 1, the options are value 1
		/// "Red" and value 2 "Blue", and the select gets value 2. Without ItemsHaveValues the
		/// option values would be 0 and 1, the texts the whole entries, and the select value 1.
		/// </summary>
		public IWWapTag.TIWWAPTag RenderWML(IWWAPRenderContext.TIWBaseWAPComponentContext AContext, TSelectControlType ASelectControlType)
		{
			IWCompLabelWAP.TIWLabelWAP VLabel;
			Int32 I;
			IWMarkupLanguageTag.TIWMarkupLanguageTag VTag;
			Int32 stop;
			IWWapTag.TIWWAPTag Result = null;
			if (Editable)
			{
				Result = new IWWapTag.TIWWAPTag("select", IWMarkupLanguageTag.TIWCloseTag.cbTrue, null, default(IWWapTag.TIWWAPTagCreateMarker));
				try
				{
					Result.AddStringParam("name", Name);
					Result.AddStringParam("title", Caption);
					// List box and checkbox types let the browser pick several options.
					if ((ASelectControlType == TSelectControlType.sctListbox) || (ASelectControlType == TSelectControlType.sctCheckBox))
					{
						Result.AddStringParam("multiple", "true");
					}
					// The select's value attribute preselects the current option; it is left out
					// when nothing is selected.
					if (ItemIndex >= 0)
					{
						Result.AddStringParam("value", ItemsHaveValues ? Items.get_ValueFromIndex(ItemIndex) : SysUtils.IntToStr(ItemIndex));
					}
					Result.AddIntegerParam("tabindex", TabOrder);
					if (Items.Count > 0)
					{
						string FValue;
						string S;
						// The -1 option lets the user post no selection; it is skipped for the
						// checkbox type.
						if ((FItemIndex == -1) || !RequireSelection)
						{
							if (ASelectControlType != TSelectControlType.sctCheckBox)
							{
								IWMarkupLanguageTag.TIWMarkupLanguageTag LTag = Result.Contents.AddTag("option", false);
								LTag.AddIntegerParam("value", -1);
								LTag.Contents.AddText(FNoSelectionText, false);
							}
						}
						for (I = 0, stop = Items.Count - 1; I <= stop; I++)
						{
							FValue = Items.get_Strings(I);
							S = "";
							if (ItemsHaveValues)
							{
								S = FValue;
								// Fetch returns the part before '=' as the option text and leaves
								// the rest in S as the option value.
								FValue = SWStrings.Units.SWStrings.Fetch(ref S, "=", true, true);
							}
							else
							{
								S = SysUtils.IntToStr(I);
							}
							VTag = Result.Contents.AddTag("option", false);
							VTag.AddStringParam("value", S);
							VTag.Contents.AddText(FValue, false);
						}
					}
					else
					{
						// With no items only an empty text is added, so no option is rendered, not
						// even the no-selection one.
						Result.Contents.AddText("", false);
					}
				}
				catch (Exception)
				{
					// On any failure the half-built tag is freed before the exception is rethrown,
					// so the caller never receives a partial tag.
					object LTemp = Result;
					SysUtils.FreeAndNil(ref LTemp);
					Result = LTemp as IWWapTag.TIWWAPTag;
					throw;
				}
			}
			else
			{
				// A read-only control becomes a label that copies the name, extra parameters and
				// size; the label is freed once its tag is built.
				VLabel = new IWCompLabelWAP.TIWLabelWAP(this);
				try
				{
					VLabel.Name = Name;
					VLabel.ExtraTagParams.Assign(ExtraTagParams);
					VLabel.Width = Width;
					VLabel.Height = Height;
					VLabel.Caption = "";
					if ((Items.Count > 0) && (ItemIndex > -1) && (ItemIndex < Items.Count))
					{
						// The whole entry is shown, including '=value' when ItemsHaveValues is
						// set.
						VLabel.Caption = Items.get_Strings(ItemIndex);
					}
					Result = VLabel.RenderWAP(AContext);
				}
				finally
				{
					VLabel.Free();
				}
			}
			return Result;
		}
		/// <summary>
		/// Reads go through getText, so they give the posted form of the selection; writes go to
		/// SetText in the base class.
		/// </summary>
		[TCaption]
		[Browsable(false)]
		public string Text
		{
			[return: TCaption]
			get
			{
				return getText();
			}
			[param: In]
			[param: TCaption]
			set
			{
				SetText(value);
			}
		}
		[Browsable(true)]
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
		/// <summary>
		/// Redeclared so this class exposes TabOrder; reads and writes go straight to the base.
		/// </summary>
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
		[Browsable(true)]
		public bool RequireSelection
		{
			get
			{
				return FRequireSelection;
			}
			[param: In]
			set
			{
				SetRequireSelection(value);
			}
		}
		[TCaption]
		public string Caption
		{
			[return: TCaption]
			get
			{
				return base.Caption;
			}
			[param: In]
			[param: TCaption]
			set
			{
				base.Caption = value;
			}
		}
		public bool stored_Caption()
		{
			return base.stored_Caption();
		}
		[Browsable(true)]
		public bool ItemsHaveValues
		{
			get
			{
				return FItemsHaveValues;
			}
			[param: In]
			set
			{
				SetItemsHaveValues(value);
			}
		}
		/// <summary>
		/// Forces the static initializer of the IWCompListBoxWAP unit type to run before this class
		/// is first used.
		/// </summary>
		static TIWCustomListComboWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
		}
		public TIWCustomListComboWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		protected internal new TTabOrder get_RealTabOrder()
		{
			return base.get_RealTabOrder();
		}
		protected internal override bool ShouldRenderTabOrder { get
		{
			return base.ShouldRenderTabOrder;
		} }
		public override bool HasTabOrder { get
		{
			return base.HasTabOrder;
		} }
      /// <summary>
      /// IIWTabOrder is answered by the HasTabOrder override above, which defers to the base.
      /// </summary>
      bool IWBaseInterfaces.IIWTabOrder.HasTabOrder { get { return this.HasTabOrder; } }
  }

  [TUnitName("IWCompListBoxWAP")]
  public partial class TIWCustomComboBoxWAP : TIWCustomListComboWAP, IWBaseInterfaces.IIWInputControl
  {
		/// <summary>
		/// A combo box defaults to 121 wide by 21 high.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			Height = 21;
			Width = 121;
		}
		/// <summary>
		/// Turns a posted string into ItemIndex. When the parent asks for update notices, it is
		/// told the raw value before any parsing.
		/// </summary>
		protected internal virtual void SetValue([In]string AValue)
		{
			Int32 I;
			Int32 stop;
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			string S = AValue;
			if (ItemsHaveValues)
			{
				for (I = 0, stop = Items.Count - 1; I <= stop; I++)
				{
					// The comparison is ordinal, so matching is exact and case-sensitive; the
					// first matching entry wins.
					if (string.CompareOrdinal(S, Items.get_Values(Items.get_Names(I))) == 0)
					{
						ItemIndex = I;
						break;
					}
				}
				if (I == Items.Count)
				{
					ItemIndex = -1;
					Invalidate();
				}
			}
			else
			{
				// Only the text before the first ',' is used, and unparsable text gives -1. A
				// posted "2" selects entry 2, and "-1" from the no-selection option clears the
				// selection. A posted "7" against 3 entries is dropped by SetItemIndex, which
				// keeps the old index.
				ItemIndex = SysUtils.StrToIntDef(SWStrings.Units.SWStrings.Fetch(ref S, ",", true, true), - 1);
			}
			Invalidate();
		}
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}
		/// <summary>
		/// WML output goes to RenderWML. Any other output type gets a one-row select built here, in
		/// which option texts pass through TextToWML and the current entry is marked selected.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			Int32 I;
			IWMarkupLanguageTag.TIWMarkupLanguageTag LLabel;
			Int32 stop;
			IWMarkupLanguageTag.TIWMarkupLanguageTag VTag;
			IWWapTag.TIWWAPTag Result = null;
			if (AContext.PageContext.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
			{
				Result = RenderWML(AContext, TSelectControlType.sctCombobox);
			}
			else
			{
				Result = new IWWapTag.TIWWAPTag("select", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
				try
				{
					Result.AddStringParam("name", Name);
					Result.AddIntegerParam("size", 1);
					if (Items.Count > 0)
					{
						// When nothing is selected or a selection is optional, a -1 option marked
						// selected comes first.
						if ((FItemIndex == -1) || !RequireSelection)
						{
							VTag = Result.Contents.AddTag("option", false);
							VTag.AddStringParam("selected", "selected");
							VTag.AddIntegerParam("value", -1);
							VTag.Contents.AddText(FNoSelectionText, false);
						}
						for (I = 0, stop = Items.Count - 1; I <= stop; I++)
						{
							string FValue = Items.get_Strings(I);
							string S = "";
							if (ItemsHaveValues)
							{
								S = FValue;
								FValue = SWStrings.Units.SWStrings.Fetch(ref S, "=", true, true);
							}
							else
							{
								S = SysUtils.IntToStr(I);
							}
							LLabel = Result.Contents.AddTag("option", false);
							if (ItemIndex == I)
							{
								LLabel.AddStringParam("selected", "selected");
							}
							LLabel.AddStringParam("value", S);
							LLabel.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomComboBoxWAP.TIWCustomComboBoxWAPClassType, FValue, true, false), false);
						}
					}
					else
					{
						Result.Contents.AddText("", false);
					}
				}
				catch (Exception)
				{
					object LTemp = Result;
					SysUtils.FreeAndNil(ref LTemp);
					Result = LTemp as IWWapTag.TIWWAPTag;
					throw;
				}
			}
			return Result;
		}
		/// <summary>
		/// Hidden from the designer here; TIWComboBoxWAP publishes it.
		/// </summary>
		[Browsable(false)]
		public TStringList Items
		{
			get
			{
				return base.Items;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}
		[Browsable(false)]
		public Int32 ItemIndex
		{
			get
			{
				return base.ItemIndex;
			}
			set
			{
				base.ItemIndex = value;
			}
		}
		/// <summary>
		/// Redeclared with new so the subclass exposes Editable; reads and writes go to the base.
		/// </summary>
		public new bool Editable
		{
			get
			{
				return base.Editable;
			}
			[param: In]
			set
			{
				base.Editable = value;
			}
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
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
		static TIWCustomComboBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
		}
		public TIWCustomComboBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// This method and the ones after it forward IIWInputControl members to the base control's
		/// implementation.
		/// </summary>
		protected internal new IWTypes.TIWControlEncode get_ControlEncode()
		{
			return base.ControlEncode;
		}
		protected internal new void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}
		protected internal new void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}
		protected internal new bool get_NonEditableAsLabel()
		{
			return base.NonEditableAsLabel;
		}
		protected internal new void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		protected internal new void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}
		protected internal new bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
      IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
      bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
  }

  [TUnitName("IWCompListBoxWAP")]
  public partial class TIWCustomListBoxWAP : TIWCustomListComboWAP, IWBaseInterfaces.IIWInputControl
  {
		/// <summary>
		/// Indexes of the selected entries in multi-select mode, in the order they were added.
		/// </summary>
		protected internal TList FSelectedList;
		/// <summary>
		/// Snapshot of Items taken just before a change, so selections can be moved to the entries'
		/// new positions.
		/// </summary>
		protected internal TStringList FTempList;
		protected internal bool FMultiSelect;
		protected internal bool GetSelected(int AIndex)
		{
			bool Result;
			if (FMultiSelect)
			{
				// it's a multi select, check the selected list for this index
				Result = FSelectedList.IndexOf(AIndex) > -1;
			}
			else
			{
				// not a multi select
				Result = AIndex == ItemIndex;
			}
			return Result;
		}
		/// <summary>
		/// In multi-select mode the GetSelected check keeps an index from being added twice.
		/// Deselecting removes the index if it is present. Both paths act on FSelectedList whatever
		/// MultiSelect is.
		/// </summary>
		protected internal void SetSelected(int AIndex, [In]bool AValue)
		{
			if (AValue)
			{
				// selecting an item
				if (!GetSelected(AIndex))
				{
					FSelectedList.Add(AIndex);
				}
			}
			else
			{
				FSelectedList.Remove(AIndex);
			}
			Invalidate();
		}
		/// <summary>
		/// Replaces the base OnChange handler with DoItemsChange and adds DoItemsChanging. The list
		/// is then snapshotted before each change, and selections are remapped after it.
		/// </summary>
		protected internal override void InitItems()
		{
			base.InitItems();
			FItems.OnChange = new TNotifyEvent(DoItemsChange);
			FItems.OnChanging = new TNotifyEvent(DoItemsChanging);
		}
		/// <summary>
		/// MultiSelect is set on the field, not through SetMultiSelect, so RequireSelection stays
		/// true as the base set it.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			Height = 21;
			Width = 121;
			FSelectedList = new TList();
			FMultiSelect = true;
			FTempList = new TStringList();
		}
		/// <summary>
		/// Remaps selected indexes after the list changed. Each snapshot entry that was selected
		/// and still occurs in Items is re-selected at the position IndexOf finds for it. Old
		/// ["A","B","C"] with {1,2}, then "X" inserted first, gives {2,3}; deleting "B" instead
		/// gives {1}. Duplicate strings map to their first occurrence.
		/// </summary>
		protected internal void DoItemsChange(object Sender)
		{
			Int32 I;
			Int32 stop;
			// Single-select lists and lists with nothing selected need no remapping.
			if (!MultiSelect || (FSelectedList.Count <= 0))
			{
				return;
			}
			TList LNewSel = new TList();
			try
			{
				for (I = 0, stop = FTempList.Count - 1; I <= stop; I++)
				{
					if (Items.IndexOf(FTempList.get_Strings(I)) >= 0)
					{
						// item found
						if (FSelectedList.IndexOf(I) >= 0)
						{
							LNewSel.Add(Items.IndexOf(FTempList.get_Strings(I)));
						}
					}
				}
				FSelectedList.Clear();
				FSelectedList.Assign(LNewSel, TListAssignOp.laCopy, null);
			}
			finally
			{
				object LTemp = LNewSel;
				SysUtils.FreeAndNil(ref LTemp);
				LNewSel = LTemp as TList;
			}
		}
		/// <summary>
		/// Must run before DoItemsChange for the same edit. It copies the entries as they were,
		/// which are what the selected indexes refer to.
		/// </summary>
		protected internal void DoItemsChanging(object Sender)
		{
			if (!MultiSelect || (FSelectedList.Count <= 0))
			{
				return;
			}
			FTempList.Assign(Items);
		}
		/// <summary>
		/// Enabling multi-select clears the field directly, bypassing SetRequireSelection;
		/// disabling leaves RequireSelection as it was.
		/// </summary>
		protected internal void SetMultiSelect([In]bool AValue)
		{
			if (AValue)
			{
				FRequireSelection = false;
			}
			FMultiSelect = AValue;
		}
		/// <summary>
		/// Reads the posted string into ItemIndex and then, in multi-select mode, into
		/// FSelectedList.
		/// </summary>
		protected internal virtual void SetValue([In]string AValue)
		{
			Int32 I;
			Int32 stop;
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			string S = AValue;
			if (ItemsHaveValues)
			{
				for (I = 0, stop = Items.Count - 1; I <= stop; I++)
				{
					// As in the combo box, the match is on the value part.
					if (string.CompareOrdinal(S, Items.get_Values(Items.get_Names(I))) == 0)
					{
						ItemIndex = I;
						break;
					}
				}
				if (I == Items.Count)
				{
					ItemIndex = -1;
					Invalidate();
				}
			}
			else
			{
				// ItemIndex takes the first index of a multi-choice post such as "1;3" (WML joins
				// the choices with ';') or "1,3" (the form joins repeated XHTML-MP fields with
				// ',').
				ItemIndex = SysUtils.StrToIntDef(SWStrings.Units.SWStrings.Fetch(ref S, SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.Pos(";", S) > 0, ";", ","), true, true), -1);
			}
			if (FMultiSelect)
			{
				// A multi-select list box selects every posted choice, which its render marks.
				FSelectedList.Clear();
				// S is refilled from AValue because the ItemIndex step may have consumed part of
				// it. For "0,2" with three plain entries, this gives ItemIndex 0 and selections
				// {0,2}; choices that match no entry are skipped.
				S = AValue;
				// The loop relies on Fetch shortening S on each pass.
				while (S != null && S.Length > 0)
				{
					// The separator is chosen from the whole posted value, so ';' wins when both
					// separators occur.
					string LChoice = SWStrings.Units.SWStrings.Fetch(ref S, SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.Pos(";", AValue) > 0, ";", ","), true, true);
					for (I = 0, stop = Items.Count - 1; I <= stop; I++)
					{
						if (ItemsHaveValues ? string.CompareOrdinal(LChoice, Items.get_Values(Items.get_Names(I))) == 0 : SysUtils.StrToIntDef(LChoice, -1) == I)
						{
							FSelectedList.Add(I);
							break;
						}
					}
				}
			}
			Invalidate();
		}
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}
		/// <summary>
		/// Frees the snapshot and the selection list before the base frees Items.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object LTemp = FTempList;
			SysUtils.FreeAndNil(ref LTemp);
			FTempList = LTemp as TStringList;
			object LList = FSelectedList;
			SysUtils.FreeAndNil(ref LList);
			FSelectedList = LList as TList;
			base.Dispose(ADispose);
		}
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			Int32 I;
			IWMarkupLanguageTag.TIWMarkupLanguageTag LLabel;
			Int32 stop;
			IWMarkupLanguageTag.TIWMarkupLanguageTag VTag;
			IWWapTag.TIWWAPTag Result = null;
			if (AContext.PageContext.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
			{
				Result = RenderWML(AContext, TSelectControlType.sctListbox);
			}
			else
			{
				Result = new IWWapTag.TIWWAPTag("select", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
				try
				{
					Result.AddStringParam("name", Name);
					// The visible row count is Height / 16 rounded down: the default 21 gives 1,
					// and a height of 80 gives 5.
					Result.AddIntegerParam("size", Height / 16);
					// Adds the bare multiple attribute, or an empty string, depending on
					// FMultiSelect.
					Result.Add(SWSystem.Units.SWSystem.iif(FMultiSelect, "multiple", ""));
					if (Items.Count > 0)
					{
						if ((FItemIndex == -1) || !RequireSelection)
						{
							// Multi-select lists never get the -1 option in this output.
							if (!FMultiSelect)
							{
								VTag = Result.Contents.AddTag("option", false);
								VTag.AddStringParam("selected", "selected");
								VTag.AddIntegerParam("value", -1);
								VTag.Contents.AddText(FNoSelectionText, false);
							}
						}
						for (I = 0, stop = Items.Count - 1; I <= stop; I++)
						{
							string FValue = Items.get_Strings(I);
							string S = "";
							if (ItemsHaveValues)
							{
								S = FValue;
								FValue = SWStrings.Units.SWStrings.Fetch(ref S, "=", true, true);
							}
							else
							{
								S = SysUtils.IntToStr(I);
							}
							LLabel = Result.Contents.AddTag("option", false);
							// Single-select marks ItemIndex; multi-select marks the indexes held
							// in FSelectedList, read through the Selected indexer.
							if (((ItemIndex == I) && !FMultiSelect) || (this[I] && FMultiSelect))
							{
								LLabel.AddStringParam("selected", "selected");
							}
							LLabel.AddStringParam("value", S);
							LLabel.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomListBoxWAP.TIWCustomListBoxWAPClassType, FValue, true, false), false);
						}
					}
					else
					{
						Result.Contents.AddText("", false);
					}
				}
				catch (Exception)
				{
					object LTemp = Result;
					SysUtils.FreeAndNil(ref LTemp);
					Result = LTemp as IWWapTag.TIWWAPTag;
					throw;
				}
			}
			return Result;
		}
		/// <summary>
		/// Clears only the multi-select set; ItemIndex is left unchanged.
		/// </summary>
		public void ResetSelection()
		{
			FSelectedList.Clear();
			Invalidate();
		}
		[Browsable(false)]
		public TStringList Items
		{
			get
			{
				return base.Items;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}
		[Browsable(false)]
		public Int32 ItemIndex
		{
			get
			{
				return base.ItemIndex;
			}
			set
			{
				base.ItemIndex = value;
			}
		}
		/// <summary>
		/// IndexerName makes the compiled indexer property Selected; reads and writes go through
		/// GetSelected and SetSelected.
		/// </summary>
		[IndexerName("Selected")]
		[Browsable(false)]
		public bool this[Int32 AIndex]
		{
			get
			{
				return GetSelected(AIndex);
			}
			[param: In]
			set
			{
				SetSelected(AIndex, value);
			}
		}
		[Browsable(false)]
		public bool MultiSelect
		{
			get
			{
				return FMultiSelect;
			}
			[param: In]
			set
			{
				SetMultiSelect(value);
			}
		}
		public new bool Editable
		{
			get
			{
				return base.Editable;
			}
			[param: In]
			set
			{
				base.Editable = value;
			}
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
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
		static TIWCustomListBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
		}
		public TIWCustomListBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// This method and the ones after it forward IIWInputControl members to the base control's
		/// implementation.
		/// </summary>
		protected internal new IWTypes.TIWControlEncode get_ControlEncode()
		{
			return base.ControlEncode;
		}
		protected internal new void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}
		protected internal new void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}
		protected internal new bool get_NonEditableAsLabel()
		{
			return base.NonEditableAsLabel;
		}
		protected internal new void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		protected internal new void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}
		protected internal new bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
      IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
      bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
  }

  [TUnitName("IWCompListBoxWAP")]
  public partial class TIWComboBoxWAP : TIWCustomComboBoxWAP
  {
		/// <summary>
		/// Publishes Items and ItemIndex to the designer; storage and rules stay in the base
		/// classes.
		/// </summary>
		[Browsable(true)]
		public TStringList Items
		{
			get
			{
				return base.Items;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}
		[Browsable(true)]
		public Int32 ItemIndex
		{
			get
			{
				return base.ItemIndex;
			}
			set
			{
				base.ItemIndex = value;
			}
		}
		static TIWComboBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
		}
		public TIWComboBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
  }

  [TUnitName("IWCompListBoxWAP")]
  public partial class TIWListBoxWAP : TIWCustomListBoxWAP
  {
		/// <summary>
		/// Publishes Items, ItemIndex and MultiSelect to the designer; storage and rules stay in
		/// the base classes.
		/// </summary>
		[Browsable(true)]
		public TStringList Items
		{
			get
			{
				return base.Items;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}
		[Browsable(true)]
		public Int32 ItemIndex
		{
			get
			{
				return base.ItemIndex;
			}
			set
			{
				base.ItemIndex = value;
			}
		}
		[Browsable(true)]
		public bool MultiSelect
		{
			get
			{
				return base.MultiSelect;
			}
			[param: In]
			set
			{
				base.MultiSelect = value;
			}
		}
		static TIWListBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
		}
		public TIWListBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
  }
}
