/*
 * Provides a base web control that keeps per-control render state and hands most HTML work to a
 * TIWHTMLControlImplementation object, which InitializeImplementation creates and
 * HTMLControlImplementation returns. Property setters, bounds changes and change notifications
 * raise the DoRefreshControl flag, and RequiresRefresh reports that flag so the control is
 * rendered again. During rendering, HookEvents adds either hint script or status-bar script to the
 * control's script events and then calls AssignAsyncEvents. For each async handler that is
 * assigned, AssignAsyncEvents registers a server callback keyed by HTMLName plus the DoOnAsync
 * method name and hooks a browser event that calls processAjaxEvent. SubmitHandler and SubmitLink
 * build the JavaScript that submits the form, and they switch to SubmitNextFile when
 * FindFirstFileControl finds a visible file-upload control on the active form.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using IWApplication.Units;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWCompEdit;
using IWContainerBorderOptions.Units;
using IWHTML40Interfaces.Units;
using IWHTMLTag;
using IWRegion;
using IWRenderContext;
using IWResourceStrings.Units;
using IWScriptEvents;
using IWStreams;
using IWTypes;
using IWXMLTag;
using SWSystem.Units;

namespace IWControl
{
	/// <summary>
	/// A web control that stores its own flags and event handlers but forwards clipping, cursor,
	/// CSS, skin, z-index, style options and async property rendering to the implementation object.
	/// The dirty flag and the single-slot async handlers are the state that ties its setters to
	/// what is rendered and hooked.
	/// </summary>
	[Borland.Delphi.TUnitName("IWControl")]
	public class TIWCustomControl : IWBaseHTMLControl.TIWBaseHTMLControl, IWHTML40Interfaces.IIWHTML40Control, IWHTML40Interfaces.IIWHTML40Component, IWBaseInterfaces.IIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent, IWBaseHTMLInterfaces.IIWBaseHTMLControl
	{
		/// <summary>
		/// When true, RenderScripts adds frame initialisation script under a form layout manager,
		/// and get_HTMLWidth and get_HTMLHeight subtract twice USE_FRAME_WIDTH on Gecko and
		/// Netscape6 browsers.
		/// </summary>
		internal bool FUseFrame = false;
		/// <summary>
		/// Dirty flag returned by RequiresRefresh. Setters and notifications in this class only
		/// ever raise it or keep it raised, so set_DoRefreshControl is the one place in this class
		/// that can lower it.
		/// </summary>
		protected internal bool FDoRefreshControl = false;
		/// <summary>
		/// Holds the last value handed to Submit, which is also the target of the delegate returned
		/// by getSubmitProc.
		/// </summary>
		protected internal string FSubmitParam = "";
		/// <summary>
		/// SetFocus throws unless this is true. InitControl does not set it, so it stays false
		/// unless something else assigns it.
		/// </summary>
		protected internal bool FCanReceiveFocus = false;
		/// <summary>
		/// Seeded in InitControl from SupportsInput(). A change through the property setter
		/// invalidates the control.
		/// </summary>
		protected internal bool FSubmitOnAsyncEvent = false;
		/// <summary>
		/// An empty value means no confirmation. Otherwise SubmitHandler turns it into a JavaScript
		/// string literal, either for window.confirm or as the last argument of SubmitClick and
		/// SubmitClickConfirm.
		/// </summary>
		protected internal string FConfirmation = "";
		/// <summary>
		/// InitControl defaults this to true. SubmitHandler then either wraps the submit in
		/// Validate() or passes true as the validation argument.
		/// </summary>
		protected internal bool FDoSubmitValidation = false;
		/// <summary>
		/// Follows Name through SetName for as long as it is empty or still equal, ignoring case,
		/// to the current Name.
		/// </summary>
		protected internal string FFriendlyName = "";
		protected internal string FInitProc = "";
		/// <summary>
		/// Chooses which branch HookEvents takes: true hooks hint-panel script, false hooks
		/// status-bar text.
		/// </summary>
		protected internal bool FIW50Hint = false;
		protected internal string FJavaScriptOnce = "";
		protected internal string FIWCLInitProc = "";
		/// <summary>
		/// Used by HookEvents only when IW50Hint is false. An empty value hooks nothing.
		/// </summary>
		protected internal string FStatusText = "";
		/// <summary>
		/// When true, SubmitHandler skips the file-control search and always emits SubmitClick or
		/// SubmitClickConfirm.
		/// </summary>
		protected internal bool FDontSubmitFiles = false;
		/// <summary>
		/// Each of these handler fields holds at most one delegate. A non-null field at render time
		/// is what makes AssignAsyncEvents register the matching callback and browser hook.
		/// </summary>
		protected internal TIWAsyncEvent FOnAsyncClick = null;
		protected internal TIWAsyncEvent FOnAsyncDoubleClick = null;
		protected internal TIWAsyncEvent FOnAsyncChange = null;
		protected internal TIWAsyncEvent FOnAsyncEnter = null;
		protected internal TIWAsyncEvent FOnAsyncExit = null;
		protected internal TIWAsyncEvent FOnAsyncKeyDown = null;
		protected internal TIWAsyncEvent FOnAsyncKeyUp = null;
		protected internal TIWAsyncEvent FOnAsyncKeyPress = null;
		protected internal TIWAsyncEvent FOnAsyncMouseDown = null;
		protected internal TIWAsyncEvent FOnAsyncMouseMove = null;
		protected internal TIWAsyncEvent FOnAsyncMouseOver = null;
		protected internal TIWAsyncEvent FOnAsyncMouseOut = null;
		protected internal TIWAsyncEvent FOnAsyncMouseUp = null;
		protected internal TIWAsyncEvent FOnAsyncSelect = null;
		protected internal TIWAsyncEvent FOnAsyncLoad = null;
		protected internal TIWAsyncEvent FOnAsyncUnLoad = null;
		public TIWCustomControl (System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// Clears design-time mouse capture, sends free notifications before the base class
		/// disposes, and releases the implementation only after base.Dispose. This order keeps the
		/// implementation object in place while the base class tears down.
		/// </summary>
		protected override void  Dispose (bool ADispose)
		{
			// If this control still holds the VCL capture in the designer, capture is cleared so
			// it no longer points at a control being disposed.
			if ((IsDesignMode && object.Equals(Borland.Vcl.Units.Controls.GetCaptureControl(), this)))
			{
				Borland.Vcl.Units.Controls.SetCaptureControl(null);
			}
			
			if (ADispose == true)
			{
				// Runs only for explicit disposal, not from a finalizer path where ADispose is
				// false.
				BaseHTMLControlImplementation.DoFreeNotification();
			}
			
			base.Dispose(ADispose);
			
			if (ADispose == true)
			{
				ReleaseImplementation();
			}
		}
		
		/// <summary>
		/// Server callback that AssignAsyncEvents registers as HTMLName + ".DoOnAsyncClick". It
		/// passes the request parameters to the handler only while the control is Enabled. The
		/// handler is called without a null check, because registration happens only while
		/// FOnAsyncClick is assigned.
		/// </summary>
		protected internal void  DoOnAsyncClick (TStringList AParams)
		{
			if (base.Enabled)
			{
				get_OnAsyncClick()(this, AParams);
			}
		}
		
		/// <summary>
		/// This dispatcher and the ones after it call their handler with no Enabled test. They rely
		/// on AssignAsyncEvents having registered them only while the matching field was non-null.
		/// </summary>
		protected internal void  DoOnAsyncDoubleClick (TStringList AParams)
		{
			get_OnAsyncDoubleClick()(this, AParams);
		}
		
		protected internal void  DoOnAsyncChange (TStringList AParams)
		{
			get_OnAsyncChange()(this, AParams);
		}
		
		protected internal void  DoOnAsyncEnter (TStringList AParams)
		{
			get_OnAsyncEnter()(this, AParams);
		}
		
		protected internal void  DoOnAsyncExit (TStringList AParams)
		{
			get_OnAsyncExit()(this, AParams);
		}
		
		protected internal void  DoOnAsyncKeyDown (TStringList AParams)
		{
			get_OnAsyncKeyDown()(this, AParams);
		}
		
		protected internal void  DoOnAsyncKeyUp (TStringList AParams)
		{
			get_OnAsyncKeyUp()(this, AParams);
		}
		
		protected internal void  DoOnAsyncKeyPress (TStringList AParams)
		{
			get_OnAsyncKeyPress()(this, AParams);
		}
		
		protected internal void  DoOnAsyncMouseDown (TStringList AParams)
		{
			get_OnAsyncMouseDown()(this, AParams);
		}
		
		protected internal void  DoOnAsyncMouseMove (TStringList AParams)
		{
			get_OnAsyncMouseMove()(this, AParams);
		}
		
		protected internal void  DoOnAsyncMouseOver (TStringList AParams)
		{
			get_OnAsyncMouseOver()(this, AParams);
		}
		
		protected internal void  DoOnAsyncMouseOut (TStringList AParams)
		{
			get_OnAsyncMouseOut()(this, AParams);
		}
		
		protected internal void  DoOnAsyncMouseUp (TStringList AParams)
		{
			get_OnAsyncMouseUp()(this, AParams);
		}
		
		protected internal void  DoOnAsyncSelect (TStringList AParams)
		{
			get_OnAsyncSelect()(this, AParams);
		}
		
		protected internal void  DoOnAsyncLoad (TStringList AParams)
		{
			get_OnAsyncLoad()(this, AParams);
		}
		
		protected internal void  DoOnAsyncUnLoad (TStringList AParams)
		{
			get_OnAsyncUnLoad()(this, AParams);
		}
		
		/// <summary>
		/// Supplies the implementation object. HTMLControlImplementation later casts
		/// BaseHTMLControlImplementation to TIWHTMLControlImplementation, so an override that
		/// returns another type makes every delegating member throw InvalidCastException.
		/// </summary>
		protected internal override IWBaseHTMLControl.TIWBaseHTMLControlImplementation InitializeImplementation ()
		{
			IWBaseHTMLControl.TIWBaseHTMLControlImplementation result = (IWBaseHTMLControl.TIWBaseHTMLControlImplementation) (new TIWHTMLControlImplementation(this));
			return result;
		}
		
		/// <summary>
		/// Raises the refresh flag only on a real change. Setting the same value leaves the flag as
		/// it was.
		/// </summary>
		protected internal override void  set_Editable (bool aValue)
		{
			if (Editable != aValue)
			{
				base.Editable = aValue;
				DoRefreshControl = true;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		protected internal bool get_UseFrame ()
		{
			bool result = FUseFrame;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void  set_UseFrame (bool AValue)
		{
			DoRefreshControl = ((FUseFrame != AValue) || (DoRefreshControl != false));
			FUseFrame = AValue;
		}
		
		/// <summary>
		/// Overrides the base test, so a refresh is needed exactly when DoRefreshControl is set.
		/// </summary>
		protected internal override bool RequiresRefresh ()
		{
			bool result = DoRefreshControl;
			return result;
		}
		
		/// <summary>
		/// Clipping is stored on the implementation, and get_Clip reads it back from the
		/// implementation's FClip field.
		/// </summary>
		protected internal void  set_Clip (bool AValue)
		{
			HTMLControlImplementation().setClip(AValue);
		}
		
		/// <summary>
		/// Position values come from the implementation, which may differ from Left and Top.
		/// </summary>
		protected internal int get_HTMLLeft ()
		{
			int result = HTMLControlImplementation().GetHTMLLeft();
			return result;
		}
		
		protected internal int get_HTMLTop ()
		{
			int result = HTMLControlImplementation().GetHTMLTop();
			return result;
		}
		
		/// <summary>
		/// Whether partial rendering is supported is stored on the implementation, not on this
		/// control.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected internal bool get_SupportsPartial ()
		{
			bool result = HTMLControlImplementation().get_SupportsPartial();
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void  set_SupportsPartial (bool AValue)
		{
			HTMLControlImplementation().set_SupportsPartial(AValue);
		}
		
		/// <summary>
		/// The implementation decides; the explicit IIWBaseComponent member below forwards to this
		/// method.
		/// </summary>
		protected internal bool SupportsSubmit ()
		{
			bool result = HTMLControlImplementation().SupportsSubmit();
			return result;
		}
		bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit ()
		{
			return this.SupportsSubmit();
		}
		
		/// <summary>
		/// Also read by InitControl to choose the default for SubmitOnAsyncEvent, so an override
		/// changes that default too.
		/// </summary>
		protected internal override bool SupportsInput ()
		{
			bool result = HTMLControlImplementation().SupportsInput();
			return result;
		}
		
		/// <summary>
		/// This and the RenderAsyncProperty overloads below write a named property into an async
		/// XML response tag through the implementation. AIgnoreEmptyValue is passed on unchanged.
		/// </summary>
		protected internal void  RenderAsyncPropertyAsString (string APropertyName, TIWXMLTag ATag, string APropertyValue, bool AIgnoreEmptyValue)
		{
			HTMLControlImplementation().RenderAsyncPropertyAsString(APropertyName, ATag, APropertyValue, AIgnoreEmptyValue);
		}
		
		protected internal void  RenderAsyncProperty (string APropertyName, TIWXMLTag ATag, bool APropertyValue)
		{
			HTMLControlImplementation().RenderAsyncProperty(APropertyName, ATag, APropertyValue);
		}
		
		protected internal void  RenderAsyncProperty (string APropertyName, TIWXMLTag ATag, int APropertyValue)
		{
			HTMLControlImplementation().RenderAsyncProperty(APropertyName, ATag, APropertyValue);
		}
		
		/// <summary>
		/// The colour is cast to its integer value and written through the int overload, so it goes
		/// out as a number.
		/// </summary>
		protected internal void  RenderAsyncPropertyAsColor (string APropertyName, TIWXMLTag ATag, Borland.Vcl.TColor APropertyValue)
		{
			HTMLControlImplementation().RenderAsyncProperty(APropertyName, ATag, (int) APropertyValue);
		}
		
		/// <summary>
		/// The TColor argument is cast to int before being handed to the implementation's pixel
		/// renderer.
		/// </summary>
		protected internal void  RenderAsyncPropertyAsPixel (string APropertyName, TIWXMLTag ATag, Borland.Vcl.TColor APropertyValue)
		{
			HTMLControlImplementation().RenderAsyncPropertyAsPixel(APropertyName, ATag, (int) APropertyValue);
		}
		#region Optional Params
		/// <summary>
		/// Default overload that renders every common property: enabled state, CSS, visibility,
		/// left, top, height, width, z-index, hint, font and alignment.
		/// </summary>
		protected internal void  RenderAsyncCommonProperties (TIWBaseHTMLComponentContext AComponentContext, TIWXMLTag aTag)
		{
			RenderAsyncCommonProperties(AComponentContext, aTag, TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpCSS | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpHeight | TIWAsyncCommonPropToRender.acpWidth | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
		}
		
		/// <summary>
		/// Removes the width and height bits when RenderSize is off, then lets the implementation
		/// render the remaining flags into aTag.
		/// </summary>
		protected internal void  RenderAsyncCommonProperties (IWRenderContext.TIWBaseHTMLComponentContext AComponentContext, TIWXMLTag aTag, TIWAsyncCommonPropToRender APropToRender)
		{
			if ( ! RenderSize)
			{
				// Example: with the default set and RenderSize false, the mask clears acpWidth and
				// acpHeight, so only the other nine properties reach the implementation.
				APropToRender = APropToRender & ( ~ ((TIWAsyncCommonPropToRender) (ushort) ((ushort) TIWAsyncCommonPropToRender.acpWidth | (ushort) TIWAsyncCommonPropToRender.acpHeight)));
			}
			
			HTMLControlImplementation().RenderAsyncCommonProperties(AComponentContext, aTag, APropToRender);
		}
		#endregion
		/// <summary>
		/// Emits nothing in design mode. At run time the implementation renders its scripts first,
		/// and only then is the frame script added.
		/// </summary>
		protected internal virtual void  RenderScripts (TIWBaseHTMLComponentContext AComponentContext)
		{
			if ( ! IsDesignMode)
			{
				HTMLControlImplementation().RenderScripts(AComponentContext);
				// Frame script is added only when UseFrame is set and the container's layout
				// manager is a TIWLayoutMgrForm.
				if (UseFrame && (AComponentContext.ContainerContext.LayoutManager is IWLayoutMgrForm.TIWLayoutMgrForm))
				{
					// Hard cast: a page context that is not a TIWPageContext40 throws
					// InvalidCastException here.
					TIWPageContext40 PageContext = (TIWPageContext40) AComponentContext.PageContext;
					// For HTMLName "BTN1" this adds var BTN1IWCL=<IWNameSpace>.getElement("BTN1");
					// and the next two lines set that object's border width and make it hidden.
					PageContext.AddToIWCLInitProc("var " + HTMLName + "IWCL=" + IWNameSpace + ".getElement(\"" + HTMLName + "\");");
					PageContext.AddToIWCLInitProc(HTMLName + "IWCL.BorderWidthPixels = " + Borland.Vcl.Units.SysUtils.IntToStr(IWContainerBorderOptions.Units.IWContainerBorderOptions.USE_FRAME_WIDTH) + ";");
					PageContext.AddToIWCLInitProc(HTMLName + "IWCL.Visible = false;");
				}
			}
		}
		
		void IWHTML40Interfaces.IIWHTML40Component.RenderScripts (TIWBaseHTMLComponentContext AComponentContext)
		{
			this.RenderScripts(AComponentContext);
		}
		
		/// <summary>
		/// Base version returns null. RenderAsyncComponent returns whatever an override produces
		/// here.
		/// </summary>
		protected internal virtual TIWXMLTag RenderAsync (TIWBaseHTMLComponentContext AContext)
		{
			TIWXMLTag result = null;
			return result;
		}
		
		protected internal void  AddAsyncStyle (TIWXMLTag ATag, string AStyle)
		{
			HTMLControlImplementation().AddAsyncStyle(ATag, AStyle);
		}
		
		void IWHTML40Interfaces.IIWHTML40Component.AddAsyncStyle (TIWXMLTag ATag, string AStyle)
		{
			this.AddAsyncStyle(ATag, AStyle);
		}
		
		/// <summary>
		/// Hooks a call to processAjaxEvent on AEventName. Example: onclick for BTN1 with direct
		/// false and append true gives processAjaxEvent(event,
		/// &lt;IWCLName&gt;,"BTN1","DoOnAsyncClick",false, null, true);. AsyncEventName must match
		/// the suffix of the callback registered in AssignAsyncEvents.
		/// </summary>
		protected internal virtual void  AddAsyncEventHandler (string AEventName, string AsyncEventName, IWScriptEvents.TIWScriptEvents AScriptEvents, bool ADirectProcessing, bool AAppend)
		{
			AScriptEvents.HookEvent(AEventName, "processAjaxEvent(event, " + HTMLControlImplementation().IWCLName + ",\"" + HTMLName + "\",\"" + AsyncEventName + "\"," + SWSystem.Units.SWSystem.iif(ADirectProcessing, "true", "false") + ", null, " + SWSystem.Units.SWSystem.iif(AAppend, "true", "false") + ");");
		}
		
		/// <summary>
		/// Sets the tag's onmouseover attribute to the hint text when ShowHint is on and Hint is
		/// not empty. Only line feed characters are stripped. The return value is null in every
		/// case, and SubmitLink ignores it.
		/// </summary>
		protected internal string HintEvents (TIWHTMLTag ATag)
		{
			if ((ShowHint && ! object.Equals(base.Hint, "")))
			{
				ATag.AddStringParam("onmouseover", Borland.Vcl.Units.SysUtils.StringReplace(base.Hint, "\n", "", Borland.Vcl.TReplaceFlags.rfReplaceAll));
			}
			
			string result = null;
			return result;
		}
		
		string IWHTML40Interfaces.IIWHTML40Control.HintEvents (TIWHTMLTag ATag)
		{
			return this.HintEvents(ATag);
		}
		
		/// <summary>
		/// Hooks either hint-panel script (IW50Hint) or window status-bar script (StatusText), and
		/// then always hooks the async events. Because the async hooks are added last, they are
		/// added to events that the hint or status scripts may already use.
		/// </summary>
		protected internal virtual void  HookEvents (IWRenderContext.TIWPageContext40 APageContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			if (IW50Hint)
			{
				if (((ShowHint && ! object.Equals(base.Hint, "")) && IW50Hint))
				{
					// The hint text goes inside a single-quoted JavaScript string with line feeds
					// removed. isHintDown controls whether onmousemove repositions the IWHint
					// element.
					AScriptEvents.HookEvent("onmouseover", "isHintDown=true; var IWHint=document.getElementById('IWHint'); if (IWHint) { IWHint.innerHTML = '" + Borland.Vcl.Units.SysUtils.StringReplace(base.Hint, "\n", "", Borland.Vcl.TReplaceFlags.rfReplaceAll) + "'; }" );
					AScriptEvents.HookEvent("onmousemove", "if(isHintDown) { IWHint.Locate(event); }");
					AScriptEvents.HookEvent("onmouseout", "isHintDown=false; IWHint.innerHTML = '';");
					// A click lowers isHintDown, so the hint stops following the mouse, but the
					// panel keeps showing the hint text.
					AScriptEvents.HookEvent("onclick", "isHintDown=false; IWHint.innerHTML = '" + Borland.Vcl.Units.SysUtils.StringReplace(base.Hint, "\n", "", Borland.Vcl.TReplaceFlags.rfReplaceAll) + "'; ");
				}
			}
			else
			{
				// Status mode: the browser status text is set on mouseover and focus and cleared
				// on mouseout and blur. Each handler returns true.
				if ( ! object.Equals(FStatusText, ""))
				{
					AScriptEvents.HookEvent("onmouseover", ";status='" + Borland.Vcl.Units.SysUtils.StringReplace(FStatusText, "\n", "", Borland.Vcl.TReplaceFlags.rfReplaceAll) + "'; return true;");
					AScriptEvents.HookEvent("onmouseout", "status=''; return true;");
					AScriptEvents.HookEvent("onblur", "status=''; return true;");
					AScriptEvents.HookEvent("onfocus", "status='" + Borland.Vcl.Units.SysUtils.StringReplace(FStatusText, "\n", "", Borland.Vcl.TReplaceFlags.rfReplaceAll) + "'; return true;");
				}
			}
			
			AssignAsyncEvents(APageContext, AScriptEvents);
		}
		
		void IWHTML40Interfaces.IIWHTML40Control.HookEvents (IWRenderContext.TIWPageContext40 APageContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			this.HookEvents(APageContext, AScriptEvents);
		}
		
	
		/// <summary>
		/// For every handler field that is non-null, registers a callback named HTMLName +
		/// ".DoOnAsyncX" with the web application and hooks the browser event that triggers it.
		/// Example: FOnAsyncClick assigned on BTN1 registers "BTN1.DoOnAsyncClick" and hooks
		/// onclick. Enter and Exit use direct processing without appending, MouseDown uses both
		/// flags, and Change, MouseMove, MouseOver and MouseOut use neither.
		/// </summary>
		protected internal virtual void  AssignAsyncEvents (IWRenderContext.TIWPageContext40 APageContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			if ((FOnAsyncClick != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncClick", new IWApplication.TIWCallbackFunction(DoOnAsyncClick));
				AddAsyncEventHandler("onclick", "DoOnAsyncClick", AScriptEvents, false, true);
			}
			
			if ((FOnAsyncDoubleClick != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncDoubleClick", new IWApplication.TIWCallbackFunction(DoOnAsyncDoubleClick));
				AddAsyncEventHandler("OnDblClick", "DoOnAsyncDoubleClick", AScriptEvents, false, true);
			}
			
			if ((FOnAsyncChange != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncChange", new IWApplication.TIWCallbackFunction(DoOnAsyncChange));
				AddAsyncEventHandler("onchange", "DoOnAsyncChange", AScriptEvents, false, false);
			}
			
			if ((FOnAsyncEnter != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncEnter", new IWApplication.TIWCallbackFunction(DoOnAsyncEnter));
				AddAsyncEventHandler("onfocus", "DoOnAsyncEnter", AScriptEvents, true, false);
			}
			
			if ((FOnAsyncExit != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncExit", new IWApplication.TIWCallbackFunction(DoOnAsyncExit));
				AddAsyncEventHandler("onblur", "DoOnAsyncExit", AScriptEvents, true, false);
			}
			
			if ((FOnAsyncKeyDown != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncKeyDown", new IWApplication.TIWCallbackFunction(DoOnAsyncKeyDown));
				AddAsyncEventHandler("OnKeyDown", "DoOnAsyncKeyDown", AScriptEvents, false, true);
			}
			
			if ((FOnAsyncKeyUp != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncKeyUp", new IWApplication.TIWCallbackFunction(DoOnAsyncKeyUp));
				AddAsyncEventHandler("OnKeyUp", "DoOnAsyncKeyUp", AScriptEvents, false, true);
			}
			
			if ((FOnAsyncKeyPress != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncKeyPress", new IWApplication.TIWCallbackFunction(DoOnAsyncKeyPress));
				AddAsyncEventHandler("onkeypress", "DoOnAsyncKeyPress", AScriptEvents, false, true);
			}
			
			if ((FOnAsyncMouseDown != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncMouseDown", new IWApplication.TIWCallbackFunction(DoOnAsyncMouseDown));
				AddAsyncEventHandler("onmousedown", "DoOnAsyncMouseDown", AScriptEvents, true, true);
			}
			
			if ((FOnAsyncMouseMove != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncMouseMove", new IWApplication.TIWCallbackFunction(DoOnAsyncMouseMove));
				AddAsyncEventHandler("OnMouseMove", "DoOnAsyncMouseMove", AScriptEvents, false, false);
			}
			
			if ((FOnAsyncMouseOver != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncMouseOver", new IWApplication.TIWCallbackFunction(DoOnAsyncMouseOver));
				AddAsyncEventHandler("onmouseover", "DoOnAsyncMouseOver", AScriptEvents, false, false);
			}
			
			if ((FOnAsyncMouseOut != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncMouseOut", new IWApplication.TIWCallbackFunction(DoOnAsyncMouseOut));
				AddAsyncEventHandler("onmouseout", "DoOnAsyncMouseOut", AScriptEvents, false, false);
			}
			
			if ((FOnAsyncMouseUp != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncMouseUp", new IWApplication.TIWCallbackFunction(DoOnAsyncMouseUp));
				AddAsyncEventHandler("OnMouseUp", "DoOnAsyncMouseUp", AScriptEvents, false, true);
			}
			
			if ((FOnAsyncSelect != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncSelect", new IWApplication.TIWCallbackFunction(DoOnAsyncSelect));
				AddAsyncEventHandler("OnSelect", "DoOnAsyncSelect", AScriptEvents, false, true);
			}
			
			if ((FOnAsyncLoad != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncLoad", new IWApplication.TIWCallbackFunction(DoOnAsyncLoad));
				AddAsyncEventHandler("onload", "DoOnAsyncLoad", AScriptEvents, false, true);
			}
			
			if ((FOnAsyncUnLoad != null))
			{
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncUnLoad", new IWApplication.TIWCallbackFunction(DoOnAsyncUnLoad));
				AddAsyncEventHandler("OnUnLoad", "DoOnAsyncUnLoad", AScriptEvents, false, true);
			}
		}
		
		/// <summary>
		/// FriendlyName follows the new name only while it is empty or matches the old name,
		/// ignoring case. The comparison must read base.Name before base.SetName replaces it.
		/// Example: Name and FriendlyName both "IWButton1", renamed to "OkBtn", gives FriendlyName
		/// "OkBtn". A FriendlyName of "OK button" stays as it is.
		/// </summary>
		protected internal override void  SetName (string AValue)
		{
			if ((FriendlyName?.Length ?? 0) == 0 || Borland.Vcl.Units.SysUtils.AnsiSameText(FriendlyName, base.Name))
			{
				FFriendlyName = AValue;
			}
			base.SetName(AValue);
		}
		#region Optional Params
		/// <summary>
		/// Uses HTMLName as the submit name and the "return true" variant.
		/// </summary>
		protected internal string SubmitHandler (string AParam)
		{
			string result = SubmitHandler(AParam, "", false);
			return result;
		}
		#endregion
		
		
		#region Optional Params
		/// <summary>
		/// Builds the onclick script that submits the form. It takes one of three shapes: file
		/// upload via SubmitNextFile, SubmitClickConfirm when AAlwaysReturnsFalse is set, and
		/// SubmitClick otherwise. An empty AName falls back to HTMLName. AParam is placed between
		/// single quotes as given, so callers escape it first, as SubmitLink does.
		/// </summary>
		protected internal string SubmitHandler (string AParam, string AName, bool AAlwaysReturnsFalse)
		{
			string result;
			
			string LFile;
			LFile = "";
			
			if (!FDontSubmitFiles)
			{
				// Searches the active form of the current thread's web application for the first
				// visible file control.
				LFile = FindFirstFileControl(IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().ActiveForm);
			}
			
			// File path: the confirmation wrapper is added after the validation wrapper, so it is
			// the outer one and the prompt appears before Validate() runs. Example: with both set,
			// the result is if (window.confirm('...')) {if
			// (Validate()){SubmitNextFile(...}else{return false;}} return false;
			if (!object.Equals(LFile, ""))
			{
				result = "SubmitNextFile('" + SWSystem.Units.SWSystem.iif(object.Equals(AName, ""), HTMLName, AName) + "','" + AParam + "'," + SWSystem.Units.SWSystem.iif(AAlwaysReturnsFalse, "false", "return true;");
				
				if (DoSubmitValidation)
				{
					result = "if (Validate()){" + result + "}else{return false;}";
				}
				
				if ((!object.Equals(Confirmation, "")))
				{
					result = "if (window.confirm('" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(this as TIWCustomControl.ew, Confirmation) + "')) {" + result + "} return false;";
				}
			}
			else if (AAlwaysReturnsFalse)
			{
				// Validation and confirmation are passed as arguments here instead of being
				// wrapped around the call, and the script ends with return false.
				result = "SubmitClickConfirm('" + SWSystem.Units.SWSystem.iif(object.Equals(AName, ""), HTMLName, AName) + "','" + AParam + "'," + "false" + "," + SWSystem.Units.SWSystem.iif(DoSubmitValidation, "true", "false") + ",'" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(this as TIWCustomControl.ew, Confirmation) + "');return false;";
			}
			else
			{
				result = "SubmitClick('" + SWSystem.Units.SWSystem.iif(object.Equals(AName, ""), HTMLName, AName) + "','" + AParam + "'," + SWSystem.Units.SWSystem.iif(DoSubmitValidation, "true", "false") + ",'" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(this as TIWCustomControl.ew, Confirmation) + "');return false;";
			}
			
			return result;
		}
		#endregion
		
		
		#region Optional Params
		protected internal IWHTMLTag.TIWHTMLTag SubmitLink (string AHTML)
		{
			IWHTMLTag.TIWHTMLTag result = SubmitLink(AHTML, "", false, TIWBrowser.brUnknown);
			return result;
		}
		#endregion
		
		
		#region Optional Params
		protected internal IWHTMLTag.TIWHTMLTag SubmitLink (string AHTML, string AParam)
		{
			IWHTMLTag.TIWHTMLTag result = SubmitLink(AHTML, AParam, false, TIWBrowser.brUnknown);
			return result;
		}
		#endregion
		
		
		#region Optional Params
		protected internal IWHTMLTag.TIWHTMLTag SubmitLink (string AHTML, string AParam, bool AOnClick)
		{
			IWHTMLTag.TIWHTMLTag result = SubmitLink(AHTML, AParam, AOnClick, TIWBrowser.brUnknown);
			return result;
		}
		#endregion
		
		
		
		/// <summary>
		/// Builds an anchor with href "#" whose onclick submits the form, then adds the hint and
		/// AHTML as its contents. If any step throws, the tag is freed before the exception is
		/// rethrown. On success the caller owns the returned tag.
		/// </summary>
		protected internal IWHTMLTag.TIWHTMLTag SubmitLink (string AHTML, string AParam, bool AOnClick, IWTypes.TIWBrowser ABrowser)
		{
			IWHTMLTag.TIWHTMLTag result = new IWHTMLTag.TIWHTMLTag("a", (IWMarkupLanguageTag.TIWMarkupLanguageElement) null, (IWMarkupLanguageTag.TRenderKind) 0);
			try
			{
				result.AddStringParam("href", "#");
				// Single quotes in AParam are escaped because SubmitHandler puts it inside a
				// single-quoted JavaScript string. Example: it's becomes it\'s.
				string LParam = Borland.Vcl.Units.SysUtils.StringReplace(AParam, "'", "\\'", Borland.Vcl.TReplaceFlags.rfReplaceAll);
				if (AOnClick)
				{
					// Temporary event set filled from the control's ScriptEvents, so the submit
					// handler is hooked alongside the control's existing events. It is freed in
					// the finally block whatever happens.
					TIWScriptEvents Events = new IWScriptEvents.TIWScriptEvents(null);
					try
					{
						Events.Assign(ScriptEvents);
						Events.HookEvent("onclick", SubmitHandler(LParam));
						if ( ! IsDesignMode)
						{
							// The onclick attribute is written only at run time, even though the
							// events are still built in design mode.
							result.AddStringParam("onclick", Events.get_Values("onclick"));
						}
					}
					finally
					{
						object ObjectToFree = Events;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref ObjectToFree);
						Events = ObjectToFree as IWScriptEvents.TIWScriptEvents;
					}
				}
				else if ( ! IsDesignMode)
				{
					// For Internet Explorer the always-returns-false variant is used. Other
					// browsers get the default SubmitHandler output.
					if ((ABrowser == IWTypes.TIWBrowser.brIE))
					{
						result.AddStringParam("onclick", SubmitHandler(LParam, "", true));
					}
					else
					{
						result.AddStringParam("onclick", SubmitHandler(LParam));
					}
				}
				
				HintEvents(result);
				result.Contents.AddText(AHTML, false);
			}
			catch (System.Exception)
			{
				object ObjectToFree = result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref ObjectToFree);
				result = ObjectToFree as IWHTMLTag.TIWHTMLTag;
				throw ;
			}
			
			return result;
		}
		
		/// <summary>
		/// Backs the IIWHTML40Component member below, reporting the DoSubmitValidation setting.
		/// </summary>
		protected internal bool WantsSubmitValidation ()
		{
			bool result = DoSubmitValidation;
			return result;
		}
		bool IWHTML40Interfaces.IIWHTML40Component.WantsSubmitValidation ()
		{
			return this.WantsSubmitValidation();
		}
		
		protected internal virtual bool SubmitOnAsyncEvent
		{
			
			get
			{
				bool result = FSubmitOnAsyncEvent;
				return result;
			}
			
			// Invalidates, and so raises the refresh flag, only when the value actually changes.
			set
			{
				if (FSubmitOnAsyncEvent != value)
				{
					FSubmitOnAsyncEvent = value;
					Invalidate();
				}
			}
			
		}
		protected internal string Confirmation
		{
			
			get
			{
				string result = FConfirmation;
				return result;
			}
			
			// Plain store with no refresh flag. The new text takes effect the next time
			// SubmitHandler builds script.
			set
			{
				FConfirmation = value;
			}
			
		}
		protected internal bool DoSubmitValidation
		{
			
			get
			{
				bool result = FDoSubmitValidation;
				return result;
			}
			
			set
			{
				FDoSubmitValidation = value;
			}
			
		}
		/// <summary>
		/// Sets the defaults after base.InitControl runs: no encoding, 24 by 24 pixels, visible,
		/// empty confirmation and status text, validation on, and files submitted.
		/// </summary>
		protected internal override void  InitControl ()
		{
			base.InitControl();
			ControlEncode = IWTypes.TIWControlEncode.ceNone;
			
			base.Width = 24;
			base.Height = 24;
			
			Visible = true;
			
			FConfirmation = "";
			FStatusText = "";
			FDoSubmitValidation = true;
			FDontSubmitFiles = false;
			
			// SupportsInput is virtual, so a subclass's own answer decides whether async events
			// submit by default.
			FSubmitOnAsyncEvent = SupportsInput();
		}
		
		/// <summary>
		/// Base controls expose a single input named HTMLName. The list is cleared first, so
		/// entries already in it are lost.
		/// </summary>
		protected internal virtual void  GetInputControlNames (TStringList ANames)
		{
			ANames.Clear();
			ANames.Add(HTMLName);
		}
		
		/// <summary>
		/// Case-sensitive comparison: "btn1" does not match an HTMLName of "BTN1".
		/// </summary>
		protected internal virtual bool IsForThisControl (string AName)
		{
			bool result = Borland.Vcl.Units.SysUtils.AnsiSameStr(AName, HTMLName);
			return result;
		}
		
		/// <summary>
		/// Gives the metaclass of TIWComponent40Context as the context type to create for this
		/// control.
		/// </summary>
		protected internal override IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass ()
		{
			IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext result = IWRenderContext.TIWComponent40Context.MetaTIWComponent40Context.Instance;
			return result;
		}
		
		/// <summary>
		/// Empty by default, so an uploaded file is ignored unless a subclass overrides this.
		/// </summary>
		protected internal virtual void  SetFileValue (IWNETFileParser.THTTPFile AFile)
		{
		}
		
		
		protected internal virtual void  Submit (string AValue)
		{
			FSubmitParam = AValue;
		}
		
		/// <summary>
		/// The delegate is bound to this instance, so a subclass override of Submit is the one that
		/// runs.
		/// </summary>
		protected internal IWBaseInterfaces.TSubmitProc getSubmitProc ()
		{
			IWBaseInterfaces.TSubmitProc result = new IWBaseInterfaces.TSubmitProc(Submit);
			return result;
		}
		
		/// <summary>
		/// Casts the base implementation reference to the type created by InitializeImplementation.
		/// Most members of this class reach the implementation through here.
		/// </summary>
		protected internal TIWHTMLControlImplementation HTMLControlImplementation ()
		{
			TIWHTMLControlImplementation result = (TIWHTMLControlImplementation) BaseHTMLControlImplementation;
			return result;
		}
		
		/// <summary>
		/// The base class reacts to the colour change first, and then the control is marked for
		/// refresh.
		/// </summary>
		protected internal override void  ColorChanged ()
		{
			base.ColorChanged();
			DoRefreshControl = true;
		}
		
		protected internal override void  TextChangedNotification ()
		{
			base.TextChangedNotification();
			DoRefreshControl = true;
		}
		
		/// <summary>
		/// With UseFrame on Gecko or Netscape6, the width shrinks by the frame border on both
		/// sides. Example: a base width of 100 gives 100 - 2 * USE_FRAME_WIDTH. Other browsers get
		/// the base width unchanged.
		/// </summary>
		protected internal override int get_HTMLWidth ()
		{
			int result = base.get_HTMLWidth();
			// The browser is read only when the thread-variable accessor is assigned and UseFrame
			// is set.
			if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null && FUseFrame)
			{
				IWTypes.TIWBrowser LBrowser = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().Browser;
				if ((LBrowser == IWTypes.TIWBrowser.brGecko) || (LBrowser == IWTypes.TIWBrowser.brNetscape6))
				{
					result = result - IWContainerBorderOptions.Units.IWContainerBorderOptions.USE_FRAME_WIDTH * 2;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Same frame adjustment as get_HTMLWidth, applied to the height.
		/// </summary>
		protected internal override int get_HTMLHeight ()
		{
			int result = base.get_HTMLHeight();
			if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null && FUseFrame)
			{
				IWTypes.TIWBrowser LBrowser = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().Browser;
				if ((LBrowser == IWTypes.TIWBrowser.brGecko) || (LBrowser == IWTypes.TIWBrowser.brNetscape6))
				{
					result = result - IWContainerBorderOptions.Units.IWContainerBorderOptions.USE_FRAME_WIDTH * 2;
				}
			}
			
			return result;
		}

		
		/// <summary>
		/// Every invalidation, including the ones from the SubmitOnAsyncEvent, RenderSize and
		/// StyleRenderOptions setters, also raises the refresh flag.
		/// </summary>
		public override void  Invalidate ()
		{
			base.Invalidate();
			DoRefreshControl = true;
		}
		
		/// <summary>
		/// At run time inside a TIWCustomRegion, left and top are raised to at least the region's
		/// border pixel width. Example: border 3 with ALeft 0 gives 3, and ALeft 10 stays 10.
		/// </summary>
		public override void  SetBounds (int ALeft, int ATop, int AWidth, int AHeight)
		{
			if ((base.Parent is IWRegion.TIWCustomRegion) && ((base.Parent as IWRegion.TIWCustomRegion).BorderOptions.PixelWidth > ALeft) && (!base.DesignMode))
			{
				ALeft = (base.Parent as IWRegion.TIWCustomRegion).BorderOptions.PixelWidth;
			}
			
			if ((base.Parent is IWRegion.TIWCustomRegion) && ((base.Parent as IWRegion.TIWCustomRegion).BorderOptions.PixelWidth > ATop) && (!base.DesignMode))
			{
				ATop = (base.Parent as IWRegion.TIWCustomRegion).BorderOptions.PixelWidth;
			}
			
			// The adjusted values are compared with the current bounds before base.SetBounds
			// applies them. The flag is ORed, so an unchanged call never clears an earlier
			// request.
			DoRefreshControl |= (ALeft != base.Left || ATop != base.Top || AWidth != base.Width || AHeight != base.Height);
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
		}
		
		/// <summary>
		/// Only marks the control dirty; the actual re-render happens wherever RequiresRefresh is
		/// consulted.
		/// </summary>
		public void  RepaintControl ()
		{
			DoRefreshControl = true;
		}
		
		public virtual string RenderCSSClass (IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			string result = HTMLControlImplementation().RenderCSSClass(AComponentContext);
			return result;
		}
		
		public virtual string RenderStyle (IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			string result = HTMLControlImplementation().RenderStyle(AComponentContext);
			return result;
		}
		
		/// <summary>
		/// The context is cast to TIWBaseHTMLComponentContext, so any other context type throws
		/// InvalidCastException before RenderAsync is reached.
		/// </summary>
		public virtual IWXMLTag.TIWXMLTag RenderAsyncComponent (IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			IWXMLTag.TIWXMLTag result = RenderAsync((IWRenderContext.TIWBaseHTMLComponentContext) AContext);
			return result;
		}
		
		/// <summary>
		/// Registers this control as the parent's active control when FCanReceiveFocus is set.
		/// Otherwise it throws a System.Exception carrying the RSCannotReceiveFocus text.
		/// </summary>
		public void  SetFocus ()
		{
			if (FCanReceiveFocus)
			{
				IWHTML40Interfaces.Units.IWHTML40Interfaces.SetActiveControl(base.Parent, IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(this));
			}
			else
			{
				throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSCannotReceiveFocus);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_DoRefreshControl ()
		{
			bool result = FDoRefreshControl;
			return result;
		}
		
		/// <summary>
		/// The way to lower the refresh flag; the setters and notifications in this class only
		/// raise it.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_DoRefreshControl (bool AValue)
		{
			FDoRefreshControl = AValue;
		}
		
		/// <summary>
		/// Read straight from the implementation's field, while set_Clip goes through the
		/// implementation's setClip.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Clip ()
		{
			bool result = HTMLControlImplementation().FClip;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public IWTypes.TIWCursor get_WebCursor ()
		{
			IWTypes.TIWCursor result = HTMLControlImplementation().GetCursor();
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_WebCursor (IWTypes.TIWCursor AValue)
		{
			HTMLControlImplementation().SetCursor(AValue);
		}
		
		/// <summary>
		/// Returns the implementation's event collection itself. SubmitLink reads it through the
		/// ScriptEvents property when building a link.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public IWScriptEvents.TIWScriptEvents get_ScriptEvents ()
		{
			IWScriptEvents.TIWScriptEvents result = HTMLControlImplementation().FScriptEvents;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_ScriptEvents (IWScriptEvents.TIWScriptEvents Value)
		{
			HTMLControlImplementation().SetScriptEvents(Value);
		}
		
		/// <summary>
		/// Skin id is read from the implementation field and written through setSkinId.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string get_SkinId ()
		{
			string result = HTMLControlImplementation().FSkinId;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_SkinId (string AValue)
		{
			HTMLControlImplementation().setSkinId(AValue);
		}
		
		/// <summary>
		/// WebColor and WebFont below are plain pass-throughs to the base properties.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TColor get_WebColor ()
		{
			Borland.Vcl.TColor result = base.WebColor;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_WebColor (Borland.Vcl.TColor Value)
		{
			base.WebColor = Value;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public IWFont.TIWFont get_WebFont ()
		{
			IWFont.TIWFont result = base.WebFont;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_WebFont (IWFont.TIWFont AValue)
		{
			base.WebFont = AValue;
		}
		/// <summary>
		/// Hidden from the property browser. Setting it directly does not touch Name, and a later
		/// SetName overwrites it only if it is empty or still equals the old name.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public string FriendlyName
		{
			
			get
			{
				string result = FFriendlyName;
				return result;
			}
			
			set
			{
				FFriendlyName = value;
			}
			
		}
		/// <summary>
		/// Hidden from the property browser; SubmitHandler reads the field directly.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public bool DontSubmitFiles
		{
			
			get
			{
				bool result = FDontSubmitFiles;
				return result;
			}
			
			set
			{
				FDontSubmitFiles = value;
			}
			
		}
		/// <summary>
		/// Synchronized instance accessors lock on the control itself, so reads and writes of the
		/// handler fields from different threads are serialised.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncClick ()
		{
			TIWAsyncEvent result = FOnAsyncClick;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncClick (TIWAsyncEvent Value)
		{
			FOnAsyncClick = Value;
		}
		/// <summary>
		/// Single-slot event: add replaces any stored handler instead of combining with it, and
		/// remove clears the slot only when the given delegate is the stored one. Example: add A
		/// then add B leaves only B, and removing A then leaves B in place.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncClick(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncClick() == value))
				{
					set_OnAsyncClick(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncDoubleClick ()
		{
			TIWAsyncEvent result = FOnAsyncDoubleClick;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncDoubleClick (TIWAsyncEvent Value)
		{
			FOnAsyncDoubleClick = Value;
		}
		/// <summary>
		/// Same single-slot pattern; AssignAsyncEvents hooks it on OnDblClick with appending on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncDoubleClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncDoubleClick(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncDoubleClick() == value))
				{
					set_OnAsyncDoubleClick(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncChange ()
		{
			TIWAsyncEvent result = FOnAsyncChange;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncChange (TIWAsyncEvent Value)
		{
			FOnAsyncChange = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on onchange without appending or direct processing.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncChange() == value))
				{
					set_OnAsyncChange(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncEnter ()
		{
			TIWAsyncEvent result = FOnAsyncEnter;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncEnter (TIWAsyncEvent Value)
		{
			FOnAsyncEnter = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on onfocus with direct processing on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncEnter(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncEnter() == value))
				{
					set_OnAsyncEnter(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncExit ()
		{
			TIWAsyncEvent result = FOnAsyncExit;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncExit (TIWAsyncEvent Value)
		{
			FOnAsyncExit = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on onblur with direct processing on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncExit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncExit(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncExit() == value))
				{
					set_OnAsyncExit(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncKeyDown ()
		{
			TIWAsyncEvent result = FOnAsyncKeyDown;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncKeyDown (TIWAsyncEvent Value)
		{
			FOnAsyncKeyDown = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on OnKeyDown with appending on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncKeyDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncKeyDown(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncKeyDown() == value))
				{
					set_OnAsyncKeyDown(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncKeyUp ()
		{
			TIWAsyncEvent result = FOnAsyncKeyUp;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncKeyUp (TIWAsyncEvent Value)
		{
			FOnAsyncKeyUp = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on OnKeyUp with appending on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncKeyUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncKeyUp(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncKeyUp() == value))
				{
					set_OnAsyncKeyUp(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncKeyPress ()
		{
			TIWAsyncEvent result = FOnAsyncKeyPress;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncKeyPress (TIWAsyncEvent Value)
		{
			FOnAsyncKeyPress = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on onkeypress with appending on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncKeyPress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncKeyPress(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncKeyPress() == value))
				{
					set_OnAsyncKeyPress(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseDown ()
		{
			TIWAsyncEvent result = FOnAsyncMouseDown;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncMouseDown (TIWAsyncEvent Value)
		{
			FOnAsyncMouseDown = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on onmousedown with both direct processing and
		/// appending on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncMouseDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncMouseDown(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncMouseDown() == value))
				{
					set_OnAsyncMouseDown(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseMove ()
		{
			TIWAsyncEvent result = FOnAsyncMouseMove;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncMouseMove (TIWAsyncEvent Value)
		{
			FOnAsyncMouseMove = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on OnMouseMove without appending or direct processing.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncMouseMove
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncMouseMove(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncMouseMove() == value))
				{
					set_OnAsyncMouseMove(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseOver ()
		{
			TIWAsyncEvent result = FOnAsyncMouseOver;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncMouseOver (TIWAsyncEvent Value)
		{
			FOnAsyncMouseOver = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on onmouseover without appending, after any hint or
		/// status script HookEvents added there.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncMouseOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncMouseOver(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncMouseOver() == value))
				{
					set_OnAsyncMouseOver(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseOut ()
		{
			TIWAsyncEvent result = FOnAsyncMouseOut;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncMouseOut (TIWAsyncEvent Value)
		{
			FOnAsyncMouseOut = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on onmouseout without appending or direct processing.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncMouseOut
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncMouseOut(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncMouseOut() == value))
				{
					set_OnAsyncMouseOut(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseUp ()
		{
			TIWAsyncEvent result = FOnAsyncMouseUp;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncMouseUp (TIWAsyncEvent Value)
		{
			FOnAsyncMouseUp = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on OnMouseUp with appending on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncMouseUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncMouseUp(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncMouseUp() == value))
				{
					set_OnAsyncMouseUp(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncSelect ()
		{
			TIWAsyncEvent result = FOnAsyncSelect;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncSelect (TIWAsyncEvent Value)
		{
			FOnAsyncSelect = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on OnSelect with appending on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncSelect
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncSelect(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncSelect() == value))
				{
					set_OnAsyncSelect(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncLoad ()
		{
			TIWAsyncEvent result = FOnAsyncLoad;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncLoad (TIWAsyncEvent Value)
		{
			FOnAsyncLoad = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on onload with appending on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncLoad
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncLoad(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncLoad() == value))
				{
					set_OnAsyncLoad(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncUnLoad ()
		{
			TIWAsyncEvent result = FOnAsyncUnLoad;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void  set_OnAsyncUnLoad (TIWAsyncEvent Value)
		{
			FOnAsyncUnLoad = Value;
		}
		/// <summary>
		/// Same single-slot pattern; hooked on OnUnLoad with appending on.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		
		public event TIWAsyncEvent OnAsyncUnLoad
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncUnLoad(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ((get_OnAsyncUnLoad() == value))
				{
					set_OnAsyncUnLoad(null);
				}
			}
		}
		/// <summary>
		/// The flag is worked out from the old Visible value before base.set_Visible changes it. An
		/// unchanged value keeps the flag as it was.
		/// </summary>
		public override void  set_Visible (bool Value)
		{
			DoRefreshControl = ((Value != Visible) || (DoRefreshControl != false));
			base.set_Visible(Value);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public int get_ZIndex ()
		{
			int result = HTMLControlImplementation().FZIndex;
			return result;
		}
		
		/// <summary>
		/// Writes the implementation field directly and does not raise the refresh flag.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_ZIndex (int AValue)
		{
			HTMLControlImplementation().FZIndex = AValue;
		}
		
		/// <summary>
		/// Reads the value from StyleRenderOptions, while the setter compares against the
		/// implementation's FRenderSize.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_RenderSize ()
		{
			bool result = StyleRenderOptions.RenderSize;
			return result;
		}
		
		/// <summary>
		/// On a change, updates both the implementation's FRenderSize and
		/// StyleRenderOptions.RenderSize and invalidates. A value equal to FRenderSize does
		/// nothing, even if StyleRenderOptions holds a different value.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_RenderSize (bool AValue)
		{
			if ((HTMLControlImplementation().FRenderSize != AValue))
			{
				HTMLControlImplementation().FRenderSize = AValue;
				StyleRenderOptions.RenderSize = AValue;
				Invalidate();
			}
		}
		
		public void  setRenderSize (bool AValue)
		{
			RenderSize = AValue;
		}
		
		public void  setStyleRenderOptions (IWTypes.TIWStyleRenderOptions AValue)
		{
			StyleRenderOptions = AValue;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public IWTypes.TIWStyleRenderOptions get_StyleRenderOptions ()
		{
			IWTypes.TIWStyleRenderOptions result = HTMLControlImplementation().FStyleRenderOptions;
			return result;
		}
		
		/// <summary>
		/// Assigns AValue into the existing options object instead of storing the reference,
		/// invalidates, and then syncs RenderSize from the options. Example: options with
		/// RenderSize false while FRenderSize is true makes set_RenderSize update FRenderSize and
		/// invalidate a second time.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_StyleRenderOptions (IWTypes.TIWStyleRenderOptions AValue)
		{
			if ((object.Equals(HTMLControlImplementation().FStyleRenderOptions, AValue) == false))
			{
				HTMLControlImplementation().FStyleRenderOptions.Assign(AValue);
				Invalidate();
				
				RenderSize = HTMLControlImplementation().FStyleRenderOptions.RenderSize;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public string get_Css ()
		{
			string result = HTMLControlImplementation().FCss;
			return result;
		}
		
		/// <summary>
		/// CSS class name is kept on the implementation and written through setCss.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_Css (string AValue)
		{
			HTMLControlImplementation().setCss(AValue);
		}
		
		/// <summary>
		/// Align, Anchors, ParentShowHint and ShowHint below are pass-throughs to the base control.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TAlign get_Align ()
		{
			Borland.Vcl.TAlign result = base.Align;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_Align (Borland.Vcl.TAlign Value)
		{
			base.Align = Value;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TAnchors get_Anchors ()
		{
			Borland.Vcl.TAnchors result = base.Anchors;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_Anchors (Borland.Vcl.TAnchors Value)
		{
			base.Anchors = Value;
		}
		
		public bool stored_Anchors ()
		{
			bool result = base.stored_Anchors();
			return result;
		}
		/// <summary>
		/// Shown in the property browser; HookEvents uses it to choose hint-panel script over
		/// status-bar text.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		
		public bool IW50Hint
		{
			
			get
			{
				bool result = FIW50Hint;
				return result;
			}
			
			set
			{
				FIW50Hint = value;
			}
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_ParentShowHint ()
		{
			bool result = base.ParentShowHint;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_ParentShowHint (bool Value)
		{
			base.ParentShowHint = Value;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_ShowHint ()
		{
			bool result = base.ShowHint;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void  set_ShowHint (bool Value)
		{
			base.ShowHint = Value;
		}
		
		public bool stored_ShowHint ()
		{
			bool result = base.stored_ShowHint();
			return result;
		}
		/// <summary>
		/// Shown in the property browser. HookEvents uses it only when IW50Hint is false, and an
		/// empty value hooks nothing.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		
		public string StatusText
		{
			
			get
			{
				string result = FStatusText;
				return result;
			}
			
			set
			{
				FStatusText = value;
			}
			
		}
		/// <summary>
		/// Forces the class constructor of IWControl.Units.IWControl to run before this type is
		/// first used, so that unit's initialization comes first.
		/// </summary>
		static TIWCustomControl ()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
		}
		
		public override string get_HTMLName ()
		{
			string result = base.HTMLName;
			return result;
		}
		
		public IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag ()
		{
			IWBaseHTMLInterfaces.TIWOnHTMLTag result = base.get_OnHTMLTag();
			return result;
		}
		
		public void  set_OnHTMLTag (IWBaseHTMLInterfaces.TIWOnHTMLTag AValue)
		{
			base.set_OnHTMLTag(AValue);
		}
		
		/// <summary>
		/// This and the members that follow forward base-class behaviour, and the explicit
		/// interface implementations route each interface call to its protected counterpart.
		/// </summary>
		protected internal bool NeedsFormTag ()
		{
			bool result = base.NeedsFormTag();
			return result;
		}
	bool IWBaseHTMLInterfaces.IIWBaseHTMLComponent.NeedsFormTag ()
		{
			return this.NeedsFormTag();
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML (IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result = base.RenderHTML(AContext);
			return result;
		}
		
		protected internal void  MakeHTMLTag (IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			base.MakeHTMLTag(ATag, ABuffer);
		}
		void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag (IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			this.MakeHTMLTag(ATag, ABuffer);
		}
		
		protected internal string MakeHTMLTag (IWHTMLTag.TIWHTMLTag ATag)
		{
			string result = base.MakeHTMLTag(ATag);
			return result;
		}
		string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag (IWHTMLTag.TIWHTMLTag ATag)
		{
			return this.MakeHTMLTag(ATag);
		}
		
		protected internal void  DoHTMLTag (IWHTMLTag.TIWHTMLTag ATag)
		{
			base.DoHTMLTag(ATag);
		}
		void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.DoHTMLTag (IWHTMLTag.TIWHTMLTag ATag)
		{
			this.DoHTMLTag(ATag);
		}
		protected internal System.ComponentModel.Component InterfaceInstance ()
		{
			System.ComponentModel.Component result = base.InterfaceInstance();
			return result;
		}
		System.ComponentModel.Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance ()
		{
			return this.InterfaceInstance();
		}
		public override Borland.Vcl.TStringList get_ExtraTagParams ()
		{
			Borland.Vcl.TStringList result = base.ExtraTagParams;
			return result;
		}
		public override void  set_ExtraTagParams (Borland.Vcl.TStringList Value)
		{
			base.ExtraTagParams = Value;
		}
		protected internal IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag (IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			IWMarkupLanguageTag.TIWMarkupLanguageTag result = base.RenderMarkupLanguageTag(AContext);
			return result;
		}
		IWMarkupLanguageTag.TIWMarkupLanguageTag IWBaseInterfaces.IIWBaseComponent.RenderMarkupLanguageTag (IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			return this.RenderMarkupLanguageTag(AContext);
		}
		protected internal void  AddFreeNotifier (object AObject)
		{
			base.AddFreeNotifier(AObject);
		}
		void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier (object AObject)
		{
			this.AddFreeNotifier(AObject);
		}
		protected internal void  RemoveFreeNotifier (object AObject)
		{
			base.RemoveFreeNotifier(AObject);
		}
		void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier (object AObject)
		{
			this.RemoveFreeNotifier(AObject);
		}
		protected internal string get_ComponentName ()
		{
			string result = base.get_ComponentName();
			return result;
		}
		/// <summary>
		/// Depth-first search that returns the HTMLName of the first visible TIWFile under c, or an
		/// empty string if there is none. Containers that are base controls are searched only when
		/// visible, HTML 4.0 forms are searched regardless of visibility, and non-container TFrames
		/// are walked through their Components when visible. Each loop stops at the first non-empty
		/// result, so earlier children take precedence.
		/// </summary>
		private static string FindFirstFileControl (System.ComponentModel.Component c)
		{
			string result;
			result = "";

			if (c is IWCompEdit.TIWFile && (c as IWCompEdit.TIWFile).Visible)
			{
				result = (c as IWBaseHTMLControl.TIWBaseHTMLControl).HTMLName;
			}
			else
			{
				// The container test comes before the TFrame test, so a frame that also exposes a
				// container interface follows the container rules.
				IWBaseInterfaces.IIWBaseContainer container = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(c);
				if (container != null)
				{
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(c, typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle))
					{
						if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(c).Visible)
						{
							// An empty container gives stop = -1, so the loop body never runs and
							// the result stays empty.
							for (int Ctr = 0, stop = container.IWComponentsCount - 1; Ctr <= stop; Ctr++)
							{
								result = FindFirstFileControl(container[Ctr]);
								if (! object.Equals(result, "")) break;
							}
						}
					}
					else if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(c, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
					{
						for (int Ctr = 0, stop = container.IWComponentsCount - 1; Ctr <= stop; Ctr++)
						{
							result = FindFirstFileControl(container[Ctr]);
							if (! object.Equals(result, "")) break;
						}
					}
				}
				else if (c is TFrame && (c as TFrame).Visible)
				{
					for (int Ctr = 0, stop = Borland.Vcl.TComponentHelper.get_ComponentCount((System.ComponentModel.Component) (c as TFrame)) - 1; Ctr <= stop; Ctr++)
					{
						result = FindFirstFileControl(Borland.Vcl.TComponentHelper.get_Components((System.ComponentModel.Component) (c as TFrame), Ctr));
						if (! object.Equals(result, "")) break;
					}
				}

			}

			return result;
		}
	}
}
