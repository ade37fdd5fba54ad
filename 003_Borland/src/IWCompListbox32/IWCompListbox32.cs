using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWCompListbox32
{
	using IWHTMLTag;
	using IWRenderContext;

	public class TIWComboBox32 : TIWCustomComboBox32
	{
		public TIWComboBox32(Component AOwner) : base(AOwner)
		{
		}

		#region Published properties

		[Browsable(true)]
		public int ItemIndex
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
		public TStringList Items
		{
			get
			{
				return base.Items;
			}
			set
			{
				base.Items = value;
			}
		}

		[Browsable(true)]
		public bool Sorted
		{
			get
			{
				return base.Sorted;
			}
			set
			{
				base.Sorted = value;
			}
		}

		#endregion
	}
}

namespace IWCompListbox32
{
	using IWHTMLTag;
	using IWRenderContext;

	public partial class TIWCustomListbox32 : TIWCustomListCombo32, IWBaseInterfaces.IIWInputControl
	{
		public TIWCustomListbox32(Component AOwner) : base(AOwner)
		{
		}

		public IWTypes.TIWControlEncode  get_ControlEncode() 
		{
			return base.ControlEncode;
		}

		public  void  set_ControlEncode(IWTypes.TIWControlEncode AValue) 
		{
			base.ControlEncode = AValue;
		}

		#region protected internal
		protected internal bool FMultiSelect;
		protected internal TList FSelectedList;
		protected internal TStringList FTempList;

		protected internal virtual  void  SetValue(string AValue) 
		{
			// The parent is notified with the raw posted string before any parsing takes place.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
			}
			int  i, j;
			string  sValue;
			string  sName;
			sValue = AValue;
			// The posted value is a comma-separated list. The first token sets ItemIndex, and in
			// multi-select mode the remaining tokens add further selections.
			sName = SWStrings.Units.SWStrings.Fetch(ref sValue, ",", true, true);
			if (this.ItemsHaveValues)
			{
				{int _for_ = 0; j = this.Items.Count - 1; i = _for_;if (j >= i) {j++;do {
				// When items have values, the token is matched against the value part of each
				// "Name=Value" entry, not against its display text or its index. If nothing
				// matches, ItemIndex is left unchanged.
				if ((sName ?? "") == (this.Items.get_Values(this.Items.get_Names(i)) ?? ""))
				{
					this.ItemIndex = i;
					break;
				}
;}while (++i != j);}}
			}
			else
			{
				// A token that is not numeric gives -1, meaning no selection. That is also the
				// value of the placeholder option emitted in RenderHTML.
				this.ItemIndex = SysUtils.StrToIntDef(sName, -1);
			}
			if (FMultiSelect)
			{
				// The selection list is cleared first, so a post replaces the previous selection
				// instead of adding to it. The ItemIndex entry is then re-added.
				this.ResetSelection();
				this[this.ItemIndex] = true;
				while ((sValue != null ? sValue.Length : 0) > 0)
				{
					sName = SWStrings.Units.SWStrings.Fetch(ref sValue, ",", true, true);
					if (this.ItemsHaveValues)
					{
						{int _for_ = 0; j = this.Items.Count - 1; i = _for_;if (j >= i) {j++;do {
						// If no item matches, the loop runs to the end and i is left at
						// Items.Count, and that index is what gets marked selected.
						if ((sName ?? "") == (this.Items.get_Values(this.Items.get_Names(i)) ?? ""))
						{
							break;
						}
;}while (++i != j);}}
					}
					else
					{
						// Unlike the first token, this one is read with StrToInt, which raises on
						// non-numeric text instead of defaulting to -1.
						i = SysUtils.StrToInt(sName);
					}
					this[i] = true;
				}
			}
		}

		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }

		protected internal  bool  get_NonEditableAsLabel() 
		{
			return base.NonEditableAsLabel;
		}

		protected internal  void  set_NonEditableAsLabel(bool AValue) 
		{
			base.NonEditableAsLabel = AValue;
		}

		#endregion
		#region ancestral
		protected internal override  void  InitControl() 
		{
			base.InitControl();
			// A list box posts a value, so it needs to be inside a form.
			this.FNeedsFormTag = true;
			this.FSelectedList = new TList();
			base.Height = 121;
			base.Width = 121;
			this.FTempList = new TStringList();
		}

		protected internal override  void  InitItems() 
		{
			base.InitItems();
			this.FItems.OnChange = new TNotifyEvent(this.DoItemsChange);
			this.FItems.OnChanging = new TNotifyEvent(this.DoItemsChanging);
		}

		protected internal override  void  GetInputControlNames(TStringList ANames) 
		{
			base.GetInputControlNames(ANames);
		}

		protected internal override  void  SetFileValue(IWNETFileParser.THTTPFile AFile) 
		{
			base.SetFileValue(AFile);
		}

		protected internal override  bool  IsForThisControl(string AName) 
		{
			return base.IsForThisControl(AName);
		}

		protected override void Dispose(bool ADispose)
		{
			// Both helper lists are released before base disposal.
			object tempList_ = FTempList; SysUtils.FreeAndNil(ref tempList_); FTempList = tempList_ as TStringList;
			object selectedList_ = FSelectedList; SysUtils.FreeAndNil(ref selectedList_); FSelectedList = selectedList_ as TList;
			base.Dispose(ADispose);
		}

		#endregion
		#region Published properties

		[Browsable(false)]
		public TStringList Items
		{
			get
			{
				return base.Items;
			}
			set
			{
				base.Items = value;
			}
		}

		[Browsable(false)]
		public int ItemIndex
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

		[Browsable(false)]
		public bool MultiSelect
		{
			get
			{
				return FMultiSelect;
			}
			set
			{
				SetMultiSelect(value);
			}
		}

		[IndexerName("Selected")]
		[Browsable(false)]
		public bool this[int AIndex]
		{
			get
			{
				return GetSelected(AIndex);
			}
			set
			{
				SetSelected(AIndex, value);
			}
		}

		public bool get_Editable()
		{
			return base.Editable;
		}

		public virtual void set_Editable(bool aValue)
		{
			base.Editable = aValue;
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
		#endregion
		#region protected internal

		protected internal void  DoItemsChange(object Sender) 
		{
			int  i, l;
			TList  vSelected;

			if (!MultiSelect || (FSelectedList.Count <= 0))
			{return;}

			vSelected = new TList();
			try
			{
				{int _for_ = 0; l = FTempList.Count - 1; i = _for_;if (l >= i) {l++;do {
				// Selected indices are remapped by string. For example, with items A, B, C and {1}
				// selected, inserting X at 0 moves B to 2, so the selection becomes {2}. Strings
				// that are no longer present drop out of the selection.
				if ((Items.IndexOf(FTempList.get_Strings(i)) >= 0) && (FSelectedList.IndexOf(i) >= 0))
				{
					vSelected.Add(Items.IndexOf(FTempList.get_Strings(i)));
				}
;}while (++i != l);}}
				// The remapped indices replace the old list completely.
				FSelectedList.Clear();
				FSelectedList.Assign(vSelected, TListAssignOp.laCopy, null);
			}
			finally
			{
				object tempObj_ = vSelected; SysUtils.FreeAndNil(ref tempObj_); vSelected = tempObj_ as TList;
			}
		}

		protected internal void  DoItemsChanging(object Sender) 
		{
			if (!MultiSelect || (FSelectedList.Count <= 0))
			{
				 return ; 
			}

			// Snapshot of the item strings taken before the change, so DoItemsChange can find
			// where each selected string moved to. It only happens when there is a multi-selection
			// to preserve.
			FTempList.Assign(Items);
		}

		protected internal bool  GetSelected(int AIndex) 
		{
			bool Result;

			if (FMultiSelect)
			{
				// In multi-select mode only FSelectedList counts. In single mode the selection is
				// just ItemIndex, and FSelectedList is ignored here even though SetSelected still
				// writes to it.
				Result = FSelectedList.IndexOf(AIndex) > -1;
			}
			else
			{
				Result = AIndex == ItemIndex;
			}

			return Result;
		}

		protected internal void  SetSelected(int AIndex, bool AValue) 
		{
			if (AValue)
			{
				// The check prevents the same index from being added twice while in multi-select
				// mode.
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

		protected internal void  SetMultiSelect(bool AValue) 
		{
			if (AValue)
			{
				// Multi-select and RequireSelection exclude each other. Turning this on clears
				// RequireSelection, and TIWListbox32.SetRequireSelection clears multi-select in
				// turn.
				FRequireSelection = false;
			}

			FMultiSelect = AValue;
		}

		#endregion
		#region Public methods

 		public void  ResetSelection() 
		{
			FSelectedList.Clear();
			this.Invalidate();
		}

		public override TIWHTMLTag  RenderHTML(TIWBaseHTMLComponentContext AContext) 
		{
			IWCompLabel32.TIWLabel32  lLabel;
			int  i, l;
			TIWHTMLTag  result, tag;

			result = null;
			if (this.Editable)
			{
				result = new TIWHTMLTag("SELECT", null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
				try
				{
					result.AddStringParam("NAME", HTMLName);
					// SIZE is the number of visible rows, taken as 16 pixels per row, so the
					// default height of 121 gives 7 rows.
					result.AddIntegerParam("SIZE", base.Height / 16);
					result.Add(SWSystem.Units.SWSystem.iif(MultiSelect, "MULTIPLE", ""));
					if (this.Items.Count > 0)
					{
						// The placeholder option is added only in single-select mode, and only
						// when nothing is chosen or a selection is not required. It is marked
						// SELECTED, but a later option marked SELECTED may follow it.
						if ((FItemIndex == -1) || !this.RequireSelection)
						{
							if (!FMultiSelect)
							{
								tag = result.Contents.AddTag("OPTION", false);
								tag.Add("SELECTED");
								tag.AddIntegerParam("VALUE", -1);
								tag.Contents.AddText(FNoSelectionText, false);
							}
						}
						{int _for_ = 0; l = this.Items.Count - 1; i = _for_;if (l >= i) {l++;do {
						string sItem;
						sItem = this.Items.get_Strings(i);
						string sValue;
						sValue = "";
						if (this.ItemsHaveValues)
						{
							sValue = sItem;
							// For an entry such as "Red=1", the display text is "Red" and the
							// posted value is "1". Without values, the posted value is the item's
							// index.
							sItem = SWStrings.Units.SWStrings.Fetch(ref sValue, "=", true, true);
						}
						else
						{
							sValue = SysUtils.IntToStr(i);
						}
						tag = result.Contents.AddTag("OPTION", false);
						// Single mode marks the option at ItemIndex. Multi mode marks every index
						// held in the selection list.
						tag.Add(SWSystem.Units.SWSystem.iif((this.ItemIndex == i) && !MultiSelect || (this[i] && MultiSelect), "SELECTED", ""));
						tag.AddStringParam("VALUE", sValue);
						tag.Contents.AddText(TextToHTML(Borland.Delphi.TObjectHelper.ClassType(this) as IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl, sItem, true, false), false);
						;} while (++i != l);}}
					}
					else
					{
						result.Contents.AddText("", false);
					}
				}
				catch
				{
					// A partly built tag is freed before the exception is rethrown, so the caller
					// never receives a half-rendered result.
					object tempObj_ = result; SysUtils.FreeAndNil(ref tempObj_); result = tempObj_ as TIWHTMLTag;
					throw;
				}
			}
			else
			{
				// A read-only list box renders as a label showing only the current item. Multiple
				// selections are not shown.
				lLabel = new IWCompLabel32.TIWLabel32(this);
				try
				{
					lLabel.Name = base.Name;
					lLabel.ExtraTagParams.Assign(base.ExtraTagParams);
					lLabel.WebFont.Assign(((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont);
					lLabel.Width = base.Width;
					lLabel.Height = base.Height;
					lLabel.Caption = "";
					lLabel.RawText = false;
					if ((this.ItemIndex > -1) && (this.ItemIndex < this.Items.Count))
					{
						if (this.ItemsHaveValues)
						{
							// When items have values, the label shows the name part of the entry,
							// as the editable list does.
							lLabel.Caption = TextToHTML(Borland.Delphi.TObjectHelper.ClassType(lLabel) as IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl, this.Items.get_Names(this.ItemIndex), true, false);
						}
						else
						{
							lLabel.Caption = TextToHTML(Borland.Delphi.TObjectHelper.ClassType(lLabel) as IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl, this.Items.get_Strings(this.ItemIndex), true, false);
						}
					}
					result = lLabel.RenderHTML(AContext);
				}
				finally
				{
					lLabel.Free();
				}
			}
			return result;
		}
		#endregion
	}
}

namespace IWCompListbox32
{
	public class TIWListbox32 : TIWCustomListbox32
	{
		public TIWListbox32(Component AOwner) : base(AOwner)
		{
		}

		#region protected internal
		protected internal override  void  SetRequireSelection(bool AValue) 
		{
			if (AValue)
			{
				// Requiring a selection forces single-select mode, which keeps the two settings
				// from being on together.
				FMultiSelect = false;
			}

			base.SetRequireSelection(AValue);
		}

		#endregion
		#region Published properties

		[Browsable(true)]
		public int ItemIndex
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
		public TStringList Items
		{
			get
			{
				return base.Items;
			}
			set
			{
				base.Items = value;
			}
		}

		[Browsable(true)]
		public bool MultiSelect
		{
			get
			{
				return FMultiSelect;
			}
			set
			{
				this.SetMultiSelect(value);
			}
		}

		[Browsable(true)]
		public bool Sorted
		{
			get
			{
				return base.Sorted;
			}
			set
			{
				base.Sorted = value;
			}
		}
		#endregion
	}
}

#if COPY_BUILT_ELSEWHERE // the rectangle is built from 004_Borland/src/IWCompRectangle32, the platform component from 004_Borland/src/IWNetComponent
namespace IWCompRectangle32
{
	using IWHTMLTag;
	using IWRenderContext;

	public class TIWCustomRectangle32 : IWControl32.TIWCustomControl32
	{
		public TIWCustomRectangle32(Component AOwner) : base(AOwner)
		{
		}

		#region protected internal
		protected internal TAlignment FAlignment;
		protected internal IWGridCommon.TIWGridVAlign FVAlign;
		protected internal int FBorderWidth;

		protected internal void  SetAlignment(TAlignment Value) 
		{
			this.FAlignment = Value;
			this.Invalidate();
		}

		protected internal void  SetVAlign(IWGridCommon.TIWGridVAlign Value) 
		{
			this.FVAlign = Value;
			this.Invalidate();
		}

		protected internal void  SetBorderWidth(int Value) 
		{
			this.FBorderWidth = Value;
			this.Invalidate();
		}

		#endregion
		#region ancestral
		protected internal override  void  InitControl() 
		{
			base.InitControl();
			base.Width = 200;
			base.Height = 100;
			FBorderWidth = 1;
		}
		#endregion
		#region Published properties

		[Browsable(false)]
		public TAlignment Alignment
		{
			get
			{
				TAlignment result = FAlignment;
				return result;
			}
			set
			{
				SetAlignment(value);
			}
		}

		[Browsable(false)]
		public int BorderWidth
		{
			get
			{
				int result = FBorderWidth;
				return result;
			}
			set
			{
				SetBorderWidth(value);
			}
		}

		[Browsable(false)]
		public IWGridCommon.TIWGridVAlign VAlign
		{
			get
			{
				IWGridCommon.TIWGridVAlign result = FVAlign;
				return result;
			}
			set
			{
				SetVAlign(value);
			}
		}

		[Browsable(true)]
		public string Text
		{
			get
			{
				string  result = base.Text;
				return result;
			}
			set
			{
				base.Text = value;
			}
		}

		[Browsable(true)]
		public IWFont.TIWFont WebFont
		{
			get
			{
				IWFont.TIWFont  result = ((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont;
				return result;
			}
			set
			{
				((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont = value;
			}
		}
		#endregion

		public override TIWHTMLTag  RenderHTML(TIWBaseHTMLComponentContext AContext) 
		{
			TIWHTMLTag  result, row, cell;

			result = new TIWHTMLTag("TABLE", null, IWMarkupLanguageTag.TIWMarkupLanguageTag.TEndTags.etRequired);
			try
			{
				// table
				result.AddIntegerParam("BORDER", FBorderWidth);
				result.AddIntegerParam("WIDTH", base.Width);
				result.AddIntegerParam("HEIGHT", base.Height);
				result.AddIntegerParam("CELLPADDING", 0);
				result.AddIntegerParam("CELLSPACING", 0);
				// row
				row = result.Contents.AddTag("TR", false);
				// cell
				cell = row.Contents.AddTag("TD", false);
				// text
				if (string.IsNullOrEmpty(Text))
				{
					cell.Contents.AddText("", false);
				}
				else
				{
					// Alignment is used as an index into IWGridAlignments, so its ordinal must
					// stay within that table.
					cell.AddStringParam("ALIGN", IWGridCommon.Units.IWGridCommon.IWGridAlignments[(int)Alignment]);
					// ALIGN and VALIGN are written only when there is text. A VAlign value not
					// listed here emits no VALIGN attribute.
					switch(FVAlign)
					{
						case IWGridCommon.TIWGridVAlign.vaMiddle : 
							cell.AddStringParam("VALIGN", "MIDDLE");
							break;
						case IWGridCommon.TIWGridVAlign.vaTop : 
							cell.AddStringParam("VALIGN", "top");
							break;
						case IWGridCommon.TIWGridVAlign.vaBottom : 
							cell.AddStringParam("VALIGN", "bottom");
							break;
						case IWGridCommon.TIWGridVAlign.vaBaseline : 
							cell.AddStringParam("VALIGN", "baseline");
							break;
					}
					cell.Contents.AddTagAsObject(WebFont.FontToStringTag32(Text), false);
				}
			}
			catch
			{
				object tempObj_ = result; SysUtils.FreeAndNil(ref tempObj_); result = tempObj_ as TIWHTMLTag;
				throw;
			}
			return result;
		}
	}
}

namespace IWCompRectangle32
{
	public class TIWRectangle32 : TIWCustomRectangle32
	{
		#region Published properties
		[Browsable(true)]
		public TAlignment Alignment
		{
			get
			{
				TAlignment  result = base.Alignment;
				return result;
			}
			set
			{
				base.Alignment = value;
			}
		}

		[Browsable(true)]
		public int BorderWidth
		{
			get
			{
				int  result = base.BorderWidth;
				return result;
			}
			set
			{
				base.BorderWidth = value;
			}
		}

		[Browsable(true)]
		public IWGridCommon.TIWGridVAlign VAlign
		{
			get
			{
				IWGridCommon.TIWGridVAlign  result = base.VAlign;
				return result;
			}
			set
			{
				base.VAlign = value;
			}
		}
		#endregion

		public TIWRectangle32(Component AOwner) : base(AOwner)
		{
		}
	}
}

namespace IWNetComponent
{
	public class TPlatformComponent : System.ComponentModel.Component, System.IDisposable
	{
		#region protected internal
		internal string FName;
		protected internal bool FInitialized;
		internal bool FIsCreating;
		internal object FTag;
		internal bool FRootLoading;
		internal TNotifyEvent FOnDestroy;
		internal TNotifyEvent FOnCreate;
		protected internal bool Disposed_;

		internal void  AssemblyInitialization() 
		{
			int  i, l;
			Type  aType;

			Assembly  vAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			Type[]  types =vAssembly.GetTypes();
			{int _for_ = 0; l = (types != null ? types.Length : 0) - 1; i = _for_;if (l >= i) {l++;do {
			aType = types[i];
			// Forces the static constructor of every type in this assembly to run. The constructor
			// guards this with UnitsInitialized so it happens only once per process.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(aType.TypeHandle);
			;} while (++i != l);}}
		}

		protected internal virtual  void  InitControl() 
		{
		}

		protected internal virtual  void  InitDesignTime() 
		{
			FInitialized = true;
		}

		protected internal virtual  void  Loaded() 
		{
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle))
			{
				int  i, l;
				IWBaseInterfaces.IIWBaseContainer  container;
				container = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this);
				{int _for_ = 0; l = container.IWComponentsCount - 1; i = _for_;if (l >= i) {l++;do {
				if (container[i] is TPlatformComponent)
				{
					(container[i] as IWNetComponent.TPlatformComponent).Loaded();
				}
				;} while (++i != l);}}
			}
			FRootLoading = false;
			if (FOnCreate != null)
			FOnCreate(this);
		}

		protected internal bool  getDesignMode() 
		{
			bool  Result;
			Result = IWNetComponent.Units.IWNetComponent.GDesignMode || DesignMode;
			return Result;
		}

		protected internal virtual  void  SetName(string Value) 
		{
			FName = Value;
		}

		protected internal void  DoNotify(TPlatformComponent AComponent, TOperation AOperation) 
		{
			AComponent.Notification(this, AOperation);
		}

		protected internal virtual  void  Notification(TPlatformComponent AComponent, TOperation AOperation) 
		{
		}

		protected internal bool  GetIsLoading() 
		{
			bool  Result;
			Result = false;
			// At design time, loading follows the designer host together with StartLoading. At run
			// time it follows the global loading counter, where any value above zero means
			// loading.
			if (IsDesignMode && (Site != null))
			{
				System.ComponentModel.Design.IDesignerHost  DesignerHost;
				DesignerHost = Site.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
				if (DesignerHost != null)
				{
					Result = DesignerHost.Loading || FRootLoading;
				}
			}
			else
			{
				Result = IWNetComponent.Units.IWNetComponent.GIsLoading > 0;
			}
			return Result;
		}

		protected internal void  StartLoading() 
		{
			FRootLoading = true;
		}
		#endregion

		protected internal bool IsLoading
		{
			get
			{
				bool  result = GetIsLoading();
				return result;
			}
		}

		protected internal bool IsCreating
		{
			get
			{
				bool  result = FIsCreating;
				return result;
			}
		}

		protected internal bool RootLoading
		{
			get
			{
				bool  result = FRootLoading;
				return result;
			}
		}
		#region Constructors and Destructors

		protected override  void  Dispose(bool ADispose) 
		{
			base.Dispose(ADispose);
		}

		public  TPlatformComponent() : base()
		{
			FRootLoading = false;
			// IsCreating stays true through InitControl. The finally block resets it even if
			// initialisation throws.
			FIsCreating = true;
			try
			{
				if (IWUtils.Units.IWUtils.UnitsInitialized == false)
				{
					AssemblyInitialization();
					IWUtils.Units.IWUtils.UnitsInitialized = true;
				}

				// Default names are the type name followed by a global counter. For example,
				// TIWListbox32 created while GlobalID is 5 gets "TIWListbox325", and the counter
				// then moves to 6.
				Name = this.GetType().Name + SysUtils.IntToStr(IWNetComponent.Units.IWNetComponent.GlobalID);

				IWNetComponent.Units.IWNetComponent.GlobalID++;

				// InitControl runs from the base constructor, so an override runs before the
				// derived constructor body has executed.
				InitControl();
			}
			finally
			{
				FIsCreating = false;
			}
		}

		public  TPlatformComponent(TPlatformComponent AOwner) : this()
		{
		}

		public new virtual  void  Dispose() 
		{
			// The Disposed_ flag makes repeated calls do nothing, so OnDestroy fires at most once
			// and before base disposal.
			if (Disposed_ == false)
			{
				if (FOnDestroy != null)
				FOnDestroy(this);

				base.Dispose();
				Disposed_ = true;
			}
		}
		#endregion

		public override System.ComponentModel.ISite Site
		{
			set
			{
				base.Site = value;
				// InitDesignTime runs only on the first site assignment, because it sets
				// FInitialized.
				if (FInitialized == false)
				{
					InitDesignTime();
				}
				if (Site != null)
				{
					// This sets a process-wide flag, so every component reports design mode from
					// then on, including ones that were never sited.
					IWNetComponent.Units.IWNetComponent.GDesignMode = Site.DesignMode;
				}
			}
		}
		#region Published properties
		[Browsable(false)]
		public bool IsDesignMode
		{
			get
			{
				bool  result = getDesignMode();
				return result;
			}
		}

		[Browsable(false)]
		public string Name
		{
			get
			{
				string  result = FName;
				return result;
			}
			set
			{
				SetName(value);
			}
		}

		/// <summary>
		/// The designer calls this to decide whether Tag is written out. It is skipped while Tag is
		/// null.
		/// </summary>
		public bool ShouldSerializeTag()
		{
			bool  result = Tag != null;
			return result;
		}

		[Browsable(true)]
		public object Tag
		{
			get
			{
				object  result = FTag;
				return result;
			}
			set
			{
				FTag = value;
			}
		}
		#endregion

		[MethodImpl(MethodImplOptions.Synchronized)]
		public  TNotifyEvent  get_OnCreate() 
		{
			TNotifyEvent  result = FOnCreate;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public  void  set_OnCreate(TNotifyEvent Value) 
		{
			FOnCreate = Value;
		}

		public event TNotifyEvent OnCreate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				 // Only one handler is held. Adding a handler replaces the previous one instead of
				 // chaining to it.
				 set_OnCreate(value); 
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler clears it only if it is the handler currently held. Any other
				// handler is ignored.
				if (FOnCreate == value)
				{
					set_OnCreate(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public  TNotifyEvent  get_OnDestroy() 
		{
			TNotifyEvent  result = FOnDestroy;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public  void  set_OnDestroy(TNotifyEvent Value) 
		{
			FOnDestroy = Value;
		}

		public event TNotifyEvent OnDestroy
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				 set_OnDestroy(value); 
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnDestroy == value)
				{
					set_OnDestroy(null);
				}
			}
		}
	}
}

namespace IWNetComponent
{
	public class TIWPlatformComponent : TPlatformComponent, System.ComponentModel.ISupportInitialize
	{
		public void  BeginInit() 
		{
		}

		public void  EndInit() 
		{
			// EndInit is what triggers Loaded for components initialised through
			// ISupportInitialize.
			Loaded();
		}

		public  TIWPlatformComponent() : base()
		{
		}

		public  TIWPlatformComponent(TPlatformComponent AOwner) : base(AOwner)
		{
		}
	}
}
#endif
