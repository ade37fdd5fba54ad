/*
 * Implements server-rendered combo box and list box controls that turn a string list into an HTML
 * SELECT element and map posted form values back to the current item. Each option's value is
 * either the item's index as text or the value part of a name/value line, and SetValue parses that
 * same form back into ItemIndex, so rendering and input stay in step. When not Editable, each
 * control renders a temporary label showing the current item instead. The list box adds
 * multi-selection, held as a list of selected indices that it remaps by item text whenever Items
 * changes, using a snapshot taken just before the change. The custom classes hide Items and
 * ItemIndex from the designer, and the TIWComboBox32 and TIWListbox32 subclasses expose them
 * again.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWBaseControl;
using IWBaseForm;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWBaseLayoutComponent;
using IWControl;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWRenderContext;
using IWTypes;
using SWSystem;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWCompLabel32;
using SWStrings;

namespace IWCompListbox32
{
	[TUnitName("IWCompListbox32")]
	public partial class TIWCustomComboBox32 : TIWCustomListCombo32, IIWInputControl
	{
		/// <summary>
		/// Sets the combo box's default size of 21 by 121 after the base setup.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			
			Height = 21;
			Width = 121;
		}
		
		/// <summary>
		/// Maps a posted value back to ItemIndex, accepting either form that RenderHTML emits as an
		/// option value.
		/// </summary>
		protected internal virtual void SetValue(string AValue)
		{
			int LIndex;
			string LValue;

			// Notify of New value
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			
			LValue = AValue;
			// With name/value items the posted string is compared against each item's value part,
			// and the first match wins if values repeat.
			if (ItemsHaveValues)
			{
				for (LIndex = 0; LIndex < Items.Count; LIndex++)
				{
					if (LValue == Items.get_Values(Items.get_Names(LIndex)))
					{
						ItemIndex = LIndex;
						break;
					}
				}
				// The loop only reaches Items.Count when no item matched, so an unknown value
				// clears the selection. An empty list also lands here and gives -1.
				if (LIndex == Items.Count)
				{
					ItemIndex = -1;
					this.Invalidate();
				}
			}
			else
			{
				// Without values the option value is the item index as text. For example, "3"
				// gives ItemIndex 3, while the no-selection option's "-1" or any non-numeric text
				// gives -1 through the default.
				ItemIndex = SysUtils.StrToIntDef(SWStrings.Units.SWStrings.Fetch(ref LValue, "", true, true), -1);
			}
			this.Invalidate();
		}

		/// <summary>
		/// Routes calls made through the interface to the virtual SetValue, so subclass overrides
		/// also apply to input delivered via IIWInputControl.
		/// </summary>
		void IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}

		/// <summary>
		/// Builds the SELECT tag from Items when Editable, and otherwise hands rendering to a
		/// temporary label.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result = null;
			
			if (Editable)
			{
				Result = new IWHTMLTag.TIWHTMLTag("SELECT", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
				try
				{
					Result.AddStringParam("", HTMLName);
					// The combo box always passes the integer 1 here. The list box derives this
					// number from its Height.
					Result.AddIntegerParam("", 1);
					if (Items.Count > 0)
					{
						string LText;
						string LValue;
						int Ix;
						TIWHTMLTag LOpt;
						
						// An extra option with value -1 and FNoSelectionText is offered when
						// nothing is selected or a selection is not required. Posting it back
						// drives SetValue to ItemIndex -1.
						if ((FItemIndex == -1) || (!RequireSelection))
						{
							LOpt = Result.Contents.AddTag("", false);
							LOpt.Add("");
							LOpt.AddIntegerParam("", -1);
							LOpt.Contents.AddText(FNoSelectionText, false);
						}

						for (Ix = 0; Ix < Items.Count; Ix++)
						{
							LText = Items.get_Strings(Ix);
							LValue = "";
							if (ItemsHaveValues)
							{
								LValue = LText;
								LText = SWStrings.Units.SWStrings.Fetch(ref LValue, "", true, true);
							}
							else
							{
								// Index values round-trip through SetValue. For example, the
								// option for Ix = 2 posts "2", which becomes ItemIndex 2 again.
								LValue = SysUtils.IntToStr(Ix);
							}
							LOpt = Result.Contents.AddTag("", false);
							// The attribute added here depends on whether this row is the current
							// ItemIndex.
							LOpt.Add(SWSystem.Units.SWSystem.iif(ItemIndex == Ix, "", ""));
							LOpt.AddStringParam("", LValue);
							// Item text is HTML-encoded before it is placed in the option body.
							LOpt.Contents.AddText(TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(this) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, LText, true, false), false);
						}
					}
					else
					{
						Result.Contents.AddText("", false);
					}
				}
				catch (Exception)
				{
					// A partly built tag is freed before the exception is rethrown, so callers
					// never receive it.
					object _temp = Result;
					SysUtils.FreeAndNil(ref _temp);
					Result = (_temp as TIWHTMLTag);
					throw;
				}
			}
			else
			{
				// The temporary label takes this control's name, extra tag parameters, font and
				// size, so the read-only view keeps the same identity and look.
				TIWLabel32 LLabel = new TIWLabel32(this);
				try
				{
					LLabel.Name = Name;
					LLabel.ExtraTagParams.Assign(this.ExtraTagParams);
					LLabel.WebFont.Assign(this.WebFont);
					LLabel.Width = Width;
					LLabel.Height = Height;
					LLabel.Caption = "";
					LLabel.RawText = false;
					// The label shows the whole item line, encoded, and stays blank when there are
					// no items or no selection.
					if ((Items.Count > 0) && (ItemIndex > -1))
					{
						LLabel.Caption = TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(LLabel) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, Items.get_Strings(ItemIndex), true, false);
					}
					Result = LLabel.RenderHTML(AContext);
				}
				finally
				{
					// The label is always freed, even if its rendering throws. Result holds only
					// the tag it produced.
					LLabel.Free();
				}
			}
			return Result;
		}

		/// <summary>
		/// Items and ItemIndex are hidden from the designer here and made Browsable again in
		/// TIWComboBox32.
		/// </summary>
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
		#region Property Editable accessor methods

		public bool get_Editable()
		{
			bool Result = base.Editable;
			return Result;
		}

		public virtual void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}
		#endregion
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

		/// <summary>
		/// Forces the unit's class initialization to run before this type is first used.
		/// </summary>
		static TIWCustomComboBox32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox32.Units.IWCompListbox32).TypeHandle);
		}
		public TIWCustomComboBox32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		#region ControlEncode property link to base implementation methods
		
		public IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = base.ControlEncode;
			return Result;
		}
		
		public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}
		#endregion
		protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		#region NonEditableAsLabel property link to base implementation methods

		protected internal bool get_NonEditableAsLabel()
		{
			bool Result = base.NonEditableAsLabel;
			return Result;
		}

		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		#endregion
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		protected internal override bool IsForThisControl(string AName)
		{
			bool Result = base.IsForThisControl(AName);
			return Result;
		}
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
	}

	[TUnitName("IWCompListbox32")]
	public class TIWComboBox32 : TIWCustomComboBox32
	{
		[Browsable(true)]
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
		[Browsable(true)]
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
		[Browsable(true)]
		public new bool Sorted
		{
			get
			{
				bool Result = base.Sorted;
				return Result;
			}
			set
			{
				base.Sorted = value;
			}
		}

		static TIWComboBox32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox32.Units.IWCompListbox32).TypeHandle);
		}
		public TIWComboBox32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}

	[TUnitName("IWCompListbox32")]
	public partial class TIWCustomListbox32 : TIWCustomListCombo32, IIWInputControl
	{
		/// <summary>
		/// FMultiSelect and the base RequireSelection exclude each other: turning either one on
		/// clears the other (see SetMultiSelect and TIWListbox32.SetRequireSelection).
		/// </summary>
		protected internal bool FMultiSelect;
		/// <summary>
		/// Holds the indices of the selected items while multi-selecting. It is created in
		/// InitControl and freed in Dispose.
		/// </summary>
		protected internal TList FSelectedList;
		/// <summary>
		/// Holds the Items snapshot taken in DoItemsChanging, which DoItemsChange uses to translate
		/// old selected indices into new ones.
		/// </summary>
		protected internal TStringList FTempList;
		
		/// <summary>
		/// Runs after Items changes and rebuilds the selection by text. Each old selected index
		/// whose string still exists is replaced with that string's new position. For example, with
		/// [A,B,C] and {1} selected, inserting X at the front gives [X,A,B,C], and B moves to {2}.
		/// Strings that were removed drop out of the selection.
		/// </summary>
		protected internal void DoItemsChange(object Sender)
		{
			int Ix;
			TList L;
			
			if (MultiSelect && (FSelectedList.Count > 0))
			{
				L = new TList();
				try
				{
					for (Ix = 0; Ix < FTempList.Count; Ix++)
					{
						{
							// IndexOf returns the first match, so duplicate strings all map to the
							// first occurrence.
							if ((Items.IndexOf(FTempList.get_Strings(Ix)) >= 0) && (FSelectedList.IndexOf(Ix) >= 0))
							{
								L.Add(Items.IndexOf(FTempList.get_Strings(Ix)));
							}
						}
					}
					// The selection is replaced only after all mappings are collected, so the loop
					// reads the old indices throughout.
					FSelectedList.Clear();
					FSelectedList.Assign(L, TListAssignOp.laCopy, null);
				}
				finally
				{
					object _temp = L;
					SysUtils.FreeAndNil(ref _temp);
					L = (_temp as TList);
				}
			}
		}
		
		/// <summary>
		/// Runs before Items changes. The snapshot is taken only when there is a multi-selection to
		/// preserve.
		/// </summary>
		protected internal void DoItemsChanging(object Sender)
		{
			if (MultiSelect && (FSelectedList.Count > 0))
			{
				FTempList.Assign(Items);
			}
		}
		
		/// <summary>
		/// In multi-select mode selection is membership in FSelectedList. Otherwise only ItemIndex
		/// counts as selected.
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
		
		protected internal void SetSelected(int AIndex, bool AValue)
		{
			if (AValue)
			{
				// Avoids adding the same index twice, because the list is compared by membership.
				if (!GetSelected(AIndex))
				{
					FSelectedList.Add(AIndex);
				}
			}
			else
			{
				FSelectedList.Remove(AIndex);
			}
			this.Invalidate();
		}
		
		/// <summary>
		/// Turning multi-select on also drops RequireSelection. Turning it off leaves
		/// RequireSelection as it is.
		/// </summary>
		protected internal void SetMultiSelect(bool AValue)
		{
			if (AValue)
			{
				FRequireSelection = false;
			}
			FMultiSelect = AValue;
		}
		
		/// <summary>
		/// Parses a posted value whose first token sets ItemIndex. In multi-select mode the
		/// remaining tokens are applied as further selections.
		/// </summary>
		protected internal virtual void SetValue(string AValue)
		{
			int LIndex;
			string LValue;
			string LLine;

			// Notify of New value
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			
			LValue = AValue;
			// Fetch returns the first token and leaves the remainder in LValue for the
			// multi-select loop below.
			LLine = SWStrings.Units.SWStrings.Fetch(ref LValue, "", true, true);
			// With name/value items and no match, ItemIndex keeps its previous value, unlike the
			// combo box, which clears it.
			if (ItemsHaveValues)
			{
				for (LIndex = 0; LIndex < Items.Count; LIndex++)
				{
					if (LLine == Items.get_Values(Items.get_Names(LIndex)))
					{
						ItemIndex = LIndex;
						break;
					}
				}
			}
			else
			{
				ItemIndex = SysUtils.StrToIntDef(LLine, -1);
			}
			if (FMultiSelect)
			{
				// The posted value replaces the whole selection. The first token's item is
				// re-marked, then each remaining token is marked in order until LValue is
				// consumed.
				ResetSelection();
				this[ItemIndex] = true;
				while ((LValue?.Length ?? 0) > 0)
				{
					LLine = SWStrings.Units.SWStrings.Fetch(ref LValue, "", true, true);
					if (ItemsHaveValues)
					{
						for (LIndex = 0; LIndex < Items.Count; LIndex++)
						{
							if (LLine == Items.get_Values(Items.get_Names(LIndex)))
							{
								break;
							}
						}
					}
					else
					{
						// Here non-numeric text is converted without a default value, unlike the
						// first token.
						LIndex = SysUtils.StrToInt(LLine);
					}
					this[LIndex] = true;
				}
			}
		}

		void IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}

		/// <summary>
		/// The list box needs an enclosing form tag. It also gets a default size of 121 by 121 and
		/// creates the two lists used by the item-change handlers.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FNeedsFormTag = true;
			FSelectedList = new TList();
			Height = 121;
			Width = 121;
			FTempList = new TStringList();
		}
		
		/// <summary>
		/// Hooks Items so that every change is bracketed by the snapshot and remap handlers.
		/// </summary>
		protected internal override void InitItems()
		{
			base.InitItems();
			
			FItems.OnChange = new TNotifyEvent(DoItemsChange);
			FItems.OnChanging = new TNotifyEvent(DoItemsChanging);
		}
		
		/// <summary>
		/// Frees the selection list and the snapshot list, leaving both fields null, before the
		/// base disposal.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object _temp = FTempList;
			SysUtils.FreeAndNil(ref _temp);
			FTempList = (_temp as TStringList);
			object _temp1 = FSelectedList;
			SysUtils.FreeAndNil(ref _temp1);
			FSelectedList = (_temp1 as TList);
			base.Dispose(ADispose);
		}
		
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result = null;
			
			if (Editable)
			{
				Result = new IWHTMLTag.TIWHTMLTag("SELECT", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
				try
				{
					Result.AddStringParam("", HTMLName);
					// The row count comes from the pixel height at 16 per row. For example, the
					// default Height of 121 gives 7.
					Result.AddIntegerParam("", Height / 16);
					// The attribute added here depends on FMultiSelect.
					Result.Add(SWSystem.Units.SWSystem.iif(FMultiSelect, "", ""));
					if (Items.Count > 0)
					{
						string LText;
						string LValue;
						int Ix;
						TIWHTMLTag LOpt;
						
						if ((FItemIndex == -1) || (!RequireSelection))
						{
							// A multi-select list never gets the no-selection option, because an
							// empty selection already means none.
							if (!FMultiSelect)
							{
								LOpt = Result.Contents.AddTag("", false);
								LOpt.Add("");
								LOpt.AddIntegerParam("", -1);
								LOpt.Contents.AddText(FNoSelectionText, false);
							}
						}

						for (Ix = 0; Ix < Items.Count; Ix++)
						{
							{
								LText = Items.get_Strings(Ix);
								LValue = "";
								if (ItemsHaveValues)
								{
									LValue = LText;
									LText = SWStrings.Units.SWStrings.Fetch(ref LValue, "", true, true);
								}
								else
								{
									LValue = SysUtils.IntToStr(Ix);
								}
								LOpt = Result.Contents.AddTag("", false);
								// A row is marked when it is the ItemIndex in single mode, or when
								// it is in FSelectedList in multi-select mode.
								LOpt.Add(SWSystem.Units.SWSystem.iif((ItemIndex == Ix) && (!FMultiSelect) || (this[Ix] && FMultiSelect), "", ""));
								LOpt.AddStringParam("", LValue);
								LOpt.Contents.AddText(TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(this) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, LText, true, false), false);
							}
						}
					}
					else
					{
						Result.Contents.AddText("", false);
					}
				}
				catch (Exception)
				{
					object _temp = Result;
					SysUtils.FreeAndNil(ref _temp);
					Result = (_temp as TIWHTMLTag);
					throw;
				}
			}
			else
			{
				TIWLabel32 LLabel = new TIWLabel32(this);
				try
				{
					LLabel.Name = Name;
					LLabel.ExtraTagParams.Assign(this.ExtraTagParams);
					LLabel.WebFont.Assign(this.WebFont);
					LLabel.Width = Width;
					LLabel.Height = Height;
					LLabel.Caption = "";
					LLabel.RawText = false;
					// With name/value items the label shows only the name part of the selected
					// line, while the combo box shows the whole line.
					if (ItemIndex > -1)
					{
						if (ItemsHaveValues)
						{
							LLabel.Caption = TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(LLabel) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, Items.get_Names(ItemIndex), true, false);
						}
						else
						{
							LLabel.Caption = TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(LLabel) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, Items.get_Strings(ItemIndex), true, false);
						}
					}
					Result = LLabel.RenderHTML(AContext);
				}
				finally
				{
					LLabel.Free();
				}
			}
			return Result;
		}

		/// <summary>
		/// Items, ItemIndex and MultiSelect are hidden from the designer here and made Browsable
		/// again in TIWListbox32.
		/// </summary>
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
		/// Clears every multi-selection entry and marks the control for repainting. ItemIndex is
		/// not changed.
		/// </summary>
		public void ResetSelection()
		{
			FSelectedList.Clear();
			this.Invalidate();
		}
		
		/// <summary>
		/// Exposed to other .NET languages as an indexer named Selected, backed by GetSelected and
		/// SetSelected.
		/// </summary>
		[IndexerName("Selected")]
		[Browsable(false)]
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
		#region Property Editable accessor methods

		public bool get_Editable()
		{
			bool Result = base.Editable;
			return Result;
		}

		public virtual void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}
		#endregion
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

		static TIWCustomListbox32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox32.Units.IWCompListbox32).TypeHandle);
		}
		public TIWCustomListbox32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		#region ControlEncode property link to base implementation methods
		
		public IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = base.ControlEncode;
			return Result;
		}
		
		public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}
		#endregion
		protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		#region NonEditableAsLabel property link to base implementation methods

		protected internal bool get_NonEditableAsLabel()
		{
			bool Result = base.NonEditableAsLabel;
			return Result;
		}

		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		#endregion
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		protected internal override bool IsForThisControl(string AName)
		{
			bool Result = base.IsForThisControl(AName);
			return Result;
		}
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
	}

	[TUnitName("IWCompListbox32")]
	public class TIWListbox32 : TIWCustomListbox32
	{
		
		/// <summary>
		/// Requiring a selection turns multi-select off, because a multi-select list cannot force
		/// one.
		/// </summary>
		protected internal override void SetRequireSelection(bool AValue)
		{
			if (AValue)
			{
				FMultiSelect = false;
			}
			base.SetRequireSelection(AValue);
		}
		[Browsable(true)]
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
		[Browsable(true)]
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
		[Browsable(true)]
		public new bool MultiSelect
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
		[Browsable(true)]
		public new bool Sorted
		{
			get
			{
				bool Result = base.Sorted;
				return Result;
			}
			set
			{
				base.Sorted = value;
			}
		}

		/// <summary>
		/// Forces the unit's class initialization to run before this type is first used.
		/// </summary>
		static TIWListbox32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox32.Units.IWCompListbox32).TypeHandle);
		}
		public TIWListbox32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
}
