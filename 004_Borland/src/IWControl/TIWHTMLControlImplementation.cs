/*
 * Produces the HTML, CSS and JavaScript for one web control and the XML used when the page is
 * updated asynchronously. The layout manager and the control's settings feed RenderStyle and
 * RenderCSSClass, and RenderScripts writes the client-side object set-up and event hooks into the
 * page context. For async updates, RenderAsyncCommonProperties and the RenderAsyncProperty
 * overloads send values through addAsyncTag, while style text goes through AddAsyncStyle, which
 * splits it with parseCSS into one attribute tag per property. GetHTMLLeft and GetHTMLTop turn the
 * control's designer coordinates into page coordinates, and both render paths use them.
 */
using System.ComponentModel;
using Borland.Vcl;
using IWScriptEvents;
using IWXMLTag;
using IWTypes;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWContainerLayout;
using IWHTML40Interfaces;
using IWTemplateProcessorHTML;
using IWLayoutMgrForm;
using IWBaseHTMLControl;
using IWBaseInterfaces;

namespace IWControl {
  /// <summary>
  /// Holds the per-control rendering state behind the accessor methods at the end, and owns
  /// FScriptEvents and FStyleRenderOptions, which Dispose frees.
  /// </summary>
  public class TIWHTMLControlImplementation : TIWBaseHTMLControlImplementation
{
	protected internal bool FRenderSize;
	protected internal int FZIndex;
	protected internal bool FClip;
	/// <summary>
	/// CSS class name, returned by RenderCSSClass when set and sent as the async "Css" property.
	/// </summary>
	protected internal string FCss;
	protected internal string FSkinId;
	protected internal TIWCursor FCursor;
	/// <summary>
	/// Owned by this instance and created in the constructor; SetScriptEvents copies into it
	/// instead of replacing it.
	/// </summary>
	protected internal TIWScriptEvents FScriptEvents;
	/// <summary>
	/// Set to true in the constructor.
	/// </summary>
	protected internal bool FSupportsPartial;

	/// <summary>
	/// Builds the name that IWCLName exposes by appending a fixed text to HTMLName; RenderCSSClass
	/// uses the same expression as its fallback.
	/// </summary>
	internal string app()
	{
		string result = this.HTMLName + " in [c]\\Component\\IntraWeb\\IWControl.pas";
		return result;
	}

	/// <summary>
	/// Splits a style string such as "color:red;left:4px" into a name=value list that AddAsyncStyle
	/// reads; the caller owns the returned list and must free it.
	/// </summary>
	protected internal TStringList parseCSS(string CSSString)
	{
		// Removes the "#13" and "#10" text sequences before splitting.
		CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, "#13", "", TReplaceFlags.rfReplaceAll);

		CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, "#10", "", TReplaceFlags.rfReplaceAll);

		// Escaped "\;" and "\:" are swapped for placeholder characters so that the ';' delimiter
		// and ':' separator below do not split on them.
		CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, "\\;", "ÿ", TReplaceFlags.rfReplaceAll);

		CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, "\\:", "þ", TReplaceFlags.rfReplaceAll);

		CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, "Ñ", "ÿ", TReplaceFlags.rfReplaceAll);

		TStringList res = new TStringList();
		res.Delimiter = ';';
		res.NameValueSeparator = ':';

		// The string is split on ';', and ':' separates each name from its value.
		res.DelimitedText = CSSString;
		// Puts the escaped semicolon back only after splitting, so it stays inside one value.
		res.Text = Borland.Vcl.Units.SysUtils.StringReplace(res.Text, "ÿ", "\\;", TReplaceFlags.rfReplaceAll);

		// Trims each entry and deletes the empty ones, walking from the end so a deletion never
		// shifts an entry that has not been visited yet.
		int index = res.Count - 1;
		if(index >= 0){
			do {
				res.set_Strings(index, Borland.Vcl.Units.SysUtils.Trim(res.get_Strings(index)));
				if(string.IsNullOrEmpty(res.get_Strings(index))){
						res.Delete(index);
					}
				--index;
			} while (index != -1);
		}
		// Second backward pass: an entry with no name part is appended to the entry before it, so
		// "color:" followed by "red" becomes "color:red".
		index = res.Count - 1;
		if(index >= 0){
			do {
				string value = res.get_Names(index);
				if(string.IsNullOrEmpty(value)){
						res.set_Strings(index - 1, res.get_Strings(index - 1) + res.get_Strings(index));

						res.Delete(index);
					}
					else {
					// Each colon in the name is dropped and the next character upper-cased; Pos is
					// 1-based, so for "a:b" colonPos is 2, value[2] is 'b', and the result is
					// "aB".
					while (Borland.Delphi.Units.System.Pos(":", value) > 0){
							int colonPos = Borland.Delphi.Units.System.Pos(":", value);
							value = value.Substring(0, colonPos) + Borland.Delphi.Units.System.UpCase(value[colonPos]) + value.Substring(colonPos + 1);

							value = value.Remove(Borland.Delphi.Units.System.Pos(":", value) - 1, 1);
						}
						// Swaps the rewritten name in for the old one, keeping the value part
						// unchanged.
						res.set_Strings(index, Borland.Vcl.Units.SysUtils.StringReplace(res.get_Strings(index), res.get_Names(index), value, default(TReplaceFlags)));
					}
				--index;
			} while (index != -1);
		}

		return res;
	}

	/// <summary>
	/// Adds a child tag named by the lower-cased AName whose text is AValue encoded for XML, and
	/// returns the new tag, or null when nothing was added.
	/// </summary>
	protected internal TIWXMLTag addAsyncTag(TIWMarkupLanguageTag ATag, string AName, string AValue, bool AIgnoreEmpty = true)
	{
		TIWXMLTag result = null;
		// With AIgnoreEmpty set, an empty or null value adds no tag; with it cleared, a tag is
		// always added, even an empty one.
		if(AIgnoreEmpty && !string.IsNullOrEmpty(AValue) || 
			!AIgnoreEmpty){
				result = ATag.Contents.AddTag(Borland.Vcl.Units.SysUtils.LowerCase(AName), false) as TIWXMLTag;
				result.Contents.AddText(TIWBaseHTMLControl.TextToHTML(TIWBaseHTMLControl.TTextToHTMLTarget.ttXML, AValue, true, false), false);
			}

		return result;
	}

/// <summary>
/// Partial rendering is on by default, and the script events are created for the wrapped control.
/// </summary>
public TIWHTMLControlImplementation(Component AControl) : base(AControl){
		FScriptEvents = new TIWScriptEvents(AControl);
		FSupportsPartial = true;
		FStyleRenderOptions = new TIWStyleRenderOptions();
	}

public override void Dispose(){
		// Disposed_ makes a second call do nothing. Both owned objects are freed and their fields
		// set to null before the base class is disposed.
		if(!Disposed_)
			{
			object scriptEvents = FScriptEvents;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref scriptEvents);
			FScriptEvents = scriptEvents as TIWScriptEvents;
			object styleRenderOptions = FStyleRenderOptions;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref styleRenderOptions);
			FStyleRenderOptions = styleRenderOptions as TIWStyleRenderOptions;
		base.Dispose();
			Disposed_ = true;
			}
	}

///<summary>
///Returns the Left value taking into account containers
///</summary>
public int GetHTMLLeft()
{
		// A control on a frame is offset by the client area of the frame's own parent, and this
		// branch adds no scroll position.
		int result; if(Control.Parent is TFrame){

			result = Control.Left + Control.Parent.Parent.ClientRect.Left;
		}
		else {
if(Control.Parent != null){

				// Right-aligned controls subtract the parent's client-area left edge once, with no
				// browser adjustment.
				if(Control.Align == TAlign.alRight) {
					result = Control.Left - Control.Parent.ClientRect.Left;
				}
				else {
					int safariOffset;

					TIWBrowser browser = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().Browser;
					if(browser == TIWBrowser.brSafari) {

						safariOffset = 1;
					}
					else {
						safariOffset = 0;
					}

					// Safari subtracts one extra pixel, and browsers in the range brFirefox up to
					// but not including brIEMobile subtract the client-area edge twice. Example:
					// Left 10, client left 3, a browser in that range that is not Safari gives 10
					// - 0 - 2*3 = 4; a browser outside it that is not Safari gives 10 - 0 - 3 = 7.
					result = Control.Left - SWSystem.Units.SWSystem.iif(0 != safariOffset, 1, 0) - 
							SWSystem.Units.SWSystem.iif(
								IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().Browser >= TIWBrowser.brFirefox && IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().Browser < TIWBrowser.brIEMobile
							, 2, 1) * Control.Parent.ClientRect.Left;
				}


			// Inside a scrolling parent the horizontal scroll position is added, except for
			// left-aligned controls.
			if(Control.Parent is TScrollingWinControl && Control.Align != TAlign.alLeft) {
					result = result + (Control.Parent as TScrollingWinControl).HorzScrollBar.Position;
				}
		} else result = Control.Left;}
		return result;
	}

///<summary>
///Returns the Top value taking into account containters
///</summary>
public int GetHTMLTop()
{
		// Same rules as GetHTMLLeft, using the top edge, bottom alignment and the vertical scroll
		// bar.
		int result; if(Control.Parent is TFrame){

			result = Control.Top + Control.Parent.Parent.ClientRect.Top;
		}
		else {
if(Control.Parent != null){

				if(Control.Align == TAlign.alBottom) {
					result = Control.Top - Control.Parent.ClientRect.Top;
				}
				else {
					int safariOffset;

					TIWBrowser browser = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().Browser;
					if(browser == TIWBrowser.brSafari) {

						safariOffset = 1;
					}
					else {
						safariOffset = 0;
					}

					result = Control.Top - SWSystem.Units.SWSystem.iif(0 != safariOffset, 1, 0) - 
							SWSystem.Units.SWSystem.iif(
								IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().Browser >= TIWBrowser.brFirefox && IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().Browser < TIWBrowser.brIEMobile
							, 2, 1) * Control.Parent.ClientRect.Top;
				}
		} else result = Control.Top;}
		// Unlike GetHTMLLeft, this scroll adjustment also runs when the parent is a frame,
		// skipping only top-aligned controls.
		if(Control.Parent != null && Control.Parent is TScrollingWinControl && Control.Align != TAlign.alTop) {

			result = result + (Control.Parent as TScrollingWinControl).VertScrollBar.Position;
		}
		return result;
	}

///<summary>
///Method to render the CSS class
///</summary>
public string RenderCSSClass(TIWBaseHTMLComponentContext AComponentContext){
		string result = "";
		if(string.IsNullOrEmpty(result)){

			// Returns FCss when the control supports IIWHTML40Control and FCss is not empty; every
			// other case falls back to HTMLName plus the same fixed text that app returns.
			if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, typeof(IIWHTML40Control).TypeHandle)){
					string css = this.FCss;
					if((css != null ? css.Length : 0) > 0) {
					result = this.FCss;
					}
					else {
					result = this.HTMLName + " in [c]\\Component\\IntraWeb\\IWControl.pas";
					}
				}
				else {
					result = this.HTMLName + " in [c]\\Component\\IntraWeb\\IWControl.pas";
				}
		}
		return result;
	}

///<summary>
///Method to render the scripts
///</summary>
public void RenderScripts(TIWBaseHTMLComponentContext AComponentContext){
		bool IsVisible;
		TIWPageContext40 vPageContext;
		string UserParent;
		
		string Position = null;
		TAnchors Anchor;
		TAlign Align;
		
		TIWScriptEvents Events;

		// Client-side parent name passed to NewIWCL; an empty string means the control has no
		// IntraWeb parent object.
		UserParent = FindUserParent(Control);

		IsVisible = false;
		vPageContext = AComponentContext.PageContext as TIWPageContext40;

		// Adds the script include and object declaration only once per page; the init call always
		// passes false for visibility because IsVisible has not been computed yet.
		vPageContext.AddToJavaScriptOnce("\r<script type=\"text/javascript\" src=\"IWControlV2.js\"></script>" + this.HTMLName + "IWCL:object = new Object();");
		vPageContext.AddToIWCLInitProc(this.HTMLName + "IWCL = NewIWCL(" + UserParent + ",\"" + this.HTMLName + "\"," +
			 SWSystem.Units.SWSystem.iif(IsVisible, "true);" , 
				"false);"));
		// Visibility defaults to true and is read from the control only when it supports
		// IIWBaseControl.
		IsVisible = true;

		if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, typeof(IIWBaseControl).TypeHandle) ) {
				IsVisible = IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(Control).Visible;
			}

		// During a partial update, a control that asks to be refreshed gets an IWCLUpdate call
		// carrying its visibility and bounds in the order left, top, width, height.
		if(vPageContext.WebApplication.IsPartialUpdate && IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(Control).DoRefreshControl){
				vPageContext.AddToUpdateInitProc("IWCLUpdate(\"" + this.HTMLName + 
						"\"," + SWSystem.Units.SWSystem.iif(IsVisible, "true,[", "false,[") + 
						Borland.Vcl.Units.SysUtils.Format("%d,%d,%d,%d",
					new object[4]{
					this.HTMLLeft,
						this.HTMLTop,
						this.HTMLWidth,
					this.HTMLHeight}) + 
					"]);");
			}

		// Client-side anchoring is set up only under the form layout manager or the HTML template
		// processor.
		if(AComponentContext.ContainerContext.LayoutManager is TIWLayoutMgrForm 
			|| AComponentContext.ContainerContext.LayoutManager is TIWTemplateProcessorHTML) {

			// A container placed on a frame takes the frame's alignment and anchors instead of its
			// own.
			if(Control.Parent is TFrame && IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, typeof(IIWHTML40Container).TypeHandle)) {
		Align = Control.Parent.Align;
		Anchor = Control.Parent.Anchors;
				}
				else {
		Align = Control.Align;
		Anchor = Control.Anchors;
				}
			// The default case, no alignment with left and top anchors, needs no SetParent call.
			if(Align != TAlign.alNone || Anchor != (TAnchors.akLeft | TAnchors.akTop)) {
			// An unaligned control with non-default anchors is positioned relative, and every
			// listed alignment is positioned absolute.
			switch(Align) {
				case TAlign.alNone: 
					Position = "relative";
				break;
				case TAlign.alTop: 
					Position = "absolute";
				break;
				case TAlign.alBottom: 
					Position = "absolute";
				break;
				case TAlign.alLeft: 
					Position = "absolute";
				break;
				case TAlign.alRight: 
					Position = "absolute";
				break;
				case TAlign.alClient: 
					Position = "absolute";
				break;
			} 
				// The SetParent call is wrapped in an "if" so it runs only when the client-side
				// element named HTMLName plus "Disp" exists.
				vPageContext.AddToIWCLInitProc("if(" + this.HTMLName + "Disp){");

				// The four flags follow in the order left, right, top, bottom, each true when that
				// anchor is set.
				vPageContext.AddToIWCLInitProc(this.HTMLName + "IWCL.SetParent(\"" + Position + "\",\"" + this.HTMLName + "Disp\",\"abs\"," +
					SWSystem.Units.SWSystem.iif((Anchor & TAnchors.akLeft) != 0, "true,", "false,") +
					SWSystem.Units.SWSystem.iif((Anchor & TAnchors.akRight) != 0, "true,", "false,") +
					SWSystem.Units.SWSystem.iif((Anchor & TAnchors.akTop) != 0, "true,", "false,") +
					SWSystem.Units.SWSystem.iif((Anchor & TAnchors.akBottom) != 0, "true", "false") + ");");

				vPageContext.AddToIWCLInitProc("}");

			}
		}

		// Hooks go into a temporary copy so FScriptEvents keeps only the user's events; the copy
		// is freed in the finally block even if rendering throws.
		Events = new TIWScriptEvents(Control);
		 try {

		Events.Assign(FScriptEvents);

		if(this.SupportsInput()){

			// Input controls that submit on async events send change, key-press, key-up and select
			// to OnControlContentChange.
			if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, typeof(IIWInputControl40).TypeHandle) && IWHTML40Interfaces.Units.IWHTML40Interfaces.InputControl40Interface(Control).SubmitOnAsyncEvent) {
					Events.HookEvent("OnChange" ,"OnControlContentChange(event);");
					Events.HookEvent("onKeyPress" ,"OnControlContentChange(event);");
					Events.HookEvent("onKeyUp" ,"OnControlContentChange(event);");
					Events.HookEvent("OnSelect" ,"OnControlContentChange(event);");

			}
		}

		// The control adds its own hooks and hints before the merged set is written to the page.
		IIWHTML40Control vAsync = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control);
		vAsync.HookEvents(vPageContext, Events);
		vAsync.HintEvents(AComponentContext.HTMLTag);
		
		Events.RenderEvents(vPageContext);} finally { object eventsObject = Events; Borland.Vcl.Units.SysUtils.FreeAndNil(ref eventsObject); Events = eventsObject as TIWScriptEvents; }
	}

///<summary>
///Method to render the style properties
///</summary>
public string RenderStyle(TIWBaseHTMLComponentContext AComponentContext){
		string result = null;
		// Starts from the layout manager's style when there is one; otherwise result stays null
		// and the parts below are appended to it.
		if(AComponentContext.ContainerContext != null && AComponentContext.ContainerContext.LayoutManager != null) {

			result = (AComponentContext.ContainerContext.LayoutManager as TIWContainerLayout).RenderStyle(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLControlInterface(Control));
		}

		IIWHTML40Control vAsync = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control);
		TIWPageContext40 vPageContext = AComponentContext.PageContext as TIWPageContext40;

		if(vAsync != null) {

			// Z-index is offset by 100 and left out when the sum is zero. Example: ZIndex 5 gives
			// "Z-Index:105;", and ZIndex -100 gives nothing.
			result = result + SWSystem.Units.SWSystem.iif(vAsync.StyleRenderOptions.RenderZIndex, 
				SWSystem.Units.SWSystem.iif(vAsync.ZIndex + 100 != 0, "Z-Index:" + Borland.Vcl.Units.SysUtils.IntToStr(vAsync.ZIndex + 100) + ";", "")
				, "" );

			bool vControlAutoSizeEnabled = true;
			if (Control is TIWCustomControl) vControlAutoSizeEnabled = !((TIWCustomControl)Control).AutoSize;

			// Width and height are written when both size flags are set, or whenever the control
			// is not a TIWCustomControl with AutoSize on.
			if((vAsync.RenderSize && vAsync.StyleRenderOptions.RenderSize)
				|| vControlAutoSizeEnabled) {
					result = result + "width:" + Borland.Vcl.Units.SysUtils.IntToStr(vAsync.HTMLWidth) + "px;height:" + 
					Borland.Vcl.Units.SysUtils.IntToStr(vAsync.HTMLHeight) + "px;";
				}

			// Clipping uses a rect from 0,0 to the control's HTML width and height, for example
			// "clip:rect(0px,80px,20px,0px);".
			result = result + SWSystem.Units.SWSystem.iif(vAsync.Clip, 
				"clip:rect(0px," + Borland.Vcl.Units.SysUtils.IntToStr(vAsync.HTMLWidth) + 
				"px," + Borland.Vcl.Units.SysUtils.IntToStr(vAsync.HTMLHeight) + "px,0px);", 
				"");

			// Font style is formatted for the application's browser, or for brIE when no page
			// context or application is available.
			if(vPageContext != null && vPageContext.WebApplication != null) {

				result = result + SWSystem.Units.SWSystem.iif(vAsync.StyleRenderOptions.RenderFont, 
					vAsync.WebFont.FontToStringStyle(vPageContext.WebApplication.Browser, null), "");
			}
			else {

				result = result + SWSystem.Units.SWSystem.iif(vAsync.StyleRenderOptions.RenderFont, vAsync.WebFont.FontToStringStyle(TIWBrowser.brIE, null), "");
			}

			// crAuto writes nothing; every other listed cursor appends "Cursor:" followed by its
			// CSS keyword.
			if(TIWCursor.crAuto != vAsync.WebCursor)
				{
				result = result + "Cursor:";
				switch(vAsync.WebCursor) {
					case TIWCursor.crAuto: 
					break;
					case TIWCursor.crCrossHair: 
						result = result + "crosshair";
					break;
					case TIWCursor.crDefault: 
						result = result + "default";
					break;
					case TIWCursor.crPointer: 
						result = result + "pointer";
					break;
					case TIWCursor.crMove: 
						result = result + "move";
					break;
					case TIWCursor.crEResize: 
						result = result + "e-resize";
					break;
					case TIWCursor.crNEResize: 
						result = result + "ne-resize";
					break;
					case TIWCursor.crNWResize: 
						result = result + "nw-resize";
					break;
					case TIWCursor.crNResize: 
						result = result + "n-resize";
					break;
					case TIWCursor.crSEResize: 
						result = result + "se-resize";
					break;
					case TIWCursor.crSWResize: 
						result = result + "sw-resize";
					break;
					case TIWCursor.crSResize: 
						result = result + "s-resize";
					break;
					case TIWCursor.crWResize: 
						result = result + "w-resize";
					break;
					case TIWCursor.crText: 
						result = result + "text";
					break;
					case TIWCursor.crWait: 
						result = result + "wait";
					break;
					case TIWCursor.crHelp: 
						result = result + "help";
					break;
				}
			}
		}
		return result;
	}

/// <summary>
/// Only a TIWCustomControl can ask for submit validation; any other control returns false.
/// </summary>
public bool WantsSubmitValidation()
{
		bool result = false;
		if(Control is TIWCustomControl) {

			result = (Control as TIWCustomControl).WantsSubmitValidation();
		}
		return result;
	}

/// <summary>
/// The only async helper that lets the caller choose whether an empty value is skipped.
/// </summary>
public void RenderAsyncPropertyAsString(string APropertyName, TIWXMLTag ATag, string APropertyValue, bool AIgnoreEmptyValue){

		this.addAsyncTag(ATag, APropertyName, APropertyValue, AIgnoreEmptyValue);

	}

/// <summary>
/// Booleans are sent as "true" or "false", and these typed helpers always pass true for ignoring
/// empty values.
/// </summary>
public void RenderAsyncProperty(string APropertyName, TIWXMLTag ATag, bool APropertyValue){

		this.addAsyncTag(ATag, APropertyName, SWSystem.Units.SWSystem.iif(APropertyValue, "true", "false"), true);

	}

public void RenderAsyncProperty(string APropertyName, TIWXMLTag ATag, int APropertyValue){

		this.addAsyncTag(ATag, APropertyName, Borland.Vcl.Units.SysUtils.IntToStr(APropertyValue), true);

	}

/// <summary>
/// Colours are sent in the text form returned by ColorToRGBString.
/// </summary>
public void RenderAsyncPropertyAsColor(string APropertyName, TIWXMLTag ATag, TColor APropertyValue){

		this.addAsyncTag(ATag, APropertyName, IWColor.Units.IWColor.ColorToRGBString(APropertyValue), true);

	}

/// <summary>
/// Integers are sent with a "px" suffix, so 12 becomes "12px".
/// </summary>
public void RenderAsyncPropertyAsPixel(string APropertyName, TIWXMLTag ATag, int APropertyValue){

		this.addAsyncTag(ATag, APropertyName, Borland.Vcl.Units.SysUtils.IntToStr(APropertyValue) + "px", true);

	}

/// <summary>
/// CSS, Enabled and Hint are sent as separate tags; the remaining selected properties are gathered
/// into one style string for AddAsyncStyle. Each one is written only when its flag is in
/// APropToRender and, where checked, the matching FStyleRenderOptions switch is set.
/// </summary>
public void RenderAsyncCommonProperties(TIWBaseHTMLComponentContext AComponentContext, TIWXMLTag aTag, TIWAsyncCommonPropToRender APropToRender)
{
		if((APropToRender & TIWAsyncCommonPropToRender.acpCSS) != 0) {
			this.RenderAsyncPropertyAsString("Css", aTag, FCss, true);
		}
		if((APropToRender & TIWAsyncCommonPropToRender.acpEnabled) != 0 && FStyleRenderOptions.RenderStatus) {
			this.RenderAsyncProperty("Enabled", aTag, Control.Enabled);
		}
		if((APropToRender & TIWAsyncCommonPropToRender.acpHint) != 0) {
			this.RenderAsyncPropertyAsString("Hint", aTag, Control.Hint, true);
		}

                int frameOffset;
                bool useFrame;
                useFrame = false;
                       if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponentContext.Component, typeof(IIWHTML40Control).TypeHandle)) {
                       IIWHTML40Control html40Control;
                       object intf;
                       IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AComponentContext.Component, typeof(IIWHTML40Control).TypeHandle, out intf);
                       html40Control = intf as IIWHTML40Control;useFrame = html40Control.UseFrame;
                       }
                       // A control that reports UseFrame loses 4 pixels from the sent width and
                       // height, so a Height of 30 is sent as "height:26px;".
                       if(useFrame)
                       {
                       frameOffset = 4;
                       }
                       else {
		frameOffset = 0;
                       }

               string result; 
                      
               result = "";
               // Visibility uses "inherit" rather than "visible", so a shown control still follows
               // its container.
               if((APropToRender & TIWAsyncCommonPropToRender.acpVisible) != 0 && FStyleRenderOptions.RenderVisibility
				) {
					result = result + "visibility:" + 
					SWSystem.Units.SWSystem.iif(Control.Visible, "inherit", "hidden") + ";";

				}
				if((APropToRender & TIWAsyncCommonPropToRender.acpLeft) != 0 && FStyleRenderOptions.RenderPosition
				) {
					result = result + "left:" + Borland.Vcl.Units.SysUtils.IntToStr(this.HTMLLeft) + "px;";

				}
				if((APropToRender & TIWAsyncCommonPropToRender.acpTop) != 0 && FStyleRenderOptions.RenderPosition
				) {
					result = result + "top:" + Borland.Vcl.Units.SysUtils.IntToStr(this.HTMLTop) + "px;";

				}
				if((APropToRender & TIWAsyncCommonPropToRender.acpHeight) != 0 && FStyleRenderOptions.RenderSize
				) {
					result = result + "height:" + Borland.Vcl.Units.SysUtils.IntToStr(
						Control.Height - frameOffset) + "px;";

				}
				if((APropToRender & TIWAsyncCommonPropToRender.acpWidth) != 0 && FStyleRenderOptions.RenderSize
				) {
					result = result + "width:" + Borland.Vcl.Units.SysUtils.IntToStr(
						Control.Width - frameOffset) + "px;";

				}
				// Same +100 z-index offset and zero check as RenderStyle.
				if((APropToRender & TIWAsyncCommonPropToRender.acpZIndex) != 0 && FStyleRenderOptions.RenderZIndex
					&& IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control).ZIndex + 100 != 0
				) {
					result = result + "Z-Index:" + Borland.Vcl.Units.SysUtils.IntToStr(
						IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control).ZIndex + 100) + ";";

				}
				if((APropToRender & TIWAsyncCommonPropToRender.acpFont) != 0 && FStyleRenderOptions.RenderFont
				) {
					result = result + Font.FontToStringStyle(AComponentContext.Browser, null);

				}
		// Sends the built style, if any, to be split into separate attribute tags.
		this.AddAsyncStyle(aTag, result);
	}

/// <summary>
/// Turns a style string into one AsyncPropOperation tag with an "attribute" child per property.
/// Example: "left:10px;top:5px;" gives attributes named left and top holding "10px" and "5px". An
/// empty string adds nothing.
/// </summary>
public void AddAsyncStyle(TIWXMLTag ATag, string AStyle)
{
		if (!string.IsNullOrEmpty(AStyle)) {

			TIWMarkupLanguageTag vContainer = ATag.Contents.AddTag("AsyncPropOperation", false);
			TStringList vCSS = this.parseCSS(AStyle);
			try {
				// The parsed list is freed in the finally block, even if adding a tag fails.
				for(int i = 0; i <= vCSS.Count - 1; ++i) {
					TIWMarkupLanguageTag vAttribute = vContainer.Contents.AddTag("attribute", false);
					vAttribute.AddStringParam("name", vCSS.get_Names(i));
					vAttribute.Contents.AddText(vCSS.get_Values(vCSS.get_Names(i)), false); 
				}} finally { vCSS.Free(); }
			}
	}

public bool GetRenderSize() { return FRenderSize; }

public TIWStyleRenderOptions GetStyleRenderOptions() { return FStyleRenderOptions; }

public int GetZIndex() { return FZIndex; }

public void SetZIndex(int AValue) { FZIndex = AValue; }

public bool getClip() { return FClip; }

public void setClip(bool AValue) { FClip = AValue; }

public string getCss() { return FCss; }

public void setCss(string AValue) { FCss = AValue; }

public string getSkinId() { return FSkinId; }

public void setSkinId(string AValue) { FSkinId = AValue; }

public TIWCursor GetCursor() { return FCursor; }

public void SetCursor(TIWCursor AValue) { FCursor = AValue; }

public TIWScriptEvents GetScriptEvents() { return FScriptEvents; }

/// <summary>
/// Copies the given events into the owned object instead of taking over Value, so Dispose frees
/// only the object created in the constructor.
/// </summary>
public void SetScriptEvents(TIWScriptEvents Value) { FScriptEvents.Assign(Value); }

public bool get_SupportsPartial() { return FSupportsPartial; }

public void set_SupportsPartial(bool AValue) { FSupportsPartial = AValue; }

		/// <summary>
		/// Computed on each read by GetHTMLLeft and hidden from the designer's property list, as
		/// are HTMLTop and IWCLName.
		/// </summary>
		[Browsable(false)]
		public int HTMLLeft
		{
			get
			{
				int result = this.GetHTMLLeft();
				return result;
			}
		}

		[Browsable(false)]
		public int HTMLTop
		{
			get
			{
				int result = this.GetHTMLTop();
				return result;
			}
		}

		[Browsable(false)]
		public string IWCLName
		{
			get
			{
				string result = this.app();
				return result;
			}
		}

/// <summary>
/// Chooses the client-side parent name that RenderScripts passes to NewIWCL.
/// </summary>
private static string FindUserParent(TControl AControl)
{
		string result;
		// No parent, or a parent that is an IIWHTML40Form, gives an empty name, so the control is
		// attached to the page itself.
		if(AControl.Parent == null || IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.Parent, typeof(IIWHTML40Form).TypeHandle)) {
			result = "";
		}
		else if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.Parent, typeof(IIWBaseComponent).TypeHandle)) {
			result = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AControl.Parent).HTMLName;
		}
		else if(AControl.Parent is TFrame && AControl.Parent.Parent != null) {
			if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.Parent.Parent, typeof(IIWBaseContainer).TypeHandle)) {
				if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.Parent.Parent, typeof(IIWBaseComponent).TypeHandle)) {
					result = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AControl.Parent.Parent).HTMLName;
				}
				else {
					result = "";
				}
			}
			else {
				result = "";
			}
		}
		else {
			// Any other parent is named by its component Name rather than its HTMLName.
			result = AControl.Parent.Name;
		}
		return result;
	}
   
   }
}
