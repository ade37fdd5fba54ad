/*
 * Renders a tabbed region as HTML plus client script, and maps the browser's choice of tab back to
 * the server. Pages register through pageAdded and pageRemoved into a shared list, which
 * RenderHTML sorts by tab order. RenderHTML then writes one title span and one addTabPage call per
 * visible page, and seeds a hidden input with the selected position. ActivePage holds a page's
 * TabOrder, not its list index, while the browser counts positions among visible tabs only. So
 * RenderHTML, SetValue and DoOnAsyncChange each convert between the two by counting hidden pages,
 * and a posted value reaches SetValue through the input-control interface while an async change
 * arrives at DoOnAsyncChange through a registered callback.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Units;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWColor;
using IWContainerBorderOptions;
using IWContainerLayout;
using IWControl;
using IWFont;
using IWRegion;
using IWTypes;
using Types;


namespace IWCompTabControl
{
	[Borland.Delphi.TUnitNameAttribute("IWCompTabControl")]
	public partial class TIWTabControl : IWRegion.TIWCustomRegion, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl
	{
		/// <summary>
		/// Last value handed to Submit, returned by GetSubmitParam; null until Submit first runs.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal Borland.Vcl.TNotifyEvent FOnChange;
		protected internal IWControl.TIWAsyncEvent FOnAsyncChange;
		protected internal Borland.Vcl.TColor FActiveTabColor;
		protected internal Borland.Vcl.TColor FInactiveTabColor;
		/// <summary>
		/// Filled by pageAdded and pageRemoved in call order, then sorted in place by tab order on
		/// every render.
		/// </summary>
		protected internal Borland.Vcl.TList FPages;
		/// <summary>
		/// Holds the TabOrder of the active page, not its position in FPages; InitControl starts it
		/// at 0.
		/// </summary>
		protected internal int FActivePage;
		/// <summary>
		/// Always the same class name, whatever the context.
		/// </summary>
		protected internal override string RenderCSSClass(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			string Result = "tab-pane";
			return Result;
		}
		
		/// <summary>
		/// Builds the region tag, adds the tab strip and the hidden form, and queues an init
		/// function that passes the visible position of the active page to the tab script.
		/// </summary>
		protected internal override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result;
			IWHTMLTag.TIWHTMLTag LDiv;
			IWHTMLTag.TIWHTMLTag LTD;
			int LIndex;
			TIWTabPage LPage;
			int LSelected;
			int I;
			System.Text.StringBuilder LJS;
			string LInitProc;
			string LJSVarName;
			IWHTMLTag.TIWHTMLTag LForm;
			IWHTMLTag.TIWHTMLTag LInput;
			
			Result = base.RenderHTML(AContext);
			IWRenderContext.TIWPageContext40 LContext = (IWRenderContext.TIWPageContext40)((IWRenderContext.TIWComponent40Context)AContext).PageContext;
			((IWRenderContext.TIWComponent40Context)AContext).AddScriptFile("/js/tabcontrol.js");
			// One script variable per control, named from HTMLName; AddToJavaScriptOnce keeps
			// repeated renders from declaring it twice.
			LJSVarName = "TABCONTROL_" + HTMLName;
			LContext.AddToJavaScriptOnce("\r\nvar "+LJSVarName+"=null;");
			LInitProc = LJSVarName + "= new JSTabControl( document.getElementById( \"" + HTMLName + "\" ) );";
			if (FOnChange != null)
			{
				// The SubmitOnChange flag is set only when this guard holds and the variable
				// exists; otherwise the script is left as it is.
				LInitProc = LInitProc + "if( JSTabControl === null || typeof JSTabControl != \"object\" || typeof JSTabControl.JSTabControlInitiate == \"undefined\" ) if (typeof(" + LJSVarName + ") !=\"undefined\" && " + LJSVarName + " != null ) " + LJSVarName + ".SubmitOnChange = true;";
			}
			if (FOnAsyncChange != null)
			{
				// Registered on each render that has an async handler, under the name HTMLName
				// plus ".DoOnAsyncChange".
				AContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncChange", DoOnAsyncChange);
				LInitProc = LInitProc + "if( JSTabControl === null || typeof JSTabControl != \"object\" || typeof JSTabControl.JSTabControlInitiate == \"undefined\" ) if (typeof(" + LJSVarName + ") !=\"undefined\" && " + LJSVarName + " != null ) " + LJSVarName + ".SubmitOnAsync = true;";
			}
			//Make sure all the pages are correctly sorted
			FPages.Sort(IWCompTabControl.Units.IWCompTabControl.TabOrderCompare);
			// Stays 0 when no page's TabOrder equals ActivePage, so the first tab is then shown as
			// selected.
			LSelected = 0;
			int FPagesCount = Pages.Count - 1;
			for (I = 0; I <= FPagesCount; I ++)
			{
				// Compares TabOrder values, which is the unit ActivePage is kept in.
				if (ActivePage == (Pages[I] as TIWTabPage).TabOrder)
				{
					LSelected = I;
					break;
				}
			} //for
			// Hidden pages get no tab in the script, so the position sent counts only visible pages
			for (I = LSelected - 1; I >= 0; I --)
			{
				if (!(Pages[I] as TIWTabPage).Visible)
				{
					LSelected --;
				}
			}
			LDiv = new IWHTMLTag.TIWHTMLTag("div", null);
			// Fixed strip height from the unit constant TABHEIGHT; nowrap with overflow hidden
			// keeps all titles on one clipped line.
			LDiv.AddStringParam("style", "z-index:1;white-space:nowrap;overflow:hidden;height:" + Borland.Vcl.Units.SysUtils.IntToStr(IWCompTabControl.Units.IWCompTabControl.TABHEIGHT) + ";margin-top: 0;");
			Result.Contents.AddTagAsObject(LDiv, false);
			LJS = new System.Text.StringBuilder(4096);
			// The init function's AIndex argument becomes selectedIndex; the addTabPage calls
			// gathered below follow it.
			LJS = LJS.Append(LJSVarName + ".selectedIndex = AIndex;");
			string cmdC = FActiveTabFont.FontToStringStyle(AContext.Browser, null) + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(FActiveTabColor) + ";cursor: pointer; height: 20px; padding: 3px;";
			
			// The span with the _ACTIVE id carries the active tab's font, colour and cursor style
			// string in its class attribute; the _INACTIVE span below does the same for unselected
			// tabs.
			IWHTMLTag.TIWHTMLTag subTM = new IWHTMLTag.TIWHTMLTag("span", null);
			subTM.AddStringParam("style", "display: table-cell;");
			subTM.AddStringParam("id", "STYLEHOLDER_" + HTMLName + "_ACTIVE");
			subTM.AddStringParam("class", cmdC);
			LDiv.Contents.AddTagAsObject(subTM, false);
			
			cmdC = FInactiveTabFont.FontToStringStyle(AContext.Browser, null) + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(FInactiveTabColor) + ";cursor: pointer; height: 20px; padding: 3px;";
			
			IWHTMLTag.TIWHTMLTag subTM2 = new IWHTMLTag.TIWHTMLTag("span", null);
			subTM2.AddStringParam("style", "display: table-cell;");
			subTM2.AddStringParam("id", "STYLEHOLDER_" + HTMLName + "_INACTIVE");
			subTM2.AddStringParam("class", cmdC);
			LDiv.Contents.AddTagAsObject(subTM2, false);  
			
			int FPagesCount2 = FPages.Count - 1;
			for (LIndex = 0; LIndex <= FPagesCount2; LIndex ++)
			{
				LPage = FPages[LIndex] as TIWTabPage;
				// Hidden pages get neither a title span nor an addTabPage call, which is why
				// positions sent to and read from the browser skip them.
				if (LPage.Visible)
				{
					string LTitleName = "PAGETITLE_" + LPage.HTMLName;
					LTD = new IWHTMLTag.TIWHTMLTag("span", null);
					LTD.AddStringParam("id", LTitleName);
					LTD.AddStringParam("style", "margin-top: 0;");
					LTD.Contents.AddText(LPage.Title, false);
					LDiv.Contents.AddTagAsObject(LTD, false);

					// The page element and the id of its title span are passed, so the script can
					// pair each page with its title.
					LJS = LJS.Append(LJSVarName + ".addTabPage(" + "document.getElementById( \"" + LPage.HTMLName + "\" ),\"" + LTitleName + "\", 0, false );");
				}
			} //for
			// Wraps the setup in a function expression whose parameter is an identifier named
			// after the control; the next line calls it from a named init function.
			LInitProc = "(function ( " + HTMLName + "IWCL){" + LInitProc + LJS.ToString() + "})";
			LInitProc = "function init_" + HTMLName + "(AIndex) {" + LInitProc + "(" + HTMLName + "IWCL);}";
			LContext.AddToJavaScriptOnce(LInitProc);
			if (AContext.WebApplication.IsPartialUpdate)
			{
				// On a partial update the init runs from the top window's update proc; a full
				// render queues it in the page init proc instead, and both pass LSelected.
				LContext.AddToUpdateInitProc("IWTop().init_" + HTMLName + "(" + Borland.Vcl.Units.SysUtils.IntToStr(LSelected) + ");");
			}
			else
			{
				LContext.AddToInitProc("init_" + HTMLName + "(" + Borland.Vcl.Units.SysUtils.IntToStr(LSelected) + ");");
			}
			// Returning false from onSubmit keeps this form from submitting on its own.
			LForm = Result.Contents.AddTag("FORM", false);
			LForm.AddStringParam("onSubmit", "return false;");
			LInput = LForm.Contents.AddTag("INPUT", false);
			LInput.AddStringParam("type", "HIDDEN");
			// The name matches GetInputControlNames and IsForThisControl, so the posted visible
			// position comes back through SetValue.
			LInput.AddStringParam("id", HTMLName + "_input");
			LInput.AddStringParam("name", HTMLName + "_input");
			LInput.AddStringParam("value", Borland.Vcl.Units.SysUtils.IntToStr(LSelected));
			return Result;
		}
		
		/// <summary>
		/// Invalidates only when the value changes, so setting the same TabOrder again causes no
		/// re-render.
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
		/// Sets defaults, creates the page list and the two tab fonts; Destroy frees those fonts.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FPages = new Borland.Vcl.TList();
			ClipRegion = false;
			FActivePage = 0;
			BorderOptions.Style = IWContainerBorderOptions.TIWContainerBorderStyle.cbsNone;
			BorderOptions.NumericWidth = 0;
			UseFrame = false;
			WebColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clSilver);
			FActiveTabFont = new IWFont.TIWFont();
			FActiveTabFont.Color = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clWhite);
			FActiveTabFont.Style = Borland.Vcl.TFontStyles.fsBold;
			FActiveTabFont.FontFamily = "sans-serif";
			FActiveTabColor = IWColor.Units.IWColor.fromTColor((Borland.Vcl.TColor)0xA9A9A9);
			FInactiveTabFont = new IWFont.TIWFont();
			FInactiveTabFont.Color = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clBlack);
			FInactiveTabFont.FontFamily = "sans-serif";
			FInactiveTabColor = IWColor.Units.IWColor.fromTColor((Borland.Vcl.TColor)0xD3D3D3);
		}
		
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
			// Repeats the runtime ClipRegion default for design time.
			ClipRegion = false;
		}
		
		/// <summary>
		/// Turns a posted visible position into a page and stores that page's TabOrder as
		/// ActivePage; the parent is notified first, and StrToInt raises on text that is not an
		/// integer.
		/// </summary>
		protected internal void SetValue(string AValue)
		{
			int LIndex;
			
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			// Example: pages A hidden, B visible, C visible with value "1": K=0 is hidden so
			// LIndex becomes 2, which widens the scan; B and C are visible, so Pages[2], page C,
			// is chosen.
			LIndex = Borland.Vcl.Units.SysUtils.StrToInt(AValue);
			// The posted position counts only visible pages
			for (int K = 0; K <= LIndex && K < Pages.Count; K ++)
			{
				if (!(Pages[K] as TIWTabPage).Visible)
				{
					LIndex ++;
				}
			}
			// Stores the TabOrder, not LIndex, so it matches the comparison RenderHTML makes.
			ActivePage = (int)(Pages[LIndex] as TIWTabPage).TabOrder;
		}
		
		/// <summary>
		/// The explicit interface members below only forward to the protected methods of the same
		/// names.
		/// </summary>
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}
		
		/// <summary>
		/// File uploads are ignored; the control posts only its hidden input.
		/// </summary>
		protected internal void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			
			//Do nothing
		}
		
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}
		
		/// <summary>
		/// Fixed to no encoding; the setter below discards its value.
		/// </summary>
		protected internal IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = IWTypes.TIWControlEncode.ceNone;
			return Result;
		}
		
		protected internal void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
		}
		
		/// <summary>
		/// These getters return fixed values and their setters discard what they are given.
		/// </summary>
		protected internal bool get_NonEditableAsLabel()
		{
			bool Result = false;
			return Result;
		}
		
		protected internal void set_NonEditableAsLabel(bool AValue)
		{
		}
		
		protected internal bool get_Editable()
		{
			bool Result = true;
			return Result;
		}
		
		protected internal void set_Editable(bool aValue)
		{
		}
		
		/// <summary>
		/// Adds the single hidden input name written by RenderHTML.
		/// </summary>
		protected internal void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			ANames.Add(HTMLName + "_input");
		}
		
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}
		
		protected internal bool IsForThisControl(string AName)
		{
			// AnsiSameText compares without regard to case.
			bool Result = Borland.Vcl.Units.SysUtils.AnsiSameText(AName, HTMLName + "_input");
			return Result;
		}
		
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
		
		protected internal bool get_SubmitOnAsyncEvent()
		{
			// Always true; the setter discards its value.
			bool Result = true;
			return Result;
		}
		
		protected internal void set_SubmitOnAsyncEvent(bool Value)
		{
		}
		
		/// <summary>
		/// Runs only when an async handler is assigned; the "page" parameter is a visible position
		/// and is mapped to a page as in SetValue.
		/// </summary>
		protected internal void DoOnAsyncChange(Borland.Vcl.TStringList AParams)
		{
			if (get_OnAsyncChange() != null)
			{
				// A missing or non-numeric value gives -1; the loop then does not run and the
				// range check fails, so ActivePage is left unchanged.
				var LIndex = Borland.Vcl.Units.SysUtils.StrToIntDef((AParams).get_Values("page"), -1);
				// The posted position counts only visible pages
				for (int K = 0; K <= LIndex && K < Pages.Count; K ++)
				{
					if (!(Pages[K] as TIWTabPage).Visible)
					{
						LIndex ++;
					}
				}
				if ((LIndex > -1) && (LIndex < Pages.Count))
				{
					ActivePage = (int)(Pages[LIndex] as TIWTabPage).TabOrder;
				}
				// The handler runs with the raw params even when no valid page was found.
				get_OnAsyncChange()(this, AParams);
			}
		}
		
		public string GetSubmitParam()
		{
			string Result = FSubmitParam;
			return Result;
		}
		
		public void Submit(string AValue)
		{
			// Stored before OnChange fires, so the handler can read it through GetSubmitParam.
			FSubmitParam = AValue;
			if (FOnChange != null)
			{
				FOnChange(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(this));
			}
		}
		
		public IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			// The returned delegate calls back into Submit on this instance.
			IWBaseInterfaces.TSubmitProc Result = (a) => Submit(a);
			return Result;
		}
		
		public override void Destroy()
		{
			// Disposed_ makes a second call a no-op; the fonts are freed before the inherited
			// teardown.
			if (! Disposed_)
			{
				FActiveTabFont.Free();
				FInactiveTabFont.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public Borland.Vcl.TList Pages
		{
			get
			{
				Borland.Vcl.TList Result = FPages;
				return Result;
			}
		}
		
		public void pageAdded(TIWTabPage APage)
		{
			// Appends without checking for duplicates; render order comes from the sort, not from
			// add order.
			FPages.Add(APage);
		}
		
		public void pageRemoved(TIWTabPage APage)
		{
			FPages.Remove(APage);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnChange()
		{
			Borland.Vcl.TNotifyEvent Result = FOnChange;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		
		/// <summary>
		/// Holds a single handler: add replaces any earlier one, and remove clears it only when the
		/// same delegate is passed.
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
			IWControl.TIWAsyncEvent Result = FOnAsyncChange;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncChange(IWControl.TIWAsyncEvent Value)
		{
			FOnAsyncChange = Value;
		}
		
		/// <summary>
		/// Same single-slot rule as OnChange: a second add replaces the first.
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
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFont.TIWFont ActiveTabFont
		{
			get
			{
				IWFont.TIWFont Result = FActiveTabFont;
				return Result;
			}
			set
			{
				// Stores the reference as given; Destroy frees whichever font is held at that
				// time.
				FActiveTabFont = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFont.TIWFont InactiveTabFont
		{
			get
			{
				IWFont.TIWFont Result = FInactiveTabFont;
				return Result;
			}
			set
			{
				FInactiveTabFont = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TColor ActiveTabColor
		{
			get
			{
				Borland.Vcl.TColor Result = FActiveTabColor;
				return Result;
			}
			set
			{
				// Colours are read on every render and written into the style-holder spans.
				FActiveTabColor = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TColor InactiveTabColor
		{
			get
			{
				Borland.Vcl.TColor Result = FInactiveTabColor;
				return Result;
			}
			set
			{
				FInactiveTabColor = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public int ActivePage
		{
			get
			{
				int Result = FActivePage;
				return Result;
			}
			set
			{
				SetActivePage(value);
			}
		}
		
		/// <summary>
		/// This and the members below redeclare inherited members to set designer attributes; each
		/// getter and setter passes straight through to the base member.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute((short)0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public new Borland.Vcl.TAlign Align
		{
			get
			{
				Borland.Vcl.TAlign Result = base.Align;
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
				Borland.Vcl.TAnchors Result = base.Anchors;
				return Result;
			}
			set
			{
				base.Anchors = value;
			}
		}
		
		public new bool stored_Anchors()
		{
			bool Result = base.stored_Anchors();
			return Result;
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public new IWContainerBorderOptions.TIWContainerBorderOptions BorderOptions
		{
			get
			{
				IWContainerBorderOptions.TIWContainerBorderOptions Result = base.BorderOptions;
				return Result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.BorderOptions = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short)(-1))]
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
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public new Borland.Vcl.TColor WebColor
		{
			get
			{
				Borland.Vcl.TColor Result = base.WebColor;
				return Result;
			}
			set
			{
				base.WebColor = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute((short)(-1))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public new bool ParentShowHint
		{
			get
			{
				bool Result = base.ParentShowHint;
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
				bool Result = base.ShowHint;
				return Result;
			}
			set
			{
				base.ShowHint = value;
			}
		}
		
		public new bool stored_ShowHint()
		{
			bool Result = base.stored_ShowHint();
			return Result;
		}
		
		public new string get_Hint()
		{
			string Result = base.Hint;
			return Result;
		}
		
		public new void set_Hint(string Value)
		{
			base.Hint = Value;
		}
		
		public new bool stored_Hint()
		{
			bool Result = base.stored_Hint();
			return Result;
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public new IWTypes.TIWCursor WebCursor
		{
			get
			{
				IWTypes.TIWCursor Result = base.WebCursor;
				return Result;
			}
			set
			{
				base.WebCursor = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute((short)(-1))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public new bool ClipRegion
		{
			get
			{
				bool Result = base.ClipRegion;
				return Result;
			}
			set
			{
				base.ClipRegion = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public new TIWContainerLayout LayoutMgr
		{
			get
			{
				TIWContainerLayout Result = base.LayoutMgr;
				return Result;
			}
			set
			{
				base.LayoutMgr = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public new Borland.Vcl.TStringList ExtraTagParams
		{
			get
			{
				Borland.Vcl.TStringList Result = base.ExtraTagParams;
				return Result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.ExtraTagParams = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public new int ZIndex
		{
			get
			{
				int Result = base.ZIndex;
				return Result;
			}
			set
			{
				base.ZIndex = value;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWOnHTMLTag get_OnHTMLTag()
		{
			TIWOnHTMLTag Result = base.get_OnHTMLTag();
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnHTMLTag(TIWOnHTMLTag AValue)
		{
			base.set_OnHTMLTag(AValue);
		}
		
		/// <summary>
		/// Unlike OnChange, these forward to the base event with += and -=, so several handlers can
		/// be attached.
		/// </summary>
		public new event TIWOnHTMLTag OnHTMLTag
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
			Borland.Vcl.TNotifyEvent Result = base.get_OnCreate();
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
		/// Forces the unit class's static constructor to run, so TABHEIGHT and TabOrderCompare are
		/// set up before any instance renders.
		/// </summary>
		static TIWTabControl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompTabControl.Units.IWCompTabControl).TypeHandle);
		}
		
		public TIWTabControl(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
