/*
 * Base class for web form controls that keeps most of its rendering state in a
 * TIWHTMLControlImplementation object, created by InitializeImplementation and reached through the
 * HTMLControlImplementation cast; many properties here simply forward to that object. Setters for
 * bounds, visibility, color, text, Editable and UseFrame set a shared DoRefreshControl flag, and
 * RequiresRefresh reports it. Each async event has a field with synchronized accessors;
 * AssignAsyncEvents registers a server callback named HTMLName plus the helper's name and hooks a
 * matching processAjaxEvent script, and the DoOnAsync helpers call the stored handler when that
 * callback fires. SubmitHandler and SubmitLink build the JavaScript for a form submit, switching
 * to a file-upload form when FindFileControlName finds a visible file control on the active form.
 */
namespace IWControl
{
using SWSystem;
using IWScriptEvents;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using IWApplication;
using IWBaseInterfaces;
using IWBaseHTMLInterfaces;
using IWBaseRenderContext;
using IWRenderContext;
using IWXMLTag;
using IWBaseRenderContext;
using IWRenderContext;
using IWHTMLTag;
using IWBaseHTMLControl;
using IWHTML40Interfaces;
using IWContainerBorderOptions;
using IWStreams;
using IWHTMLContainer;
using IWFont;
using IWRegion;
using IWFileReference;
using IWLayoutMgrForm;
using IWMarkupLanguageTag;
using IWCompButton;
using IWCompRectangle;
using IWCompText;
using IWCompCheckbox;
using IWCompEdit;
using System;
using IWForm;
using IWHTMLControls;
using IWCompLabel;
using IWVCLComponent;
using IWCompListbox;
using IWGridCommon;
using IWCompProgressBar;
using IWCompMemo;
using IWTypes;
using IWNETFileParser;
using System.ComponentModel;
using System.Runtime.CompilerServices;

[TUnitName("IWControl")]
public partial class TIWCustomControl : TIWBaseHTMLControl, IIWHTML40Control, IIWHTML40Component, IIWBaseComponent, IIWBaseHTMLComponent, IIWBaseHTMLControl
{
   /// <summary>
   /// Notifies free listeners before base.Dispose and releases the implementation only after
   /// base.Dispose returns, so the implementation object stays reachable during the base teardown;
   /// both steps run only for ADispose true.
   /// </summary>
   protected override void Dispose(bool ADispose)
   {
      // At design time, drops the mouse capture if this control still holds it, so the designer is
      // not left capturing a disposed control.
      if(IsDesignMode && object.Equals(Borland.Vcl.Units.Controls.GetCaptureControl(), this))
         Borland.Vcl.Units.Controls.SetCaptureControl(null);
      if(ADispose)
         BaseHTMLControlImplementation.DoFreeNotification();
      base.Dispose(ADispose);
      if(ADispose)
         ReleaseImplementation();
   }

   // Event helpers
   protected internal void DoOnAsyncClick(TStringList AParams)
   {
      // Only the click helper checks Enabled; a click callback on a disabled control is ignored,
      // while the other helpers below always invoke their handler.
      if(Enabled)
         get_OnAsyncClick()(this, AParams);
   }

   /// <summary>
   /// Like the other helpers below, this is the target registered in AssignAsyncEvents under
   /// HTMLName + ".DoOnAsyncDoubleClick"; it passes the request parameters straight to the stored
   /// handler.
   /// </summary>
   protected internal void DoOnAsyncDoubleClick(TStringList AParams)
   {
      get_OnAsyncDoubleClick()(this, AParams);
   }

   protected internal void DoOnAsyncChange(TStringList AParams)
   {
      get_OnAsyncChange()(this, AParams);
   }

   protected internal void DoOnAsyncEnter(TStringList AParams)
   {
      get_OnAsyncEnter()(this, AParams);
   }

   protected internal void DoOnAsyncExit(TStringList AParams)
   {
      get_OnAsyncExit()(this, AParams);
   }

   protected internal void DoOnAsyncKeyDown(TStringList AParams)
   {
      get_OnAsyncKeyDown()(this, AParams);
   }

   protected internal void DoOnAsyncKeyUp(TStringList AParams)
   {
      get_OnAsyncKeyUp()(this, AParams);
   }

   protected internal void DoOnAsyncKeyPress(TStringList AParams)
   {
      get_OnAsyncKeyPress()(this, AParams);
   }

   protected internal void DoOnAsyncMouseDown(TStringList AParams)
   {
      get_OnAsyncMouseDown()(this, AParams);
   }

   protected internal void DoOnAsyncMouseMove(TStringList AParams)
   {
      get_OnAsyncMouseMove()(this, AParams);
   }

   protected internal void DoOnAsyncMouseOver(TStringList AParams)
   {
      get_OnAsyncMouseOver()(this, AParams);
   }

   protected internal void DoOnAsyncMouseOut(TStringList AParams)
   {
      get_OnAsyncMouseOut()(this, AParams);
   }

   protected internal void DoOnAsyncMouseUp(TStringList AParams)
   {
      get_OnAsyncMouseUp()(this, AParams);
   }

   protected internal void DoOnAsyncSelect(TStringList AParams)
   {
      get_OnAsyncSelect()(this, AParams);
   }

   protected internal void DoOnAsyncLoad(TStringList AParams)
   {
      get_OnAsyncLoad()(this, AParams);
   }

   protected internal void DoOnAsyncUnLoad(TStringList AParams)
   {
      get_OnAsyncUnLoad()(this, AParams);
   }

   /*
    OVERRIDES
    */

   protected internal override TIWBaseHTMLControlImplementation InitializeImplementation()
   {
      /*TIWBaseHTMLControlImplementation*/
      var Result = new TIWHTMLControlImplementation(this);
      // HTMLControlImplementation casts the stored implementation back to
      // TIWHTMLControlImplementation, so an override of this method must return that type or a
      // subclass, or every forwarding member throws InvalidCastException.
      return Result;
   }

   /// <summary>
   /// The refresh flag is raised only on a real change; setting the same value leaves
   /// DoRefreshControl as it was.
   /// </summary>
   protected internal virtual void set_Editable(bool aValue)
   {
      if(Editable!=aValue)
      {
         base.Editable = aValue;
         DoRefreshControl = true;
      }
   }

   /// <summary>
   /// When true, RenderScripts emits a border-width setup for the client object under a form layout
   /// manager, and get_HTMLWidth/get_HTMLHeight shrink the size on Gecko and Netscape 6 browsers.
   /// </summary>
   internal bool FUseFrame;

   /// <summary>
   /// Backing field for DoRefreshControl; the setters in this class only ever raise it or keep its
   /// current value, and RequiresRefresh reads it.
   /// </summary>
   protected internal bool FDoRefreshControl;

   /// <summary>
   /// Holds the last value passed to Submit.
   /// </summary>
   protected internal string FSubmitParam;

   /// <summary>
   /// Gates SetFocus; InitControl does not set it, so it stays false unless a subclass sets it, and
   /// SetFocus then throws.
   /// </summary>
   protected internal bool FCanReceiveFocus;

   /// <summary>
   /// Initialised in InitControl from SupportsInput.
   /// </summary>
   protected internal bool FSubmitOnAsyncEvent;

   /// <summary>
   /// Text for the browser confirmation prompt built by SubmitHandler; InitControl sets it to
   /// empty, which skips the prompt on the file-upload path.
   /// </summary>
   protected internal string FConfirmation;

   /// <summary>
   /// Defaults to true in InitControl; it decides whether the submit script calls Validate() or
   /// passes true to SubmitClickConfirm.
   /// </summary>
   protected internal bool FDoSubmitValidation;

   /// <summary>
   /// Follows Name in SetName while it is empty or matches the current Name, so a renamed control
   /// keeps a matching friendly name unless one was set explicitly.
   /// </summary>
   protected internal string FFriendlyName;

   protected internal string FInitProc;

   /// <summary>
   /// Chooses the hook source in HookEvents: true uses Hint (when ShowHint is set), false uses
   /// StatusText.
   /// </summary>
   protected internal bool FIW50Hint;

   protected internal string FJavaScriptOnce;

   protected internal string FIWCLInitProc;

   /// <summary>
   /// Status bar text hooked by HookEvents when IW50Hint is false.
   /// </summary>
   protected internal string FStatusText;

   /// <summary>
   /// When true, SubmitHandler skips the search for file controls and always builds the plain
   /// submit script.
   /// </summary>
   protected internal bool FDontSubmitFiles;

   /// <summary>
   /// The async handler fields below are checked for null in AssignAsyncEvents; only handlers
   /// present at hook time get a callback and a script hook.
   /// </summary>
   protected internal TIWAsyncEvent FOnAsyncClick;

   protected internal TIWAsyncEvent FOnAsyncDoubleClick;

   protected internal TIWAsyncEvent FOnAsyncChange;

   protected internal TIWAsyncEvent FOnAsyncEnter;

   protected internal TIWAsyncEvent FOnAsyncExit;

   protected internal TIWAsyncEvent FOnAsyncKeyDown;

   protected internal TIWAsyncEvent FOnAsyncKeyUp;

   protected internal TIWAsyncEvent FOnAsyncKeyPress;

   protected internal TIWAsyncEvent FOnAsyncMouseDown;

   protected internal TIWAsyncEvent FOnAsyncMouseMove;

   protected internal TIWAsyncEvent FOnAsyncMouseOver;

   protected internal TIWAsyncEvent FOnAsyncMouseOut;

   protected internal TIWAsyncEvent FOnAsyncMouseUp;

   protected internal TIWAsyncEvent FOnAsyncSelect;

   protected internal TIWAsyncEvent FOnAsyncLoad;

   protected internal TIWAsyncEvent FOnAsyncUnLoad;

   protected internal bool UseFrame { get
   {
      return FUseFrame;
   }

   set
   {
      // The OR keeps a pending refresh: assigning the same value never clears a flag that another
      // change has already raised.
      DoRefreshControl = FUseFrame!=value || DoRefreshControl;
      FUseFrame = value;
   } }

   // TIWHTMLControl
   protected internal override bool RequiresRefresh()
   {
      // Reports the shared DoRefreshControl flag; any setter that raises it makes this return true
      // until something sets the flag back.
      return DoRefreshControl;
   }

   protected internal void set_Clip(bool AValue)
   {
      HTMLControlImplementation().setClip(AValue);
   }

   protected internal int get_HTMLLeft()
   {
      return HTMLControlImplementation().GetHTMLLeft();
   }

   protected internal int get_HTMLTop()
   {
      return HTMLControlImplementation().GetHTMLTop();
   }

   protected internal bool get_SupportsPartial()
   {
      return HTMLControlImplementation().get_SupportsPartial();
   }

   protected internal void set_SupportsPartial(bool AValue)
   {
      HTMLControlImplementation().set_SupportsPartial(AValue);
   }

   protected internal bool SupportsSubmit()
   {
      return HTMLControlImplementation().SupportsSubmit();
   }

   bool IIWBaseComponent.SupportsSubmit()
   {
      return SupportsSubmit();
   }

   protected internal override bool SupportsInput()
   {
      return HTMLControlImplementation().SupportsInput();
   }

   protected internal void RenderAsyncPropertyAsString(string APropertyName, 
      TIWXMLTag ATag, string APropertyValue
      , bool AIgnoreEmptyValue)
   {
      HTMLControlImplementation().RenderAsyncPropertyAsString(
         APropertyName, ATag, APropertyValue, AIgnoreEmptyValue);
   }

   protected internal void RenderAsyncProperty(string APropertyName, TIWXMLTag ATag, bool APropertyValue)
   {
      HTMLControlImplementation().RenderAsyncProperty(APropertyName, ATag, APropertyValue);
   }

   protected internal void RenderAsyncProperty(string APropertyName, TIWXMLTag ATag, int APropertyValue)
   {
      HTMLControlImplementation().RenderAsyncProperty(APropertyName, ATag, APropertyValue);
   }

   /// <summary>
   /// The color is passed as its integer value to the plain integer overload of
   /// RenderAsyncProperty.
   /// </summary>
   protected internal void RenderAsyncPropertyAsColor(string APropertyName, TIWXMLTag ATag, TColor APropertyValue)
   {
      HTMLControlImplementation().RenderAsyncProperty(APropertyName, ATag, (int)APropertyValue);
   }

   protected internal void RenderAsyncPropertyAsPixel(string APropertyName, TIWXMLTag ATag, TColor APropertyValue)
   {
      HTMLControlImplementation().RenderAsyncPropertyAsPixel(APropertyName, ATag, (int)APropertyValue);
   }

   protected internal void RenderAsyncCommonProperties(TIWBaseHTMLComponentContext AComponentContext, TIWXMLTag aTag
      , TIWAsyncCommonPropToRender APropToRender=TIWAsyncCommonPropToRender.acpEnabled|TIWAsyncCommonPropToRender.acpCSS|TIWAsyncCommonPropToRender.acpVisible|TIWAsyncCommonPropToRender.acpLeft|TIWAsyncCommonPropToRender.acpTop|TIWAsyncCommonPropToRender.acpHeight|TIWAsyncCommonPropToRender.acpWidth|TIWAsyncCommonPropToRender.acpZIndex|TIWAsyncCommonPropToRender.acpHint|TIWAsyncCommonPropToRender.acpFont|TIWAsyncCommonPropToRender.acpAlignment)
   {
      // Clears the height and width bits by masking with the complement of acpHeight|acpWidth;
      // with the default set and RenderSize false, every other flag is kept and only the two size
      // flags are removed.
      if(!RenderSize)
         // ignore size properties to render
         APropToRender = (TIWAsyncCommonPropToRender)((ushort)(((ushort)APropToRender)&~(ushort)(TIWAsyncCommonPropToRender.acpHeight|TIWAsyncCommonPropToRender.acpWidth)));
      HTMLControlImplementation().RenderAsyncCommonProperties(AComponentContext, aTag, APropToRender);
   }

   /// <summary>
   /// Does nothing at design time; at run time the implementation renders its scripts first, then
   /// the frame setup is appended to the page's IWCL init code.
   /// </summary>
   protected internal virtual void RenderScripts(TIWBaseHTMLComponentContext AComponentContext)
   {
      if(!IsDesignMode)
      {
         HTMLControlImplementation().RenderScripts(AComponentContext);
         // Only a framed control under a TIWLayoutMgrForm gets this; the emitted code tests for
         // the client object first, e.g. for HTMLName "BTN1" it writes "if (BTN1IWCL) {", the
         // BorderWidthPixels assignment, and "}".
         if(UseFrame && AComponentContext.ContainerContext.LayoutManager is TIWLayoutMgrForm)
         {
            TIWPageContext40 LPageContext = AComponentContext.PageContext as TIWPageContext40;
            LPageContext.AddToIWCLInitProc("if ("+HTMLName+"IWCL) {");
            LPageContext.AddToIWCLInitProc(HTMLName+"IWCL.BorderWidthPixels = "+SysUtils.IntToStr(IWContainerBorderOptions.Units.IWContainerBorderOptions.USE_FRAME_WIDTH)+";");
            LPageContext.AddToIWCLInitProc("}");
         }
      }
   }

   void IIWHTML40Component.RenderScripts(TIWBaseHTMLComponentContext AComponentContext)
   {
       RenderScripts(AComponentContext);
   }
   
   /// <summary>
   /// Returns null, meaning no async update tag; subclasses override this, and RenderAsyncComponent
   /// reaches it with the context cast to TIWBaseHTMLComponentContext.
   /// </summary>
   protected internal virtual TIWXMLTag RenderAsync( TIWBaseHTMLComponentContext AContext)
   {
      return null;
   }

   protected internal void AddAsyncStyle(TIWXMLTag ATag, string AStyle)
   {
      HTMLControlImplementation().AddAsyncStyle(ATag, AStyle);
   }

   void IIWHTML40Component.AddAsyncStyle(TIWXMLTag ATag, string AStyle)
   {
      AddAsyncStyle(ATag, AStyle);
   }

   /// <summary>
   /// Builds the client hook that sends the event to the server; e.g. HTMLName "EDIT1", event
   /// "DoOnAsyncChange", both flags false gives processAjaxEvent(event,
   /// &lt;IWCLName&gt;,"EDIT1.DoOnAsyncChange",false, null, false); the quoted name must equal the
   /// one passed to RegisterCallBack.
   /// </summary>
   protected internal virtual void AddAsyncEventHandler(string AEventName, string AsyncEventName
      , TIWScriptEvents AScriptEvents, bool ADirectProcessing, bool AAppend)
   {
      AScriptEvents.HookEvent(
         AEventName, "processAjaxEvent(event, "+HTMLControlImplementation().IWCLName+",\""+
         HTMLName+"."+AsyncEventName+"\","+
         (ADirectProcessing?"true":"false")+", null, "+
         (AAppend?"true":"false")+");");
   }

   protected internal string HintEvents(TIWHTMLTag ATag)
   {
      /*string*/string Result = null;
      // This method always returns null. The hint is added to the tag as a title attribute, with
      // apostrophes replaced by "&#39".
      if(ShowHint && !string.IsNullOrEmpty(Hint))
      {
         // Apostrophes in the hint are replaced before it goes into the title attribute.
         ATag.AddStringParam("title", SysUtils.StringReplace(Hint, "\'", "&#39", TReplaceFlags.rfReplaceAll));
      }
      return Result;
   }

   string IIWHTML40Control.HintEvents(TIWHTMLTag ATag)
   {
      return HintEvents(ATag);
   }

   /// <summary>
   /// Hooks the status-bar handlers on mouse over, out, blur and focus, then always calls
   /// AssignAsyncEvents last, on both paths, so the async hooks are added after the status hooks.
   /// </summary>
   protected internal virtual void HookEvents(TIWPageContext40 APageContext, TIWScriptEvents AScriptEvents)
   {
      // With IW50Hint the hint text needs ShowHint as well; the StatusText path below ignores
      // ShowHint and needs only a non-empty StatusText.
      if(IW50Hint)
      {
         if(ShowHint && !string.IsNullOrEmpty(Hint))
         {
            // The hint is placed inside a single-quoted JavaScript string, so its apostrophes are
            // replaced first.
            AScriptEvents.HookEvent("OnMouseOver",
               "return Status('"+SysUtils.StringReplace(Hint, "\'", "&#39", TReplaceFlags.rfReplaceAll)+"')");
            AScriptEvents.HookEvent("OnMouseOut", "return Status('')");
            AScriptEvents.HookEvent("OnBlur", "return Status('')");
            AScriptEvents.HookEvent("OnFocus",
               "return Status('"+SysUtils.StringReplace(Hint, "\'", "&#39", TReplaceFlags.rfReplaceAll)+"')");
         }
      }
      else
         if(!string.IsNullOrEmpty(FStatusText))
         {
            AScriptEvents.HookEvent("OnMouseOver",
               "return Status('"+
               SysUtils.StringReplace(FStatusText, "\'", "&#39", TReplaceFlags.rfReplaceAll)+
               "')");
            AScriptEvents.HookEvent("OnMouseOut", "return Status('')");
            AScriptEvents.HookEvent("OnBlur", "return Status('')");
            AScriptEvents.HookEvent("OnFocus",
               "return Status('"+
               SysUtils.StringReplace(FStatusText, "\'", "&#39", TReplaceFlags.rfReplaceAll)+
               "')");
         }
      // Runs even when no status text or hint was hooked.
      AssignAsyncEvents(APageContext, AScriptEvents);
   }

   void IIWHTML40Control.HookEvents(TIWPageContext40 APageContext, TIWScriptEvents AScriptEvents)
   {
      HookEvents(APageContext, AScriptEvents);
   }

   /// <summary>
   /// For each non-null handler, registers the server callback and hooks the client event, keeping
   /// the two names in step. Direct processing and append flags differ by event: Click, DblClick,
   /// KeyDown, KeyUp, KeyPress, MouseUp, Select, Load and UnLoad use false/true; Change, MouseMove,
   /// MouseOver and MouseOut use false/false; Enter and Exit (OnFocus/OnBlur) use true/false;
   /// MouseDown uses true/true.
   /// </summary>
   protected internal virtual void AssignAsyncEvents(TIWPageContext40 APageContext, TIWScriptEvents AScriptEvents)
   {
      if(FOnAsyncClick!=null)
      {
         // The callback name is HTMLName + ".DoOnAsyncClick"; the same suffix goes to
         // AddAsyncEventHandler below so the client request finds this callback.
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncClick", DoOnAsyncClick);
         AddAsyncEventHandler(
            "OnClick", "DoOnAsyncClick", AScriptEvents
            , false, true);
      }
      if(FOnAsyncDoubleClick!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncDoubleClick", DoOnAsyncDoubleClick);
         AddAsyncEventHandler(
            "OnDblClick", "DoOnAsyncDoubleClick", AScriptEvents
            , false, true);
      }
      if(FOnAsyncChange!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncChange", DoOnAsyncChange);
         AddAsyncEventHandler(
            "OnChange", "DoOnAsyncChange", AScriptEvents
            , false, false);
      }
      if(FOnAsyncEnter!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncEnter", DoOnAsyncEnter);
         // Focus and blur are the only events hooked with direct processing on and append off.
         AddAsyncEventHandler(
            "OnFocus", "DoOnAsyncEnter", AScriptEvents
            , true, false);
      }
      if(FOnAsyncExit!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncExit", DoOnAsyncExit);
         AddAsyncEventHandler(
            "OnBlur", "DoOnAsyncExit", AScriptEvents
            , true, false);
      }
      if(FOnAsyncKeyDown!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncKeyDown", DoOnAsyncKeyDown);
         AddAsyncEventHandler(
            "OnKeyDown", "DoOnAsyncKeyDown", AScriptEvents
            , false, true);
      }
      if(FOnAsyncKeyUp!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncKeyUp", DoOnAsyncKeyUp);
         AddAsyncEventHandler(
            "OnKeyUp", "DoOnAsyncKeyUp", AScriptEvents
            , false, true);
      }
      if(FOnAsyncKeyPress!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncKeyPress", DoOnAsyncKeyPress);
         AddAsyncEventHandler(
            "OnKeyPress", "DoOnAsyncKeyPress", AScriptEvents
            , false, true);
      }
      if(FOnAsyncMouseDown!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncMouseDown", DoOnAsyncMouseDown);
         // Mouse down is the only event hooked with both direct processing and append on.
         AddAsyncEventHandler(
            "OnMouseDown", "DoOnAsyncMouseDown", AScriptEvents
            , true, true);
      }
      if(FOnAsyncMouseMove!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncMouseMove", DoOnAsyncMouseMove);
         AddAsyncEventHandler(
            "OnMouseMove", "DoOnAsyncMouseMove", AScriptEvents
            , false, false);
      }
      if(FOnAsyncMouseOver!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncMouseOver", DoOnAsyncMouseOver);
         AddAsyncEventHandler(
            "OnMouseOver", "DoOnAsyncMouseOver", AScriptEvents
            , false, false);
      }
      if(FOnAsyncMouseOut!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncMouseOut", DoOnAsyncMouseOut);
         AddAsyncEventHandler(
            "OnMouseOut", "DoOnAsyncMouseOut", AScriptEvents
            , false, false);
      }
      if(FOnAsyncMouseUp!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncMouseUp", DoOnAsyncMouseUp);
         AddAsyncEventHandler(
            "OnMouseUp", "DoOnAsyncMouseUp", AScriptEvents
            , false, true);
      }
      if(FOnAsyncSelect!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncSelect", DoOnAsyncSelect);
         AddAsyncEventHandler(
            "OnSelect", "DoOnAsyncSelect", AScriptEvents
            , false, true);
      }
      if(FOnAsyncLoad!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncLoad", DoOnAsyncLoad);
         AddAsyncEventHandler(
            "OnLoad", "DoOnAsyncLoad", AScriptEvents
            , false, true);
      }
      if(FOnAsyncUnLoad!=null)
      {
         APageContext.WebApplication.RegisterCallBack(HTMLName+".DoOnAsyncUnLoad", DoOnAsyncUnLoad);
         AddAsyncEventHandler(
            "OnUnLoad", "DoOnAsyncUnLoad", AScriptEvents
            , false, true);
      }
   }

   /// <summary>
   /// Reads FriendlyName before base.SetName, while Name still holds the old value. Example: Name
   /// "IWEdit1" and FriendlyName "IWEdit1", renamed to "EditCity", gives FriendlyName "EditCity"; a
   /// FriendlyName of "City" stays unchanged. The comparison ignores case.
   /// </summary>
   protected internal override void SetName([TComponentName] string AValue)
   {
      string LFriendlyName = FriendlyName;
      if(((LFriendlyName)==null || LFriendlyName.Length==0) || SysUtils.AnsiSameText(LFriendlyName, Name))
      {
         FFriendlyName = AValue;
      }
      base.SetName(AValue);
   }

   /// <summary>
   /// Returns the onclick script for a submit. With a visible file control on the active form it
   /// builds a SubmitNextFile call and wraps it for validation and confirmation. Otherwise it
   /// returns one SubmitClickConfirm call with the name, parameter, validation flag and JS-escaped
   /// confirmation text as arguments; AAlwaysReturnsFalse appends "return false;" instead of
   /// returning the call's result. An empty AName falls back to HTMLName.
   /// </summary>
   protected internal string SubmitHandler( string AParam=""
    ,  string AName=""
    ,  bool AAlwaysReturnsFalse=false)
   {
      /*string*/string Result;
      /*string*/string LFileNames;
      LFileNames = "";
      // Searches the active form of the current web application for a visible file control;
      // DontSubmitFiles skips the search and forces the plain submit path.
      if(!FDontSubmitFiles)
         LFileNames = FindFileControlName(IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().ActiveForm);
      // File-upload path; AAlwaysReturnsFalse chooses between "return false;" and "return true;"
      // after the SubmitNextFile call.
      if(!string.IsNullOrEmpty(LFileNames))
      {
         // deal with file upload
         Result = "SubmitNextFile('"+SWSystem.Units.SWSystem.iif(string.IsNullOrEmpty(AName), HTMLName, AName)+
            "','"+AParam+"');"+
            SWSystem.Units.SWSystem.iif(AAlwaysReturnsFalse, "return false;", "return true;");
         // Wraps the submit so it runs only when Validate() succeeds; otherwise the handler
         // returns false.
         if(DoSubmitValidation)
         {
            Result =
               "if (Validate()){"+
                  Result+
               "}else{"+
                  "return false;"+
               "}";
         }
         // Applied after the validation wrap, so the confirmation prompt is outermost: confirm
         // first, then Validate(), then the upload submit. An empty Confirmation adds no prompt
         // here.
         if(!string.IsNullOrEmpty(Confirmation))
         {
            Result = 
               "if (window.confirm('"+TextToJSStringLiteral(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, Confirmation)+"')) {"+
                  Result+
               "}";
         }
      }
      else
         if(AAlwaysReturnsFalse)
            Result = "SubmitClickConfirm('"+SWSystem.Units.SWSystem.iif(string.IsNullOrEmpty(AName), HTMLName, AName)+"','"+AParam+"'"+
               ", "+ SWSystem.Units.SWSystem.iif(DoSubmitValidation, "true", "false")+
               ", '"+TextToJSStringLiteral(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, Confirmation)+"'"+
               ");return false;";
         else
            Result = "return SubmitClickConfirm('"+SWSystem.Units.SWSystem.iif(string.IsNullOrEmpty(AName), HTMLName, AName)+"','"+AParam+"'"+
               ", "+ SWSystem.Units.SWSystem.iif(DoSubmitValidation, "true", "false")+
               ", '"+TextToJSStringLiteral(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, Confirmation)+"'"+
               ");";
      return Result;
   }

   /// <summary>
   /// Builds an anchor whose HREF is "#" and whose onclick submits; the caller owns the returned
   /// tag, and on any exception the tag is freed and the exception rethrown.
   /// </summary>
   protected internal TIWHTMLTag SubmitLink( string AHTML
      , string AParam=""
      , bool AOnClick=false
      , TIWBrowser ABrowser=TIWBrowser.brUnknown)
   {
      /*TIWHTMLTag*/TIWHTMLTag Result;
      Result = new TIWHTMLTag("A");
      try
      {
         Result.AddStringParam("HREF", "#");
         // Apostrophes in the parameter become %27 because SubmitHandler places it inside a
         // single-quoted JavaScript string; e.g. "it's" becomes "it%27s".
         string LParams = SysUtils.StringReplace(AParam, "\'", "%27", TReplaceFlags.rfReplaceAll);
         if(AOnClick)
         {
            // With AOnClick, the control's existing script events are copied into a temporary list
            // so the submit handler is hooked together with any OnClick script already set, and
            // the merged value is written; the temporary list is freed in the finally block.
            TIWScriptEvents LScriptEvents = new TIWScriptEvents(null);
            try
            {
               LScriptEvents.Assign(ScriptEvents);
               LScriptEvents.HookEvent("OnClick", SubmitHandler(LParams));
               // At design time no OnClick attribute is written on either path.
               if(!IsDesignMode)
                  Result.AddStringParam("OnClick", LScriptEvents.get_Values("OnClick"));
            }
            finally
            {
               object tempVar = LScriptEvents;
               SysUtils.FreeAndNil(ref tempVar);
               LScriptEvents = (TIWScriptEvents)tempVar;
            }
         }
         else
            if(!IsDesignMode)
               if(ABrowser==TIWBrowser.brIE)
                  Result.AddStringParam("OnClick", SubmitHandler(LParams, "", true));
               else
                  Result.AddStringParam("OnClick", SubmitHandler(LParams));
         // Adds the hint as a title attribute; the return value is not used.
         HintEvents(Result);
         // The link text is added after the attributes; the false argument is passed as given to
         // AddText.
         Result.Contents.AddText(AHTML, false);
      }
      catch (Exception LException) {
         object tempVar2 = Result;
         SysUtils.FreeAndNil(ref tempVar2);
         Result = (TIWHTMLTag)tempVar2;
         throw;
      }
      return Result;
   }

   protected internal bool WantsSubmitValidation()
   {
      return DoSubmitValidation;
   }

   bool IIWHTML40Component.WantsSubmitValidation()
   {
      return WantsSubmitValidation();
   }

   protected internal override void InitControl()
   {
      base.InitControl();
      // Defaults: no encoding, 24 by 24 pixels, visible, validation on, no confirmation or status
      // text, file submission enabled.
      ControlEncode = TIWControlEncode.ceNone;
      Width = 24;
      Height = 24;
      Visible = true;
      FConfirmation = "";
      FStatusText = "";
      FDoSubmitValidation = true;
      FDontSubmitFiles = false;
      // SupportsInput reads from the implementation object, so this line relies on it being
      // present when InitControl runs.
      FSubmitOnAsyncEvent = SupportsInput();
   }

   /// <summary>
   /// The default has exactly one input name, HTMLName; the list is cleared first, so any caller
   /// contents are discarded.
   /// </summary>
   protected internal virtual void GetInputControlNames(TStringList ANames)
   {
      ANames.Clear();
      ANames.Add(HTMLName);
   }

   protected internal virtual bool IsForThisControl(string AName)
   {
      // Exact, case-sensitive comparison with HTMLName.
      return SysUtils.AnsiSameStr(AName, HTMLName);
   }

   protected internal override TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass()
   {
      /*TIWBaseComponentContextClass*/var Result = TIWComponent40Context.MetaTIWComponent40Context.Instance;
      return Result;
   }

   /// <summary>
   /// Empty by default; does nothing with the uploaded file.
   /// </summary>
   protected internal virtual void SetFileValue(THTTPFile AFile)
   {
   }

   protected internal virtual void Submit(string AValue)
   {
      // Only stores the submitted value; subclasses override this to act on it, and getSubmitProc
      // wraps the virtual call, so overrides are the ones invoked.
      FSubmitParam = AValue;
   }

   protected internal TSubmitProc getSubmitProc()
   {
      return new TSubmitProc(Submit);
   }

   protected internal TIWHTMLControlImplementation HTMLControlImplementation()
   {
      // Explicit cast; see InitializeImplementation for the type this requires.
      return (TIWHTMLControlImplementation)BaseHTMLControlImplementation;
   }

   protected internal override void ColorChanged()
   {
      base.ColorChanged();
      // A color change always marks the control for refresh after the base handling.
      DoRefreshControl = true;
   }

   protected internal override void TextChangedNotification()
   {
      base.TextChangedNotification();
      // A text change always marks the control for refresh after the base handling.
      DoRefreshControl = true;
   }

   protected internal override int get_HTMLWidth()
   {
      /*int*/var Result = base.get_HTMLWidth();
      // Only a framed control is adjusted; the first check tests that the thread-variable accessor
      // is assigned before it is called.
      if(IWApplication.Units.IWApplication.GGetWebApplicationThreadVar!=null && FUseFrame)
      {
         TIWBrowser LBrowser = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().Browser;
         // On Gecko or Netscape 6 the frame border is taken from both sides: a base width of 100
         // gives 100 - 2 * USE_FRAME_WIDTH.
         if(LBrowser==TIWBrowser.brGecko/*firefox*/||LBrowser==TIWBrowser.brNetscape6)
            // Netscape deduces the borders...
            Result -= IWContainerBorderOptions.Units.IWContainerBorderOptions.USE_FRAME_WIDTH*2;
      }
      return Result;
   }

   protected internal override int get_HTMLHeight()
   {
      /*int*/var Result = base.get_HTMLHeight();
      // Same adjustment as get_HTMLWidth, applied to the height.
      if(IWApplication.Units.IWApplication.GGetWebApplicationThreadVar!=null && FUseFrame)
      {
         TIWBrowser LBrowser = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().Browser;
         if(LBrowser==TIWBrowser.brGecko/*firefox*/||LBrowser==TIWBrowser.brNetscape6)
            // Netscape deduces the borders...
            Result -= IWContainerBorderOptions.Units.IWContainerBorderOptions.USE_FRAME_WIDTH*2;
      }
      return Result;
   }

   protected internal virtual bool SubmitOnAsyncEvent
   {
      get
      {
         return FSubmitOnAsyncEvent;
      }
      
      set
      {
         // Invalidate runs only on a change, and it also raises DoRefreshControl.
         if(FSubmitOnAsyncEvent!=value)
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
         return FConfirmation;
      }
      
      // Unlike most setters here, changing the confirmation text does not mark the control for
      // refresh.
      set
      {
         FConfirmation = value;
      }
   }

   protected internal bool DoSubmitValidation
   {
      get
      {
         return FDoSubmitValidation;
      }
      
      set
      {
         FDoSubmitValidation = value;
      }
   }

   public TIWCustomControl( Component AOwner) : base(AOwner)
   {
   }

   public override void Invalidate()
   {
      base.Invalidate();
      // Every invalidation also marks the control for refresh.
      DoRefreshControl = true;
   }

   // TIWControl
   public override void SetBounds(int ALeft, int ATop , int AWidth, int AHeight)
   {
      // Inside a TIWCustomRegion at run time, left and top are pushed to at least the region's
      // border width; with PixelWidth 2, ALeft 0 becomes 2 and ALeft 5 stays 5. The same is done
      // for the top edge below.
      if(Parent is TIWCustomRegion
      && (Parent as TIWCustomRegion).BorderOptions.PixelWidth>ALeft
      && !DesignMode)
         ALeft = (Parent as TIWCustomRegion).BorderOptions.PixelWidth;
      if(Parent is TIWCustomRegion
      && (Parent as TIWCustomRegion).BorderOptions.PixelWidth>ATop
      && !DesignMode)
         ATop = (Parent as TIWCustomRegion).BorderOptions.PixelWidth;
      // Compared after clamping, so a request that clamps to the current position and size does
      // not raise the flag.
      DoRefreshControl = ALeft!=Left
         || ATop!=Top
         || AWidth!=Width
         || AHeight!=Height
      || DoRefreshControl;
      base.SetBounds(ALeft, ATop  , AWidth, AHeight);
   }

   public void RepaintControl()
   {
      // Requests a re-render without changing any property.
      DoRefreshControl = true;
   }

   // TIWHTMLControl
   public virtual string RenderCSSClass(TIWBaseHTMLComponentContext AComponentContext)
   {
      return HTMLControlImplementation().RenderCSSClass(AComponentContext);
   }

   public virtual string RenderStyle(TIWBaseHTMLComponentContext AComponentContext)
   {
      return HTMLControlImplementation().RenderStyle(AComponentContext);
   }

   public virtual TIWXMLTag RenderAsyncComponent(TIWBaseComponentContext AContext)
   {
      return RenderAsync(AContext as TIWBaseHTMLComponentContext);
   }

   public void SetFocus()
   {
      // Only controls marked with FCanReceiveFocus become the parent's active control; others
      // throw with the resource message.
      if(FCanReceiveFocus)
      {
         IWHTML40Interfaces.Units.IWHTML40Interfaces.SetActiveControl(Parent, IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(this));
      }
      else
      {
         throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCannotReceiveFocus);
      }
   }

   public bool DoRefreshControl { get
   {
      return FDoRefreshControl;
   }

   set
   {
      FDoRefreshControl = value;
   } }

   public bool get_Clip()
   {
      // Reads the implementation's clip field directly; set_Clip goes through the implementation's
      // setter instead.
      return HTMLControlImplementation().FClip;
   }

   public TIWCursor WebCursor { get
   {
      return HTMLControlImplementation().GetCursor();
   }

   set
   {
      HTMLControlImplementation().SetCursor(value);
   } }

   public TIWScriptEvents ScriptEvents { get
   {
      // The getter returns the implementation's event list itself; the setter goes through
      // SetScriptEvents, so assignments are handled by the implementation.
      return HTMLControlImplementation().FScriptEvents;
   }

   set
   {
      HTMLControlImplementation().SetScriptEvents(value);
   } }

   public string get_SkinId()
   {
      return HTMLControlImplementation().FSkinId;
   }

   public void set_SkinId(string AValue)
   {
      HTMLControlImplementation().setSkinId(AValue);
   }

   /*PUBLISHED*/

   public TColor WebColor { get
   {
      return base.get_WebColor();
   }

   set
   {
      base.set_WebColor(value);
   } }

   public TIWFont WebFont { get
   {
      return base.WebFont;
   }

   set
   {
      base.WebFont = value;
   } }

   [Browsable(false)]
   public string FriendlyName
   {
      get
      {
         return FFriendlyName;
      }
      
      set
      {
         FFriendlyName = value;
      }
   }

   [Browsable(false)]
   public bool DontSubmitFiles
   {
      get
      {
         return FDontSubmitFiles;
      }
      
      set
      {
         FDontSubmitFiles = value;
      }
   }

    /// <summary>
    /// These accessors are synchronized, so each get or set takes the lock on this instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncClick()
   {
      return FOnAsyncClick;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncClick(TIWAsyncEvent Value)
   {
      FOnAsyncClick = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncClick
   {
      // Add replaces the stored handler rather than combining with it, so only the last handler
      // added is kept.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncClick(value);
      }
      // Remove clears the handler whatever delegate is passed, even one that was never added.
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncClick(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncDoubleClick()
   {
      return FOnAsyncDoubleClick;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncDoubleClick(TIWAsyncEvent Value)
   {
      FOnAsyncDoubleClick = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncDoubleClick
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncDoubleClick(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncDoubleClick(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncChange()
   {
      return FOnAsyncChange;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncChange(TIWAsyncEvent Value)
   {
      FOnAsyncChange = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncChange
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncChange(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncChange(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncEnter()
   {
      return FOnAsyncEnter;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncEnter(TIWAsyncEvent Value)
   {
      FOnAsyncEnter = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncEnter
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncEnter(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncEnter(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncExit()
   {
      return FOnAsyncExit;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncExit(TIWAsyncEvent Value)
   {
      FOnAsyncExit = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncExit
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncExit(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncExit(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncKeyDown()
   {
      return FOnAsyncKeyDown;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncKeyDown(TIWAsyncEvent Value)
   {
      FOnAsyncKeyDown = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncKeyDown
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncKeyDown(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncKeyDown(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncKeyUp()
   {
      return FOnAsyncKeyUp;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncKeyUp(TIWAsyncEvent Value)
   {
      FOnAsyncKeyUp = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncKeyUp
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncKeyUp(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncKeyUp(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncKeyPress()
   {
      return FOnAsyncKeyPress;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncKeyPress(TIWAsyncEvent Value)
   {
      FOnAsyncKeyPress = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncKeyPress
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncKeyPress(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncKeyPress(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncMouseDown()
   {
      return FOnAsyncMouseDown;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncMouseDown(TIWAsyncEvent Value)
   {
      FOnAsyncMouseDown = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncMouseDown
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncMouseDown(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncMouseDown(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncMouseMove()
   {
      return FOnAsyncMouseMove;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncMouseMove(TIWAsyncEvent Value)
   {
      FOnAsyncMouseMove = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncMouseMove
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncMouseMove(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncMouseMove(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncMouseOver()
   {
      return FOnAsyncMouseOver;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncMouseOver(TIWAsyncEvent Value)
   {
      FOnAsyncMouseOver = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncMouseOver
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncMouseOver(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncMouseOver(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncMouseOut()
   {
      return FOnAsyncMouseOut;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncMouseOut(TIWAsyncEvent Value)
   {
      FOnAsyncMouseOut = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncMouseOut
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncMouseOut(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncMouseOut(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncMouseUp()
   {
      return FOnAsyncMouseUp;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncMouseUp(TIWAsyncEvent Value)
   {
      FOnAsyncMouseUp = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncMouseUp
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncMouseUp(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncMouseUp(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncSelect()
   {
      return FOnAsyncSelect;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncSelect(TIWAsyncEvent Value)
   {
      FOnAsyncSelect = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncSelect
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncSelect(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncSelect(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncLoad()
   {
      return FOnAsyncLoad;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncLoad(TIWAsyncEvent Value)
   {
      FOnAsyncLoad = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncLoad
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncLoad(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncLoad(null);
      }
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnAsyncUnLoad()
   {
      return FOnAsyncUnLoad;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_OnAsyncUnLoad(TIWAsyncEvent Value)
   {
      FOnAsyncUnLoad = Value;
   }

   [Browsable(false)]
   public event TIWAsyncEvent OnAsyncUnLoad
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
          set_OnAsyncUnLoad(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
          set_OnAsyncUnLoad(null);
      }
   }

   public override bool Visible { get { return base.Visible; } set
   {
      bool Value = value;
      // The flag is raised when the visibility changes and is otherwise kept as it was.
      DoRefreshControl = Value!=Visible
      || DoRefreshControl;
      base.Visible = Value;
   } }
   public int ZIndex { get
   {
      return HTMLControlImplementation().FZIndex;
   }

   set
   {
      // Writes the implementation's field directly, so a z-index change does not raise
      // DoRefreshControl or call Invalidate.
      HTMLControlImplementation().FZIndex = value;
   } }

   public bool RenderSize { get
   {
      // The getter reads the style options while the setter compares the implementation's own
      // field; the setter writes both so they stay the same.
      return get_StyleRenderOptions().RenderSize;
   }

   set
   {
      // Only a change invalidates, which also raises DoRefreshControl.
      if(HTMLControlImplementation().FRenderSize!=value)
      {
         HTMLControlImplementation().FRenderSize = value;
         get_StyleRenderOptions().RenderSize = value;
         Invalidate();
      }
   } }

   public void setRenderSize(bool AValue)
   {
      RenderSize = AValue;
   }

   public void setStyleRenderOptions(TIWStyleRenderOptions AValue)
   {
      set_StyleRenderOptions(AValue);
   }

   public TIWStyleRenderOptions get_StyleRenderOptions()
   {
      return HTMLControlImplementation().FStyleRenderOptions;
   }

   public void set_StyleRenderOptions(TIWStyleRenderOptions AValue)
   {
      // Copies the given options into the existing object with Assign rather than keeping the
      // reference, so later changes to AValue are not seen.
      if(!object.Equals(HTMLControlImplementation().FStyleRenderOptions, AValue))
      {
         HTMLControlImplementation().FStyleRenderOptions.Assign(AValue);
         Invalidate();
         // Brings the implementation's separate RenderSize field in line with the copied options;
         // if the two differ, the RenderSize setter invalidates a second time.
         RenderSize = HTMLControlImplementation().FStyleRenderOptions.RenderSize;
      }
   }

   public string get_Css()
   {
      return HTMLControlImplementation().FCss;
   }

   public void set_Css(string AValue)
   {
      HTMLControlImplementation().setCss(AValue);
   }

   /*PUBLISHED*/

   public TAlign get_Align()
   {
      return base.Align;
   }

   public void set_Align(TAlign Value)
   {
      base.Align = Value;
   }

   public TAnchors get_Anchors()
   {
      return base.Anchors;
   }

   public void set_Anchors(TAnchors Value)
   {
      base.Anchors = Value;
   }

   public bool stored_Anchors()
   {
      return base.stored_Anchors();
   }

   [Browsable(true)]
   public bool IW50Hint
   {
      get
      {
         return FIW50Hint;
      }
      
      set
      {
         // Read by HookEvents on the next hook; setting it does not invalidate.
         FIW50Hint = value;
      }
   }

    public bool get_ParentShowHint()
   {
      return base.ParentShowHint;
   }

   public void set_ParentShowHint( bool Value)
   {
      base.ParentShowHint = Value;
   }

    public bool get_ShowHint()
   {
      return base.ShowHint;
   }

   public void set_ShowHint( bool Value)
   {
      base.ShowHint = Value;
   }

   public bool stored_ShowHint()
   {
      return base.stored_ShowHint();
   }

   [Browsable(true)]
   public string StatusText
   {
      get
      {
         return FStatusText;
      }
      
      set
      {
         // Read by HookEvents on the next hook; setting it does not invalidate.
         FStatusText = value;
      }
   }

   public override string HTMLName { get
   {
      return base.HTMLName;
   } }

   public TIWOnHTMLTag get_OnHTMLTag()
   {
      return base.get_OnHTMLTag();
   }

   public void set_OnHTMLTag(TIWOnHTMLTag AValue)
   {
      base.set_OnHTMLTag(AValue);
   }

   /*binding to IIWBaseHTMLComponent*/
   protected internal bool NeedsFormTag()
   {
      return base.NeedsFormTag();
   }

   /// <summary>
   /// The explicit interface members here forward to protected internal methods, so callers reach
   /// them only through the interface or from within the assembly.
   /// </summary>
   bool IIWBaseHTMLComponent.NeedsFormTag()
   {
       return NeedsFormTag();
   }
   public override TIWHTMLTag RenderHTML( TIWBaseHTMLComponentContext AContext)
   {
      return base.RenderHTML(AContext);
   }

   protected internal void MakeHTMLTag( TIWHTMLTag ATag, TIWRenderStream ABuffer)
   {
      base.MakeHTMLTag(ATag, ABuffer);
   }

   void IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer)
   {
       MakeHTMLTag(ATag, ABuffer);
   }

   string IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag)
   {
      return MakeHTMLTag(ATag);
   }

   protected internal void DoHTMLTag( TIWHTMLTag ATag)
   {
      base.DoHTMLTag(ATag);
   }

   void IIWBaseHTMLComponent.DoHTMLTag(TIWHTMLTag ATag)
   {
       DoHTMLTag(ATag);
   }

   protected internal Component InterfaceInstance()
   {
      return base.InterfaceInstance();
   }

   Component IIWBaseComponent.InterfaceInstance()
   {
       return InterfaceInstance();
   }
   public override TStringList ExtraTagParams
   {
   get
   {
      return base.ExtraTagParams;
   }
   set
   {
      base.ExtraTagParams = value;
   }
   }


   protected internal TIWMarkupLanguageTag RenderMarkupLanguageTag(TIWBaseComponentContext AContext)
   {
      return base.RenderMarkupLanguageTag(AContext);
   }
   TIWMarkupLanguageTag IIWBaseComponent.RenderMarkupLanguageTag(TIWBaseComponentContext AContext)
   {
       return RenderMarkupLanguageTag(AContext);
   }

   protected internal void AddFreeNotifier( object AObject)
   {
      base.AddFreeNotifier(AObject);
   }

   void IIWBaseComponent.AddFreeNotifier(object AObject)
   {
       AddFreeNotifier(AObject);
   }

   protected internal void RemoveFreeNotifier( object AObject)
   {
      base.RemoveFreeNotifier(AObject);
   }

   void IIWBaseComponent.RemoveFreeNotifier(object AObject)
   {
       RemoveFreeNotifier(AObject);
   }

   protected internal string get_ComponentName()
   {
      return base.ComponentName;
   }
   /// <summary>
   /// Depth-first search that returns the HTMLName of the first visible TIWFile found, or "" when
   /// none exists. A container that is a control is searched only if it is visible; a form is
   /// searched regardless; a plain TFrame is searched through its Components when visible. Any
   /// other component yields "".
   /// </summary>
   private static string FindFileControlName(Component AComponent)
   {      /*string*/string Result;
      /*int*/int VI, VL, VS, VE;
      Result = "";
      if(AComponent is TIWFile &&
      (AComponent as TIWFile).Visible)
      {
         // file upload
         Result = (AComponent as TIWFile).HTMLName;
      }
      else
         if(IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AComponent)!=null)
         {
            // HTML controls
            if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponent, typeof(IIWBaseControl).TypeHandle))
            {
               if(IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AComponent).Visible)
               {
                  // The loop end is the child count minus one, raised by one just before looping,
                  // so children 0 to count-1 are visited; an empty container skips the loop and
                  // keeps the "".
                  VL = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AComponent).IWComponentsCount-1;
                  VI = 0;
                  if(VL>=VI)
                  {
                     VL++;
                     do
                     {
                        Result = FindFileControlName(IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AComponent)[VI]);
                        // Stops at the first child that yields a name, so the earliest file
                        // control in child order wins.
                        if(!string.IsNullOrEmpty(Result))
                         break;
                        VI++;
                     }while(VI!=VL);
                  }
               }
            }
            else
               if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponent, typeof(IIWHTML40Form).TypeHandle))
               {
                  // Same loop as for controls, but with no Visible check on the form.
                  VS = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AComponent).IWComponentsCount-1;
                  VI = 0;
                  if(VS>=VI)
                  {
                     VS++;
                     do
                     {
                        Result = FindFileControlName(IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AComponent)[VI]);
                        if(!string.IsNullOrEmpty(Result))
                         break;
                        VI++;
                     }while(VI!=VS);
                  }
               }
         }
         else
            if(AComponent is TFrame &&
            (AComponent as TFrame).Visible)
            {
               // IWFrameRegion (PLAIN frame)
               VE = TComponentHelper.get_ComponentCount(AComponent as TFrame)-1;
               VI = 0;
               if(VE>=VI)
               {
                  VE++;
                  do
                  {
                     // Frames are walked through their owned Components rather than the container
                     // interface.
                     Result = FindFileControlName(TComponentHelper.get_Components(AComponent as TFrame, VI));
                     if(!string.IsNullOrEmpty(Result))
                      break;
                     VI++;
                  }while(VI!=VE);
               }
            }
      return Result;
   }
    TIWCursor IWHTML40Interfaces.IIWHTML40Control.WebCursor { get { return this.WebCursor; } set { this.WebCursor = value; } }
    TIWScriptEvents IWHTML40Interfaces.IIWHTML40Control.ScriptEvents { get { return this.ScriptEvents; } set { this.ScriptEvents = value; } }
    string IWHTML40Interfaces.IIWHTML40Control.SkinId { get { return this.get_SkinId(); } set { this.set_SkinId(value); } }
    TColor IWBaseHTMLInterfaces.IIWBaseHTMLControl.WebColor { get { return this.WebColor; } set { this.WebColor = value; } }
    int IWHTML40Interfaces.IIWHTML40Control.ZIndex { get { return this.ZIndex; } set { this.ZIndex = value; } }
    /// <summary>
    /// Through the interface RenderSize is read-only; it can be set only on the class.
    /// </summary>
    bool IWHTML40Interfaces.IIWHTML40Control.RenderSize { get { return this.RenderSize; } }
    string IWHTML40Interfaces.IIWHTML40Control.Css { get { return this.get_Css(); } set { this.set_Css(value); } }
    TAlign IWHTML40Interfaces.IIWHTML40Control.Align { get { return this.get_Align(); } set { this.set_Align(value); } }
    TAnchors IWHTML40Interfaces.IIWHTML40Control.Anchors { get { return this.get_Anchors(); } set { this.set_Anchors(value); } }
    bool IWHTML40Interfaces.IIWHTML40Control.ParentShowHint { get { return this.get_ParentShowHint(); } set { this.set_ParentShowHint(value); } }
    bool IWHTML40Interfaces.IIWHTML40Control.ShowHint { get { return this.get_ShowHint(); } set { this.set_ShowHint(value); } }
    string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.HTMLName { get { return this.HTMLName; } }
    TStringList IWBaseInterfaces.IIWBaseComponent.ExtraTagParams { get { return this.ExtraTagParams; } set { this.ExtraTagParams = value; } }
    bool IWHTML40Interfaces.IIWHTML40Component.DoRefreshControl { get { return this.DoRefreshControl; } set { this.DoRefreshControl = value; } }
    bool IWHTML40Interfaces.IIWHTML40Control.Clip { get { return this.get_Clip(); } set { this.set_Clip(value); } }
    int IWHTML40Interfaces.IIWHTML40Control.HTMLLeft { get { return this.get_HTMLLeft(); } }
    int IWHTML40Interfaces.IIWHTML40Control.HTMLTop { get { return this.get_HTMLTop(); } }
    bool IWHTML40Interfaces.IIWHTML40Control.SupportsPartial { get { return this.get_SupportsPartial(); } set { this.set_SupportsPartial(value); } }
    bool IWHTML40Interfaces.IIWHTML40Control.UseFrame { get { return this.UseFrame; } set { this.UseFrame = value; } }
    /// <summary>
    /// The interface call reaches the override above, which reports DoRefreshControl.
    /// </summary>
    bool IWHTML40Interfaces.IIWHTML40Control.RequiresRefresh() { return this.RequiresRefresh(); }
}
}
