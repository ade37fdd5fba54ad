/*
 * Provides WAP list box controls that keep their selection either as a single ItemIndex or, in
 * multi-select mode, as a list of selected item indices. InitItems wires the item list's change
 * events. DoItemsChanging snapshots the item strings before an edit, and DoItemsChange afterwards
 * moves the stored indices to the strings' new positions. SetValue applies a posted form value to
 * ItemIndex. RenderWAP turns the items and the selection into WML through the inherited renderer,
 * or into a select element with one option per item.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace IWCompListBoxWAP
{
	/// <summary>
	/// List box base class; InitControl turns multi-select on by default, so Selected reads
	/// FSelectedList rather than ItemIndex unless MultiSelect is cleared.
	/// </summary>
	[TUnitName("IWCompListBoxWAP")]
	public class TIWCustomListBoxWAP : TIWCustomListComboWAP, IWBaseInterfaces.IIWInputControl
	{
		/// <summary>
		/// Indices of the selected items in multi-select mode; DoItemsChange rewrites it after each
		/// item edit so the indices follow their strings.
		/// </summary>
		protected internal TList FSelectedList;
		/// <summary>
		/// Copy of the item strings that DoItemsChanging takes just before an edit; DoItemsChange
		/// reads it back to find where each selected string moved.
		/// </summary>
		protected internal TStringList FTempList;
		protected internal bool FMultiSelect;
		/// <summary>
		/// In multi-select mode an index counts as selected when it is in FSelectedList; otherwise
		/// only the single ItemIndex is selected.
		/// </summary>
		protected internal bool GetSelected(int AIndex)
		{
			bool TempResult;
			if (FMultiSelect)
			{
				TempResult = FSelectedList.IndexOf(AIndex) > -1;
			}
			else
			{
				TempResult = AIndex == ItemIndex;
			}
			return TempResult;
		}
		/// <summary>
		/// Selecting adds the index once, so repeated calls leave no duplicates, and deselecting
		/// removes it. In single-select mode GetSelected already reports ItemIndex as selected, so
		/// that index is not added to the list.
		/// </summary>
		protected internal void SetSelected(int AIndex, [In] bool AValue)
		{
			if (AValue)
			{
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
		/// Hooks the change events after the base has created the item list, so the selection
		/// remapping runs around every edit of Items.
		/// </summary>
		protected internal override void InitItems()
		{
			base.InitItems();
			FItems.OnChange = DoItemsChange;
			FItems.OnChanging = DoItemsChanging;
		}
		/// <summary>
		/// Default size is 121 by 21 pixels; at 21 pixels high, RenderWAP emits size 1 (21 / 16).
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
		protected internal void DoItemsChange(object Sender)
		{
			int I;
			TList Value = null;
			if (MultiSelect && FSelectedList.Count > 0)
			{
				Value = new TList();
				try
				{
					int stv1 = 0;
					int stv2 = FTempList.Count - 1;
					I = stv1;
					if (stv2 >= I)
					{
						stv2++;
						do
						{
							if (Items.IndexOf(FTempList.get_Strings(I)) >= 0 && FSelectedList.IndexOf(I) >= 0)
							{
								Value.Add(Items.IndexOf(FTempList.get_Strings(I)));
							}
							I++;
						}
						while (I != stv2);
					}
					// The new indices are collected in a temporary list first because
					// FSelectedList is still read inside the loop.
					FSelectedList.Clear();
					FSelectedList.Assign(Value, TListAssignOp.laCopy, null);
				}
				finally
				{
					// The temporary list is freed even if the copy throws.
					object StackTempObject23 = Value;
					SysUtils.FreeAndNil(ref StackTempObject23);
					Value = StackTempObject23 as TList;
				}
			}
		}
		/// <summary>
		/// Takes the snapshot under the same condition that DoItemsChange checks, so there is
		/// always a fresh snapshot when remapping runs.
		/// </summary>
		protected internal void DoItemsChanging(object Sender)
		{
			if (MultiSelect && FSelectedList.Count > 0)
			{
				FTempList.Assign(Items);
			}
		}
		/// <summary>
		/// Turning multi-select on clears FRequireSelection; turning it off leaves that flag as it
		/// was.
		/// </summary>
		protected internal void SetMultiSelect([In] bool AValue)
		{
			if (AValue)
			{
				FRequireSelection = false;
			}
			FMultiSelect = AValue;
		}
		/// <summary>
		/// Applies a submitted value to ItemIndex after telling a parent that asks for update
		/// notifications; FSelectedList is not changed here.
		/// </summary>
		protected internal virtual void SetValue([In] string AValue)
		{
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			int I;
			string s = AValue;
			// For name=value items, the submitted text is compared with each item's value part,
			// and the first match becomes ItemIndex.
			if (ItemsHaveValues)
			{
				int stv1 = 0;
				int stv2 = Items.Count - 1;
				I = stv1;
				if (stv2 >= I)
				{
					stv2++;
					do
					{
						if (s == Items.get_Values(Items.get_Names(I)))
						{
							ItemIndex = I;
							break;
						}
						I++;
					}
					while (I != stv2);
				}
				if (I == Items.Count)
				{
					ItemIndex = -1;
					Invalidate();
				}
			}
			else
			{
				// Without values, the submitted text carries the item index; text that is not an
				// integer yields -1, meaning no selection.
				ItemIndex = SysUtils.StrToIntDef(SWStrings.Units.SWStrings.Fetch(ref s, "", true, true), -1);
			}
			Invalidate();
		}
		/// <summary>
		/// Interface entry point for posted values; it forwards to the virtual SetValue so that
		/// subclasses can override it.
		/// </summary>
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			SetValue(AValue);
		}
		/// <summary>
		/// Frees the snapshot and selection lists, then lets the base dispose.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object StackTempObject25 = FTempList;
			SysUtils.FreeAndNil(ref StackTempObject25);
			FTempList = StackTempObject25 as TStringList;
			object StackTempObject27 = FSelectedList;
			SysUtils.FreeAndNil(ref StackTempObject27);
			FSelectedList = StackTempObject27 as TList;
			base.Dispose(ADispose);
		}
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			int I;
			IWMarkupLanguageTag.TIWMarkupLanguageTag TempNode;
			int stv3;
			IWMarkupLanguageTag.TIWMarkupLanguageTag Node;
			IWWapTag.TIWWAPTag Result = default(IWWapTag.TIWWAPTag);
			// WML output goes to the inherited WML renderer; every other output type gets a select
			// element built here.
			if (AContext.PageContext.OutputTagType == IWGlobal.TIWOutputTagType.otWML)
			{
				Result = RenderWML(AContext, TSelectControlType.sctListbox);
			}
			else
			{
				Result = new IWWapTag.TIWWAPTag("select", null, IWMarkupLanguageTag.TIWXmlMode.xmStrict);
				try
				{
					Result.AddStringParam("name", Name);
					// The visible row count comes from the pixel height at 16 pixels per row, so a
					// height of 48 gives 3.
					Result.AddIntegerParam("size", Height / 16);
					Result.Add(SWSystem.Units.SWSystem.iif(FMultiSelect, "multiple=\"multiple\"", ""));
					if (Items.Count > 0)
					{
						// In single-select mode, a leading option with value -1 and
						// FNoSelectionText is added and marked selected when no item is chosen or
						// a choice is not required.
						if (FItemIndex == -1 || !RequireSelection)
						{
							if (!FMultiSelect)
							{
								Node = Result.Contents.AddTag("option", false);
								Node.AddStringParam("selected", "selected");
								Node.AddIntegerParam("value", -1);
								Node.Contents.AddText(FNoSelectionText, false);
							}
						}
						int stv1 = 0;
						stv3 = Items.Count - 1;
						I = stv1;
						if (stv3 >= I)
						{
							stv3++;
							do
							{
								string s = Items.get_Strings(I);
								string v = "";
								// For name=value items, the display text is what Fetch takes from
								// v up to the equals sign, and the option value is what remains in
								// v; otherwise the option value is the item's index.
								if (ItemsHaveValues)
								{
									v = s;
									s = SWStrings.Units.SWStrings.Fetch(ref v, "=", true, true);
								}
								else
								{
									v = SysUtils.IntToStr(I);
								}
								TempNode = Result.Contents.AddTag("option", false);
								// Single-select marks the option at ItemIndex; multi-select marks
								// every option whose index is in FSelectedList.
								if (ItemIndex == I && !FMultiSelect || this[I] && FMultiSelect)
								{
									TempNode.AddStringParam("selected", "selected");
								}
								TempNode.AddStringParam("value", v);
								TempNode.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Borland.Delphi.Units.System.GetMetaFromObject(this), s, true, false), false);
								I++;
							}
							while (I != stv3);
						}
					}
					else
					{
						// An empty item list yields a select with no options, only empty text
						// content.
						Result.Contents.AddText("", false);
					}
				}
				catch
				{
					// On failure, the partly built tag is freed before the exception continues.
					object StackTempObject15 = Result;
					SysUtils.FreeAndNil(ref StackTempObject15);
					Result = StackTempObject15 as IWWapTag.TIWWAPTag;
					throw;
				}
			}
			return Result;
		}
		/// <summary>
		/// Clears only the multi-select list; ItemIndex keeps its value.
		/// </summary>
		public void ResetSelection()
		{
			FSelectedList.Clear();
			Invalidate();
		}
		[BrowsableAttribute(false)]
		public new TStringList Items
		{
			get
			{
				TStringList TempResult = default(TStringList);
				TempResult = base.Items;
				return TempResult;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}
		[BrowsableAttribute(false)]
		public new int ItemIndex
		{
			get
			{
				int TempResult = default(int);
				TempResult = base.ItemIndex;
				return TempResult;
			}
			set
			{
				base.ItemIndex = value;
			}
		}
		/// <summary>
		/// Exposed as Selected; reads and writes go through GetSelected and SetSelected.
		/// </summary>
		[IndexerName("Selected")]
		[BrowsableAttribute(false)]
		public bool this[int AIndex]
		{
			get
			{
				bool TempResult = default(bool);
				TempResult = GetSelected(AIndex);
				return TempResult;
			}
			[param: In]
			set
			{
				SetSelected(AIndex, value);
			}
		}
		[BrowsableAttribute(false)]
		public bool MultiSelect
		{
			get
			{
				bool TempResult = default(bool);
				TempResult = FMultiSelect;
				return TempResult;
			}
			[param: In]
			set
			{
				SetMultiSelect(value);
			}
		}
		[SpecialName]
		public bool get_Editable()
		{
			bool TempResult = default(bool);
			TempResult = base.Editable;
			return TempResult;
		}
		[SpecialName]
		public override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}
		[DefaultValueAttribute((short)-1)]
		[BrowsableAttribute(true)]
		public new TTabOrder TabOrder
		{
			get
			{
				TTabOrder TempResult = default(TTabOrder);
				TempResult = base.TabOrder;
				return TempResult;
			}
			set
			{
				base.TabOrder = value;
			}
		}
		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TIWCustomListBoxWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
		}
		public TIWCustomListBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		protected internal new IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode TempResult = default(IWTypes.TIWControlEncode);
			TempResult = base.ControlEncode;
			return TempResult;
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
			SetFileValue(AFile);
		}
		protected internal new bool get_NonEditableAsLabel()
		{
			bool TempResult = default(bool);
			TempResult = base.NonEditableAsLabel;
			return TempResult;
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
			GetInputControlNames(ANames);
		}
		protected internal new bool IsForThisControl(string AName)
		{
			bool TempResult = default(bool);
			TempResult = base.IsForThisControl(AName);
			return TempResult;
		}
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return IsForThisControl(AName);
		}
	}
	/// <summary>
	/// Combo box that makes Items and ItemIndex visible in the designer; all behaviour comes from
	/// its base class.
	/// </summary>
	[TUnitName("IWCompListBoxWAP")]
	public class TIWComboBoxWAP : TIWCustomComboBoxWAP
	{
		[BrowsableAttribute(true)]
		public new TStringList Items
		{
			get
			{
				TStringList TempResult = default(TStringList);
				TempResult = base.Items;
				return TempResult;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}
		[BrowsableAttribute(true)]
		public new int ItemIndex
		{
			get
			{
				int TempResult = default(int);
				TempResult = base.ItemIndex;
				return TempResult;
			}
			set
			{
				base.ItemIndex = value;
			}
		}
		static TIWComboBoxWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
		}
		public TIWComboBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	/// <summary>
	/// Designer-visible list box that republishes Items, ItemIndex and MultiSelect from
	/// TIWCustomListBoxWAP.
	/// </summary>
	[TUnitName("IWCompListBoxWAP")]
	public class TIWListBoxWAP : TIWCustomListBoxWAP
	{
		[BrowsableAttribute(true)]
		public new TStringList Items
		{
			get
			{
				TStringList TempResult = default(TStringList);
				TempResult = base.Items;
				return TempResult;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}
		[BrowsableAttribute(true)]
		public new int ItemIndex
		{
			get
			{
				int TempResult = default(int);
				TempResult = base.ItemIndex;
				return TempResult;
			}
			set
			{
				base.ItemIndex = value;
			}
		}
		[BrowsableAttribute(true)]
		public new bool MultiSelect
		{
			get
			{
				bool TempResult = default(bool);
				TempResult = base.MultiSelect;
				return TempResult;
			}
			[param: In]
			set
			{
				base.MultiSelect = value;
			}
		}
		static TIWListBoxWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
		}
		public TIWListBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
