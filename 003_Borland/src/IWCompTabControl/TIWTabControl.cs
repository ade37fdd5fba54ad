/*
 * Renders a server-side tab control as HTML plus a generated script init function, and turns the
 * tab the browser posts back into the ActivePage property. RenderHTML sorts the registered pages
 * with TabOrderCompare and works out the visible position of the page whose TabOrder equals
 * ActivePage. It writes that position into the init call and into a hidden "_input" field. On a
 * full post, SetValue receives that field, and on an async callback DoOnAsyncChange receives a
 * "page" parameter; both map the position back to a TabOrder through the same Pages list. Because
 * the list is sorted in place during rendering, this mapping follows the order of the last render.
 * OnChange fires through Submit, and OnAsyncChange fires through the callback that RenderHTML
 * registers.
 */
namespace IWCompTabControl
{
	[Borland.Delphi.TUnitNameAttribute("IWCompTabControl")]
	public partial class TIWTabControl : IWRegion.TIWCustomRegion, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl
	{
		protected internal IWFont.TIWFont FActiveTabFont;
		protected internal IWFont.TIWFont FInactiveTabFont;
		/// <summary>
		/// Last value given to Submit, returned unchanged by GetSubmitParam.
		/// </summary>
		protected internal System.String FSubmitParam = null;
		/// <summary>
		/// Single handler, not a multicast chain: the OnChange add accessor overwrites it. When set
		/// at render time, it makes the script submit on a tab change.
		/// </summary>
		protected internal Borland.Vcl.TNotifyEvent FOnChange = null;
		/// <summary>
		/// When non-null at render time, RenderHTML registers the async callback. DoOnAsyncChange
		/// also does nothing while this is null.
		/// </summary>
		protected internal IWControl.TIWAsyncEvent FOnAsyncChange = null;
		protected internal Borland.Vcl.TColor FActiveTabColor = 0;
		protected internal Borland.Vcl.TColor FInactiveTabColor = 0;
		/// <summary>
		/// Tab pages added through pageAdded and removed through pageRemoved. It is created in
		/// InitControl, so pages can only register after that. RenderHTML reorders it in place.
		/// </summary>
		protected internal Borland.Vcl.TList FPages;
		/// <summary>
		/// Holds a page's TabOrder value, not a list index. It starts at 0, and when no page has
		/// that TabOrder the first visible position is rendered.
		/// </summary>
		protected internal int FActivePage = 0;
		/// <summary>
		/// Returns the fixed class "tab-pane" whatever the context.
		/// </summary>
		protected internal override System.String RenderCSSClass(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			System.String Result = null;
			Result = "tab-pane";
			return Result;
		}
		protected internal override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result = null;
			IWCompTabControl.TIWTabPage APage = null;
			int Loop = 0;
			IWHTMLTag.TIWHTMLTag Temp = null;
			System.Int32 J = 0;
			bool ScriptStart = false;
			int J_ = 0;
			IWRenderContext.TIWPageContext40 apc = null;
			System.String script = null;
			System.String objname = null;
			System.String pagename = null;
			IWHTMLTag.TIWHTMLTag span = null;
			IWHTMLTag.TIWHTMLTag titleSpan = null;
			IWHTMLTag.TIWHTMLTag FormTag = null;
			System.String tabStyle = null;
			IWHTMLTag.TIWHTMLTag activeStyleInputTag = null;
			IWHTMLTag.TIWHTMLTag extraSpan = null;
			Result = base.RenderHTML(AContext);
			// Requires AContext to be a TIWComponent40Context whose PageContext is a
			// TIWPageContext40; both casts depend on that.
			apc = (IWRenderContext.TIWPageContext40) (AContext as IWRenderContext.TIWComponent40Context).PageContext;
			(AContext as IWRenderContext.TIWComponent40Context).AddScriptFile("/js/tabcontrol.js");
			script = "";
			objname = "TABCONTROL_" + HTMLName;
			// Declares the global script variable once. The init function built below assigns the
			// JSTabControl instance to it.
			apc.AddToJavaScriptOnce("\r\nvar " + objname + "=null;");
			script = objname + "= new JSTabControl( document.getElementById( \"" + HTMLName + "\" ) );";
			if (FOnChange != null)
			{
				script = script + "\r\n" + objname + ".SubmitOnChange = true;";
			}
			if (FOnAsyncChange != null)
			{
				// The callback is registered under HTMLName + ".DoOnAsyncChange" and bound to this
				// instance's DoOnAsyncChange.
				AContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncChange", new IWApplication.TIWCallbackFunction(DoOnAsyncChange));
				script = script + "\r\n" + objname + ".SubmitOnAsync = true;";
			}
			// Sorting must come before the search below, because the positions it computes refer
			// to this order. SetValue and DoOnAsyncChange later read positions against the same
			// reordered list.
			FPages.Sort(new Borland.Vcl.TListSortCompare(IWCompTabControl.Units.IWCompTabControl.TabOrderCompare));
			ScriptStart = false;
			// The position among the visible pages of the sorted list, not the TabOrder, is what
			// the page script and the hidden field receive; with pages at TabOrder 2, 5, 9 and
			// ActivePage 5, the index sent is 1, or 0 when the page at 2 is hidden.
			for (J_ = 0; J_ <= Pages.Count - 1; J_ ++)
			{
				J = (int) (Pages.get_Items(J_) as TIWTabPage).TabOrder;
				if (ActivePage == J)
				{
					ScriptStart = true;
					break;
				}
			}
			if (!ScriptStart)
			{
				// Without this reset, an unmatched search would leave J_ at Pages.Count. With J_ =
				// 0 the backward loop does not run and position 0 is sent.
				J_ = 0;
			}
			for (Loop = J_ - 1; Loop >= 0; Loop --)
			{
				if (!((IWRegion.TIWCustomRegion) (FPages.get_Items(Loop) as IWCompTabControl.TIWTabPage)).Visible)
				{
					J_ --;
				}
			}
			// This div holds the two hidden style inputs followed by one title span per visible
			// page.
			span = new IWHTMLTag.TIWHTMLTag("div", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			span.AddStringParam("style", "z-index:1;white-space:nowrap;overflow:hidden;height:" + Borland.Vcl.Units.SysUtils.IntToStr(IWCompTabControl.Units.IWCompTabControl.TAB_ROW_HEIGHT) + ";margin-top: 0;");
			Result.Contents.AddTagAsObject(span, false);
			// AIndex is the parameter of the init function built below; the init call passes J_ as
			// its value.
			script = script + "\r\n" + objname + ".selectedIndex = AIndex;";
			// Active-tab style string: the font CSS of FActiveTabFont for this browser, then
			// FActiveTabColor as an RGB background, then fixed cursor, height and padding.
			tabStyle = FActiveTabFont.FontToStringStyle(AContext.Browser, null) + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(FActiveTabColor) + ";cursor: pointer; height: 20px; padding: 3px;";
			// The style string is stored in the style attribute of a hidden input whose id is
			// built from HTMLName with an "_ACTIVE" suffix.
			activeStyleInputTag = new IWHTMLTag.TIWHTMLTag("input", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			activeStyleInputTag.AddStringParam("type", "hidden");
			activeStyleInputTag.AddStringParam("id", "STYLEHOLDER_" + HTMLName + "_ACTIVE");
			activeStyleInputTag.AddStringParam("style", tabStyle);
			span.Contents.AddTagAsObject(activeStyleInputTag, false);
			// tabStyle is reused here for the inactive tab font and color, and stored in the
			// "_INACTIVE" hidden input.
			tabStyle = FInactiveTabFont.FontToStringStyle(AContext.Browser, null) + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(FInactiveTabColor) + ";cursor: pointer; height: 20px; padding: 3px;";
			extraSpan = new IWHTMLTag.TIWHTMLTag("input", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			extraSpan.AddStringParam("type", "hidden");
			extraSpan.AddStringParam("id", "STYLEHOLDER_" + HTMLName + "_INACTIVE");
			extraSpan.AddStringParam("style", tabStyle);
			span.Contents.AddTagAsObject(extraSpan, false);
			for (Loop = 0; Loop <= FPages.Count - 1; Loop ++)
			{
				APage = FPages.get_Items(Loop) as IWCompTabControl.TIWTabPage;
				// Hidden pages get no title and are not added to the script, so the J_ position
				// above does not count them.
				if (((IWRegion.TIWCustomRegion) APage).Visible)
				{
					// The title span id "PAGETITLE_" + page HTMLName is passed to addTabPage
					// together with the page element, linking each title to its page.
					pagename = "PAGETITLE_" + APage.HTMLName;
					titleSpan = new IWHTMLTag.TIWHTMLTag("span", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
					titleSpan.AddStringParam("id", pagename);
					titleSpan.AddStringParam("style", "margin-top: 0;");
					titleSpan.Contents.AddText(APage.Title, false);
					span.Contents.AddTagAsObject(titleSpan, false);
					script = script + "\r\n" + objname + ".addTabPage(" + "document.getElementById( \"" + APage.HTMLName + "\" ),\"" + pagename + "\");";
				}
			}
			// The tab script runs only when a script variable named HTMLName + "IWCL" is truthy.
			// Otherwise the init function does nothing.
			script = "if (" + HTMLName + "IWCL){" + script + "}";
			// The whole script becomes a named function init_<HTMLName>(AIndex). It is registered
			// once and then called with the computed position.
			script = "function init_" + HTMLName + "(AIndex) {" + "\r\n" + script + "\r\n" + "}";
			apc.AddToJavaScriptOnce(script);
			// During a partial update the init call is queued as an update init through IWTop();
			// on a full render it goes into the page's init procedure.
			if (AContext.WebApplication.IsPartialUpdate)
			{
				apc.AddToUpdateInitProc("IWTop().init_" + HTMLName + "(" + Borland.Vcl.Units.SysUtils.IntToStr(J_) + ");");
			}
			else
			{
				apc.AddToInitProc("init_" + HTMLName + "(" + Borland.Vcl.Units.SysUtils.IntToStr(J_) + ");");
			}
			// The form holds the hidden field that carries the selected position back. It is named
			// HTMLName + "_input", the same name that GetInputControlNames reports and
			// IsForThisControl matches, so a posted value reaches SetValue.
			FormTag = Result.Contents.AddTag("FORM", false);
			FormTag.AddStringParam("onSubmit", "return FormDefaultSubmit();");
			Temp = FormTag.Contents.AddTag("INPUT", false);
			Temp.AddStringParam("TYPE", "HIDDEN");
			Temp.AddStringParam("NAME", HTMLName + "_input");
			Temp.AddStringParam("ID", HTMLName + "_input");
			// Starts at the same position given to the init call, so a post without a tab click
			// sends back the current page.
			Temp.AddStringParam("value", Borland.Vcl.Units.SysUtils.IntToStr(J_));
			return Result;
		}
		/// <summary>
		/// Invalidates only on a real change, so assigning the current TabOrder again causes no
		/// repaint.
		/// </summary>
		protected internal void SetActivePage(int AIndex)
		{
			if (FActivePage != AIndex)
			{
				FActivePage = AIndex;
				Invalidate();
			}
		}
		/// <summary>
		/// Creates the page list and sets defaults: no clipping, no border or frame, a silver body,
		/// a bold white sans-serif active font on dark gray, and a black sans-serif inactive font
		/// on light gray.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FPages = new Borland.Vcl.TList();
			ClipRegion = false;
			FActivePage = 0;
			BorderOptions.Style = IWContainerBorderOptions.TIWContainerBorderStyle.cbsNone;
			BorderOptions.NumericWidth = 0;
			set_UseFrame(false);
			WebColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clSilver);
			FActiveTabFont = new IWFont.TIWFont();
			FActiveTabFont.Color = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clWhite);
			FActiveTabFont.Style = Borland.Vcl.TFontStyles.fsBold;
			FActiveTabFont.FontFamily = "sans-serif";
			FActiveTabColor = IWColor.Units.IWColor.fromTColor(IWColor.Units.IWColor.clWebDARKGRAY);
			FInactiveTabFont = new IWFont.TIWFont();
			FInactiveTabFont.Color = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clBlack);
			FInactiveTabFont.FontFamily = "sans-serif";
			FInactiveTabColor = IWColor.Units.IWColor.fromTColor(IWColor.Units.IWColor.clWebLIGHTGRAY);
		}
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
			ClipRegion = false;
		}
		protected internal void SetValue(System.String AValue)
		{
			// The parent is told about the raw posted string before any mapping, and whether or
			// not the value turns out to be valid.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			// The posted value is a position among the visible pages, not a TabOrder; it is
			// translated back to that page's TabOrder. A non-numeric value becomes -1, and any value
			// outside the visible pages leaves ActivePage unchanged.
			int I = Borland.Vcl.Units.SysUtils.StrToIntDef(AValue, -1);
			for (int K = 0; K <= I && K < Pages.Count; K ++)
			{
				if (!((IWRegion.TIWCustomRegion) (Pages.get_Items(K) as TIWTabPage)).Visible)
				{
					I ++;
				}
			}
			if ((I >= 0) && (I < Pages.Count))
			{
				ActivePage = (int) (Pages.get_Items(I) as TIWTabPage).TabOrder;
			}
		}
		void IWBaseInterfaces.IIWInputControl.SetValue(System.String AValue)
		{
			this.SetValue(AValue);
		}
		/// <summary>
		/// Has an empty body, since the control has no file input. It exists for the
		/// IIWInputControl interface.
		/// </summary>
		protected internal void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
		}
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}
		/// <summary>
		/// Always ceNone. The matching setter discards its value.
		/// </summary>
		protected internal IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = default(IWTypes.TIWControlEncode);
			Result = IWTypes.TIWControlEncode.ceNone;
			return Result;
		}
		protected internal void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
		}
		/// <summary>
		/// Fixed at false; set_NonEditableAsLabel ignores its argument.
		/// </summary>
		protected internal bool get_NonEditableAsLabel()
		{
			bool Result = false;
			Result = false;
			return Result;
		}
		protected internal void set_NonEditableAsLabel(bool AValue)
		{
		}
		/// <summary>
		/// Always true whatever is assigned, so the control is always treated as editable input.
		/// </summary>
		protected internal bool get_Editable()
		{
			bool Result = false;
			Result = true;
			return Result;
		}
		protected internal void set_Editable(bool aValue)
		{
		}
		protected internal void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			ANames.Add(HTMLName + "_input");
		}
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}
		protected internal bool IsForThisControl(System.String AName)
		{
			bool Result = false;
			Result = Borland.Vcl.Units.SysUtils.AnsiSameText(AName, HTMLName + "_input");
			return Result;
		}
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(System.String AName)
		{
			return this.IsForThisControl(AName);
		}
		/// <summary>
		/// Fixed at true; set_SubmitOnAsyncEvent discards its value.
		/// </summary>
		protected internal bool get_SubmitOnAsyncEvent()
		{
			bool Result = false;
			Result = true;
			return Result;
		}
		protected internal void set_SubmitOnAsyncEvent(bool Value)
		{
		}
		/// <summary>
		/// Called through the callback that RenderHTML registers under HTMLName +
		/// ".DoOnAsyncChange", with the request parameters in AParams.
		/// </summary>
		protected internal void DoOnAsyncChange(Borland.Vcl.TStringList AParams)
		{
			System.Int32 I = 0;
			if ((object)get_OnAsyncChange() != null)
			{
				// As in SetValue, the "page" parameter is a position among the visible pages and
				// is mapped through Pages to that page's TabOrder; a missing or non-numeric value,
				// or one outside the visible pages, leaves ActivePage as it was.
				I = Borland.Vcl.Units.SysUtils.StrToIntDef(AParams.get_Values("page"), -1);
				for (int K = 0; K <= I && K < Pages.Count; K ++)
				{
					if (!((IWRegion.TIWCustomRegion) (Pages.get_Items(K) as TIWTabPage)).Visible)
					{
						I ++;
					}
				}
				if ((I > -1) && (I < Pages.Count))
				{
					ActivePage = (int) (Pages.get_Items(I) as TIWTabPage).TabOrder;
				}
				// Once a handler is set it is always called, after ActivePage has been updated,
				// even when the page parameter was invalid.
				get_OnAsyncChange()(this, AParams);
			}
		}
		public System.String GetSubmitParam()
		{
			System.String Result = null;
			Result = FSubmitParam;
			return Result;
		}
		/// <summary>
		/// Stores the value first, so an OnChange handler can read it back through GetSubmitParam.
		/// </summary>
		public void Submit(System.String AValue)
		{
			FSubmitParam = AValue;
			if ((object)FOnChange != null)
			{
				FOnChange(this);
			}
		}
		/// <summary>
		/// Wraps Submit in a TSubmitProc delegate bound to this instance.
		/// </summary>
		public IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			IWBaseInterfaces.TSubmitProc Result = null;
			Result = new IWBaseInterfaces.TSubmitProc(Submit);
			return Result;
		}
		/// <summary>
		/// Disposed_ makes repeated calls do nothing. The two tab fonts are freed before the base
		/// class is destroyed.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FActiveTabFont.Free();
				FInactiveTabFont.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// The same list object as FPages, not a copy, so changing it changes the control's pages.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TList Pages
		{
			get
			{
				Borland.Vcl.TList Result = null;
				Result = FPages;
				return Result;
			}
		}
		/// <summary>
		/// Appends at the end; the page takes its place by TabOrder only at the next RenderHTML
		/// sort.
		/// </summary>
		public void pageAdded(TIWTabPage APage)
		{
			FPages.Add(APage);
		}
		public void pageRemoved(TIWTabPage APage)
		{
			FPages.Remove(APage);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnChange()
		{
			Borland.Vcl.TNotifyEvent Result = null;
			Result = FOnChange;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		/// <summary>
		/// add replaces any existing handler instead of combining handlers. remove clears the field
		/// only if the given delegate equals the current one.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnChange() == value)
				{
					set_OnChange(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncChange()
		{
			IWControl.TIWAsyncEvent Result = null;
			Result = FOnAsyncChange;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncChange(IWControl.TIWAsyncEvent Value)
		{
			FOnAsyncChange = Value;
		}
		/// <summary>
		/// Same single-handler rule as OnChange: adding overwrites, and removing clears only a
		/// matching delegate.
		/// </summary>
		public event IWControl.TIWAsyncEvent OnAsyncChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnAsyncChange() == value)
				{
					set_OnAsyncChange(null);
				}
			}
		}
		/// <summary>
		/// The setter only swaps the reference; Destroy frees whatever font the field holds at that
		/// time.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public IWFont.TIWFont ActiveTabFont
		{
			get
			{
				IWFont.TIWFont Result = null;
				Result = FActiveTabFont;
				return Result;
			}
			set
			{
				FActiveTabFont = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public IWFont.TIWFont InactiveTabFont
		{
			get
			{
				IWFont.TIWFont Result = null;
				Result = FInactiveTabFont;
				return Result;
			}
			set
			{
				FInactiveTabFont = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ActiveTabColor
		{
			get
			{
				Borland.Vcl.TColor Result = 0;
				Result = FActiveTabColor;
				return Result;
			}
			set
			{
				FActiveTabColor = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor InactiveTabColor
		{
			get
			{
				Borland.Vcl.TColor Result = 0;
				Result = FInactiveTabColor;
				return Result;
			}
			set
			{
				FInactiveTabColor = value;
			}
		}
		/// <summary>
		/// Reads and writes a TabOrder value. Writes go through SetActivePage, which invalidates
		/// only on change.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public int ActivePage
		{
			get
			{
				System.Int32 Result = 0;
				Result = FActivePage;
				return Result;
			}
			set
			{
				SetActivePage(value);
			}
		}
		/// <summary>
		/// From here on, the re-declared members forward to the base class and only add designer
		/// attributes or accessors.
		/// </summary>
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TAlign Align
		{
			get
			{
				Borland.Vcl.TAlign Result = default(Borland.Vcl.TAlign);
				Result = base.Align;
				return Result;
			}
			set
			{
				base.Align = value;
			}
		}
		public new Borland.Vcl.TAnchors Anchors
		{
			get
			{
				Borland.Vcl.TAnchors Result = 0;
				Result = base.Anchors;
				return Result;
			}
			set
			{
				base.Anchors = value;
			}
		}
		public new bool stored_Anchors()
		{
			bool Result = false;
			Result = base.stored_Anchors();
			return Result;
		}
		[System.ComponentModel.Browsable(true)]
		public new IWContainerBorderOptions.TIWContainerBorderOptions BorderOptions
		{
			get
			{
				IWContainerBorderOptions.TIWContainerBorderOptions Result = null;
				Result = base.BorderOptions;
				return Result;
			}
			set
			{
				base.BorderOptions = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) -1)]
		public new Borland.Vcl.TTabOrder TabOrder
		{
			get
			{
				Borland.Vcl.TTabOrder Result = 0;
				Result = base.TabOrder;
				return Result;
			}
			set
			{
				base.TabOrder = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TColor WebColor
		{
			get
			{
				Borland.Vcl.TColor Result = 0;
				Result = base.WebColor;
				return Result;
			}
			set
			{
				base.WebColor = value;
			}
		}
		[System.ComponentModel.DefaultValue((short) -1)]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentShowHint
		{
			get
			{
				bool Result = false;
				Result = base.ParentShowHint;
				return Result;
			}
			set
			{
				base.ParentShowHint = value;
			}
		}
		public new bool ShowHint
		{
			get
			{
				bool Result = false;
				Result = base.ShowHint;
				return Result;
			}
			set
			{
				base.ShowHint = value;
			}
		}
		public new bool stored_ShowHint()
		{
			bool Result = false;
			Result = base.stored_ShowHint();
			return Result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new System.String get_Hint()
		{
			System.String Result = null;
			Result = base.Hint;
			return Result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Hint(System.String Value)
		{
			base.Hint = Value;
		}
		public new bool stored_Hint()
		{
			bool Result = false;
			Result = base.stored_Hint();
			return Result;
		}
		[System.ComponentModel.Browsable(true)]
		public new IWTypes.TIWCursor WebCursor
		{
			get
			{
				IWTypes.TIWCursor Result = default(IWTypes.TIWCursor);
				Result = base.get_WebCursor();
				return Result;
			}
			set
			{
				base.set_WebCursor(value);
			}
		}
		[System.ComponentModel.DefaultValue((short) -1)]
		[System.ComponentModel.Browsable(true)]
		public new bool ClipRegion
		{
			get
			{
				bool Result = false;
				Result = base.ClipRegion;
				return Result;
			}
			set
			{
				base.ClipRegion = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new IWContainerLayout.TIWContainerLayout LayoutMgr
		{
			get
			{
				IWContainerLayout.TIWContainerLayout Result = null;
				// The cast reaches the LayoutMgr of TIWHTML40Container, which this property hides
				// by re-declaring it.
				Result = ((IWHTML40Container.TIWHTML40Container) (this)).LayoutMgr;
				return Result;
			}
			set
			{
				((IWHTML40Container.TIWHTML40Container) (this)).LayoutMgr = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TStringList ExtraTagParams
		{
			get
			{
				Borland.Vcl.TStringList Result = null;
				Result = base.get_ExtraTagParams();
				return Result;
			}
			set
			{
				base.set_ExtraTagParams(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new int ZIndex
		{
			get
			{
				System.Int32 Result = 0;
				Result = base.get_ZIndex();
				return Result;
			}
			set
			{
				base.set_ZIndex(value);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag()
		{
			IWBaseHTMLInterfaces.TIWOnHTMLTag Result = null;
			Result = base.get_OnHTMLTag();
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnHTMLTag(IWBaseHTMLInterfaces.TIWOnHTMLTag AValue)
		{
			base.set_OnHTMLTag(AValue);
		}
		/// <summary>
		/// Unlike OnChange, these accessors forward to the base event with += and -=.
		/// </summary>
		public new event IWBaseHTMLInterfaces.TIWOnHTMLTag OnHTMLTag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnHTMLTag += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnHTMLTag -= value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnCreate()
		{
			Borland.Vcl.TNotifyEvent Result = null;
			Result = base.get_OnCreate();
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnCreate(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnCreate(Value);
		}
		public new event Borland.Vcl.TNotifyEvent OnCreate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnCreate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCreate -= value;
			}
		}
		/// <summary>
		/// Runs the class constructor of IWCompTabControl.Units.IWCompTabControl before this type
		/// is used, so that type's static setup has run first.
		/// </summary>
		static TIWTabControl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompTabControl.Units.IWCompTabControl).TypeHandle);
		}
		public TIWTabControl(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// These explicit interface members route to the get_ and set_ methods above, so the fixed
		/// values apply through IIWInputControl as well.
		/// </summary>
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
	}
}
