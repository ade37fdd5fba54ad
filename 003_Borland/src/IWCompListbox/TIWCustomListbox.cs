/*
 * A web list box that renders as an HTML SELECT element, as a label when not editable, or as an
 * XML "control" tag for async updates, and that turns posted values back into a selection.
 * Single-select mode keeps the choice in ItemIndex; multi-select mode keeps boxed item indices in
 * FSelectedList, read and written through the Selected indexer. SetValue parses the
 * comma-separated posted string, and Submit then raises change followed by the click or
 * double-click handler, keyed on the "DblClick" argument that HookEvents puts into the client
 * script. InitControl creates FSelectedList and FTempList, which the selection methods depend on,
 * and Dispose frees them.
 */
namespace IWCompListbox
{

	using BSysUtils   = Borland.Vcl.Units.SysUtils;
	using BClasses    = Borland.Vcl;
	using SWSystem    = SWSystem.Units.SWSystem;
	using SWStrings   = SWStrings.Units.SWStrings;

	[Borland.Delphi.TUnitName("IWCompListbox")]
	public partial class TIWCustomListbox : TIWCustomListCombo, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl, IWHTML40Interfaces.IIWInputControl40
	{
		/// <summary>
		/// Last value passed to Submit, returned by GetSubmitParam; "DblClick" marks a double-click
		/// submission.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal bool FMultiSelect;
		/// <summary>
		/// Boxed item indices selected in multi-select mode; SetSelected checks membership before
		/// adding, so each index appears at most once.
		/// </summary>
		protected internal BClasses.TList FSelectedList;
		/// <summary>
		/// Receives a copy of Items in DoItemsChanging, before the item list changes.
		/// </summary>
		protected internal BClasses.TStringList FTempList;
		protected internal BClasses.TNotifyEvent FOnDblClick;
		protected internal int FRenderedTo;
		internal int FMaxItems;

		protected internal BClasses.TNotifyEvent GetOnClick()
		{
			return base.OnClick;
		}

		protected internal void SetOnClick(BClasses.TNotifyEvent AValue)
		{
			base.OnClick = AValue;
		}

		protected internal void DoItemsChange(object Sender)
		{
			OnItemsChange(Sender);
		}

		/// <summary>
		/// Hooked to FItems.OnChanging by InitItems; copies the items only when multi-select is on
		/// and at least one index is selected.
		/// </summary>
		protected internal void DoItemsChanging(object Sender)
		{
			if (MultiSelect && (FSelectedList.Count > 0))
			{
				FTempList.Assign(Items);
			}
		}
		/// <summary>
		/// Multi-select tests membership in FSelectedList; otherwise only ItemIndex counts, so with
		/// ItemIndex 2, index 2 gives true and every other index false. AIndex is not
		/// range-checked.
		/// </summary>
		protected internal bool GetSelected(int AIndex)
		{
			bool Result;
			if (FMultiSelect)
			{
				Result = (FSelectedList.IndexOf((object) AIndex) > -1);
			}
			else
			{
				Result = (AIndex == ItemIndex);
			}
			return Result;
		}

		/// <summary>
		/// Changes FSelectedList and invalidates only when the state actually flips, so setting the
		/// same value twice neither duplicates an entry nor repaints.
		/// </summary>
		protected internal void SetSelected(int AIndex, bool AValue)
		{
			if (AValue)
			{
				if (!GetSelected(AIndex))
				{
					FSelectedList.Add((object) AIndex);
					this.Invalidate();
				}
			}
			else
			{
				if (GetSelected(AIndex))
				{
					FSelectedList.Remove((object) AIndex);
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// In multi-select mode the new ItemIndex is also added to the selection, and earlier
		/// selections stay.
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
		/// Turning multi-select on clears FRequireSelection; turning it off does not restore it.
		/// </summary>
		protected internal void SetMultiSelect(bool AValue)
		{
			if (AValue)
			{
				FRequireSelection = false;
			}
			FMultiSelect = AValue;
			this.Invalidate();
		}

		protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			base.HookEvents(AContext, AScriptEvents);
			// Client handlers are hooked only for editable controls, each with an empty script
			// when no server handler is assigned; double-click submits "DblClick", which Submit
			// checks.
			if (Editable)
			{
				AScriptEvents.HookEvent("OnClick", SWSystem.iif(HasOnClick(), SubmitHandler("", "", false), ""));
				AScriptEvents.HookEvent("OnDblClick", SWSystem.iif(get_OnDblClick() != null, SubmitHandler("DblClick", "", false), ""));
			}
		}

		/// <summary>
		/// Parses the posted value. For example, with ItemsHaveValues false, "2,5" gives ItemIndex
		/// 2; in multi-select, A[2] and A[5] become true if Items.Count exceeds 5, and all other
		/// items are deselected.
		/// </summary>
		protected internal virtual void SetValue(string AValue)
		{
			// The parent is notified with the raw, unparsed value.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(base.Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(base.Parent).NotifyUpdate(this, AValue);
			}
			string S = AValue;
			// Takes the first comma-separated entry off S; the remaining entries are read only in
			// multi-select mode.
			string SS = SWStrings.Fetch(ref S, ",");
			if (ItemsHaveValues)
			{
				// Compares the whole AValue, not the first entry, so "-1" clears the selection
				// only when it is the entire value.
				if (AValue == "-1")
				{
					ItemIndex = -1;
				}
				else
				{
					// If no item matches, ItemIndex keeps its previous value.
					for (int i = 0, loopTo = Items.Count - 1; i <= loopTo; i++)
					{
						// AnsiPos is 1-based, so Substring(pos) starts just after "=": "Red=1"
						// gives AnsiPos 4 and Substring(4) is "1". An item without "=" gives 0 and
						// is compared whole.
						if (SS == Items.get_Strings(i).Substring(BSysUtils.AnsiPos("=", Items.get_Strings(i)) + 1 - 1))
						{
							ItemIndex = i;
							break;
						}
					}
				}
			}
			else
			{
				// A non-numeric entry yields -1.
				ItemIndex = BSysUtils.StrToIntDef(SS, -1);
			}
			if (FMultiSelect)
			{
				// A holds the new selection, starting with only ItemIndex set.
				bool[] A = new bool[Items.Count];
				for (int i = 0, loopTo1 = Items.Count - 1; i <= loopTo1; i++)
				{
					A[i] = i == ItemIndex;
				}
				while (S != null && S.Length > 0)
				{
					SS = SWStrings.Fetch(ref S, ",");
					int i;
					if (ItemsHaveValues)
					{
						int loopTo2 = Items.Count - 1;
						// When nothing matches, the loop leaves i equal to Items.Count, which the
						// range check below rejects.
						for (i = 0; i <= loopTo2; i++)
						{
							if (SS == Items.get_Strings(i).Substring(BSysUtils.AnsiPos("=", Items.get_Strings(i)) + 1 - 1))
							{
								break;
							}
						}
					}
					else
					{
						i = BSysUtils.StrToIntDef(SS, -1);
					}
					if ((i >= 0) && (i < Items.Count))
					{
						A[i] = true;
					}
				}
				// Every item is written through the indexer, so indices missing from the value are
				// deselected.
				for (int i = 0, loopTo3 = Items.Count - 1; i <= loopTo3; i++)
				{
					this[i] = A[i];
				}
			}
			DoRefreshControl = false;
		}

		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}

		protected internal override void Submit(string AValue)
		{
			FSubmitParam = AValue;
			// Change is raised before either click handler, for both kinds of submission.
			DoChange();
			if (AValue == "DblClick")
			{
				if (get_OnDblClick() != null)
				{
					get_OnDblClick()(this);
				}
			}
			else
			{
				DoClick();
			}
		}

		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// The tag carries id, type, a select_type of select-one or select-multiple, an items
			// list, and the common async properties.
			IWXMLTag.TIWXMLTag Result = new IWXMLTag.TIWXMLTag("control", null);
			try
			{
				Result.AddStringParam("id", this.HTMLName);
				Result.AddStringParam("type", "IWLISTBOX");
				string LS, RS;
				IWMarkupLanguageTag.TIWMarkupLanguageTag Contents = Result.Contents.AddTag("select_type", false);
				Contents.Contents.AddText(SWSystem.iif(FMultiSelect, "select-multiple", "select-one"), false);
				IWMarkupLanguageTag.TIWMarkupLanguageTag MM = Result.Contents.AddTag("items", false);
				// A placeholder item with value -1 is emitted only in single-select mode, when
				// nothing is selected or selection is not required; SetValue treats "-1" as no
				// selection.
				if ((FItemIndex == -1) || !RequireSelection)
				{
					if (!FMultiSelect)
					{
						IWMarkupLanguageTag.TIWMarkupLanguageTag Options = MM.Contents.AddTag("item", false);
						Options.AddStringParam("selected", "true");
						Options.AddIntegerParam("value", -1);
						Options.Contents.AddText(FNoSelectionText, false);
					}
				}
				for (int l = 0, loopTo = Items.Count - 1; l <= loopTo; l++)
				{
					LS = Items.get_Strings(l);
					RS = "";
					if (ItemsHaveValues)
					{
						RS = LS;
						// Splits at "=": "Red=1" is shown as Red and sent as 1. Without item
						// values, the item's index is the value.
						LS = SWStrings.Fetch(ref RS, "=");
					}
					else
					{
						RS = BSysUtils.IntToStr(l);
					}
					IWMarkupLanguageTag.TIWMarkupLanguageTag Options = MM.Contents.AddTag("item", false);
					// && binds before ||, so ItemIndex decides in single-select mode and the
					// Selected indexer in multi-select mode.
					if ((ItemIndex == l) && !FMultiSelect || this[l] && FMultiSelect)
					{
						Options.AddStringParam("selected", "true");
					}
					Options.AddStringParam("value", RS);
					Options.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.@GetMetaFromObject(this) as TIWCustomListbox.MetaTIWCustomListbox, LS, true, false), false);
				}
				RenderAsyncCommonProperties(AContext, Result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (System.Exception)
			{
				// On any exception the tag is freed and null is returned instead of rethrowing.
				object tempRefParam = Result;
				BSysUtils.FreeAndNil(ref tempRefParam);
				Result = tempRefParam as IWXMLTag.TIWXMLTag;
			}
			return Result;
		}

		protected internal override void InitItems()
		{
			base.InitItems();
			// Routes item changes through DoItemsChange and DoItemsChanging.
			FItems.OnChange = DoItemsChange;
			FItems.OnChanging = DoItemsChanging;
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// Both lists are created here, so selection calls made before InitControl runs have no
			// list to use.
			FSelectedList = new BClasses.TList();
			// With this default height, RenderHTML's SIZE is 121 / 16 = 7 rows.
			Height = 121;
			Width = 121;
			FTempList = new BClasses.TStringList();
		}

		protected internal void MouseDownEvent(object Sender, IWApplication.TIWApplication Session)
		{
			this.Invalidate();
		}

		protected override void Dispose(bool ADispose)
		{
			// Each list is freed and its field set to null before the base dispose runs.
			object TempList = FTempList;
			BSysUtils.FreeAndNil(ref TempList);
			FTempList = TempList as BClasses.TStringList;
			object SelectedList = FSelectedList;
			BSysUtils.FreeAndNil(ref SelectedList);
			FSelectedList = SelectedList as BClasses.TList;
			base.Dispose(ADispose);
		}

		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result = null;
			// Editable controls, and non-editable ones when NonEditableAsLabel is off, render as a
			// SELECT; otherwise a label is rendered.
			if (Editable || !NonEditableAsLabel)
			{
				Result = new IWHTMLTag.TIWHTMLTag("SELECT", null);
				string LS, RS;
				IWHTMLTag.TIWHTMLTag Options;
				try
				{
					Result.AddStringParam("NAME", HTMLName);
					// Integer division: a height of 121 gives 7, and any height below 16 gives 0.
					Result.AddIntegerParam("SIZE", Height / 16);
					Result.Add(SWSystem.iif(FMultiSelect, "MULTIPLE", ""));
					if (FUseSize)
					{
						Result.AddIntegerParam("WIDTH", Width);
					}
					if (!Enabled)
					{
						Result.Add("DISABLED");
					}
					// A non-editable control still rendered as a SELECT gets both DISABLED and
					// READONLY.
					if (!Editable)
					{
						Result.AddBoolParam("DISABLED", true);
						Result.AddBoolParam("READONLY", true);
					}
					// Required adds a client check that fails when the posted value is "-1", the
					// placeholder option.
					if (Required)
					{
						(AContext as IWRenderContext.TIWComponent40Context).AddValidation(HTMLName + "IWCL != null && " + HTMLName + @"IWCL.value==""-1""", BSysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSSelectionRequired, new object[] { FriendlyName }));
					}
					if (Items.Count > 0)
					{
						if ((FItemIndex == -1) || !RequireSelection)
						{
							if (!FMultiSelect)
							{
								Options = Result.Contents.AddTag("OPTION", false);
								Options.Add("SELECTED");
								Options.AddIntegerParam("VALUE", -1);
								Options.Contents.AddText(FNoSelectionText, false);
							}
						}
						for (int l = 0, loopTo = Items.Count - 1; l <= loopTo; l++)
						{
							LS = Items.get_Strings(l);
							RS = "";
							if (ItemsHaveValues)
							{
								RS = LS;
								LS = SWStrings.Fetch(ref RS, "=");
							}
							else
							{
								RS = BSysUtils.IntToStr(l);
							}
							Options = Result.Contents.AddTag("OPTION", false);
							Options.Add(SWSystem.iif(((ItemIndex == l) && !FMultiSelect) || (this[l] && FMultiSelect), "SELECTED", ""));
							Options.AddStringParam("VALUE", RS);
							Options.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.@GetMetaFromObject(this) as TIWCustomListbox.MetaTIWCustomListbox, LS, true, false), false);
						}
					}
					else
					{
						// An empty list gets empty content and no placeholder option.
						Result.Contents.AddText("", false);
					}
				}
				catch (System.Exception)
				{
					// Frees the partly built tag, then rethrows.
					object tempRefParam = Result;
					BSysUtils.FreeAndNil(ref tempRefParam);
					Result = tempRefParam as IWHTMLTag.TIWHTMLTag;
					throw;
				}
			}
			else
			{
				// A temporary label owned by this control renders the selection as text and is
				// freed in the finally block after rendering.
				IWCompLabel.TIWLabel Contents = new IWCompLabel.TIWLabel(this);
				try
				{
					Contents.Name = Name;
					Contents.BGColor = BGColor;
					FFriendlyName = FriendlyName;
					Contents.ExtraTagParams.Assign(ExtraTagParams);
					Contents.ScriptEvents.Assign(ScriptEvents);
					Contents.Width = Width;
					Contents.Height = Height;
					Contents.Caption = "";
					// The caption stays empty when ItemIndex is outside the item range.
					if ((ItemIndex > -1) && (ItemIndex < Items.Count))
					{
						if (ItemsHaveValues)
						{
							// With item values, the label shows the part before "=" for the
							// selected item, as the editable list does.
							Contents.Caption = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.@GetMetaFromObject(Contents) as IWCompLabel.TIWCustomLabel.MetaTIWCustomLabel, Items.get_Names(ItemIndex), true, false);
						}
						else
						{
							// Without item values, the whole item text is shown.
							Contents.Caption = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.@GetMetaFromObject(Contents) as IWCompLabel.TIWCustomLabel.MetaTIWCustomLabel, Items.get_Strings(ItemIndex), true, false);
						}
					}
					Result = Contents.RenderHTML(AContext);
				}
				finally
				{
					Contents.Free();
				}
			}
			return Result;
		}

		public string GetSubmitParam()
		{
			return FSubmitParam;
		}

		[System.ComponentModel.Browsable(false)]
		public new BClasses.TStringList Items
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

		[System.ComponentModel.Browsable(false)]
		public new int ItemIndex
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

		[System.ComponentModel.Browsable(false)]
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

		/// <summary>
		/// Clears only the multi-select list; ItemIndex is unchanged.
		/// </summary>
		public void ResetSelection()
		{
			FSelectedList.Clear();
			this.Invalidate();
		}

		/// <summary>
		/// Exposed under the name Selected; it reads and writes through GetSelected and
		/// SetSelected.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Selected")]
		[System.ComponentModel.Browsable(false)]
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

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public BClasses.TNotifyEvent get_OnClick()
		{
			return GetOnClick();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClick(BClasses.TNotifyEvent AValue)
		{
			SetOnClick(AValue);
		}

		/// <summary>
		/// Holds a single handler: add replaces any existing one, and remove clears it whichever
		/// handler is passed.
		/// </summary>
		public event BClasses.TNotifyEvent OnClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnClick(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				set_OnClick(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public BClasses.TNotifyEvent get_OnDblClick()
		{
			return FOnDblClick;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDblClick(BClasses.TNotifyEvent Value)
		{
			FOnDblClick = Value;
		}

		/// <summary>
		/// Same single-handler rule as OnClick: add replaces, remove clears.
		/// </summary>
		public event BClasses.TNotifyEvent OnDblClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnDblClick(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				set_OnDblClick(null);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new string Confirmation
		{
			get
			{
				return base.Confirmation;
			}
			set
			{
				base.Confirmation = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new bool DoSubmitValidation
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

		public new bool Editable
		{
			get
			{
				return base.Editable;
			}
			set
			{
				base.Editable = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new BClasses.TTabOrder TabOrder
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

		public new bool SubmitOnAsyncEvent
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

		[System.ComponentModel.Browsable(true)]
		public int MaxItems
		{
			get
			{
				return FMaxItems;
			}
			set
			{
				FMaxItems = value;
			}
		}

		static TIWCustomListbox()
		{
			// Forces the unit's class constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
		}

		public TIWCustomListbox(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		protected internal new IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			return base.getSubmitProc();
		}

		/// <summary>
		/// The interface call goes through the protected member, which returns the base submit
		/// procedure.
		/// </summary>
		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}

		public new IWTypes.TIWControlEncode ControlEncode
		{
			get
			{
				return base.ControlEncode;
			}
			set
			{
				base.ControlEncode = value;
			}
		}

		protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		protected internal new bool NonEditableAsLabel
		{
			get
			{
				return base.NonEditableAsLabel;
			}
			set
			{
				base.NonEditableAsLabel = value;
			}
		}

		protected internal override void GetInputControlNames(BClasses.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		protected internal override bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}

		/// <summary>
		/// Explicit interface members forward to the protected overrides and properties above.
		/// </summary>
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(BClasses.TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.NonEditableAsLabel; } set { this.NonEditableAsLabel = value; } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
		void IWBaseInterfaces.IIWSubmitControl.Submit(string AValue) { this.Submit(AValue); }
	}

}
