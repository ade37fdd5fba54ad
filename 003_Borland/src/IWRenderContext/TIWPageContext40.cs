/*
 * Gathers everything one HTML 4.0 page render needs: JavaScript fragments for several init
 * procedures, a deduplicated JavaScript block, script and stylesheet file lists, CSS text in a
 * style tag, and client-side validation rules. AppendContext casts each component context to
 * TIWComponent40Context and routes its fragments into the matching accumulators. FinalizeContext
 * turns the validation lists into a Validate() function. The render methods and getters read the
 * accumulated state back as markup or script text. Clear resets most accumulators between passes,
 * and the nested meta class builds instances through Create.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseHTMLControl;
using IWBaseInterfaces.Units;
using IWGlobal.Units;
using IWHTMLTag;
using IWHTML40Interfaces;
using IWHTML40Interfaces.Units;
using IWProgressIndicator;
using IWRenderContext.Units;
using IWTypes;
using IWUtils.Units;
using IWControl;
using IWApplication;
using IWBaseRenderContext;

namespace IWRenderContext
{
  [TUnitName("IWRenderContext")]
  public class TIWPageContext40 : TIWBaseHTMLPageContext
  {
    /// <summary>
    /// Filled only by AddToOnReady, which appends no line breaks; GetOnReadyProc wraps it in a
    /// jQuery document-ready call.
    /// </summary>
    private string FOnReadyProc;
    /// <summary>
    /// These five parts are joined by GetInitProc in this order: base, page unlock, focus, new
    /// window, then do-last code.
    /// </summary>
    private string FInitProc;
    private string FInitProcPageUnlockCode;
    private string FInitProcFocusCode;
    private string FInitProcNewWindowCode;
    private string FInitProcDoLastCode;
    private string FIWCLInitProc;
    /// <summary>
    /// Update-pass parts: the base and unlock code run inline, while the focus and new-window code
    /// are deferred through setTimeout in GetUpdateInitProc.
    /// </summary>
    private string FUpdateInitProc;
    private string FUpdateInitProcPageUnlockCode;
    private string FUpdateInitProcFocusCode;
    private string FUpdateInitProcNewWindowCode;
    private string FUpdateControlsProc;
    /// <summary>
    /// Appended to only through AddToJavaScriptOnce or the JavaScript setter; the first skips text
    /// that is already present.
    /// </summary>
    private string FJavaScript;
    private string FDocType;
    private bool FServerResize;
    private TStringList FPreScriptFiles;
    private TStringList FScriptFiles;
    private TStringList FLinkFiles;
    /// <summary>
    /// FValidation and FValidationMsg are parallel: the condition at index i is paired with the
    /// message at the same index in FinalizeContext.
    /// </summary>
    private TStringList FValidation;
    private TStringList FValidationMsg;
    /// <summary>
    /// Style element owned by this context; its contents start with DebugEOL, and AddStyle appends
    /// CSS after it.
    /// </summary>
    private TIWHTMLTag FStyleTag;
    private TIWProgressIndicator FProgressIndicator;

    /// <summary>
    /// With nothing added the result stays null; after AddToOnReady("a();") it is
    /// "$(document).ready(function(){a();});".
    /// </summary>
    internal string GetOnReadyProc()
    {
	  string result = default;
	  if (!string.IsNullOrEmpty(this.FOnReadyProc))
		{
		  result = "$(document).ready(function(){" + this.FOnReadyProc + "});";
		}
	  return result;
	}

    internal string GetInitProc()
    {
	  // Every AddTo method ends its fragment with DebugEOL, so plain concatenation keeps the parts
	  // on separate lines; null parts add nothing.
	  return this.FInitProc + this.FInitProcPageUnlockCode + this.FInitProcFocusCode + this.FInitProcNewWindowCode + this.FInitProcDoLastCode;
	}

    internal string GetIWCLInitProc()
    {
	  return this.FIWCLInitProc;
	}

    internal string GetUpdateInitProc()
    {
	  // The focus and new-window code are each escaped into one JS string literal run by a
	  // setTimeout call with no delay argument, so they run after the surrounding script. The
	  // setTimeout statement is emitted even when both parts are empty.
	  return this.FUpdateInitProc + this.FUpdateInitProcPageUnlockCode + "setTimeout(\"" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, this.FUpdateInitProcFocusCode) + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, this.FUpdateInitProcNewWindowCode) + "\");" + IWUtils.Units.IWUtils.DebugEOL;
	}

    internal string GetUpdateControlsProc()
    {
	  return this.FUpdateControlsProc;
	}

    public TIWPageContext40(TIWApplication AWebApplication) : base(AWebApplication)
	{
	  // The string accumulators other than FJavaScript start as null; C# concatenation treats null
	  // as empty, so the AddTo methods work without initialising them.
	  this.FPreScriptFiles = new TStringList();
	  this.FScriptFiles = new TStringList();
	  this.FLinkFiles = new TStringList();
	  this.FJavaScript = "";
	  // Created with no parent element and given the same text/css type and leading line break
	  // that Clear restores.
	  this.FStyleTag = new TIWHTMLTag("style", (IWMarkupLanguageTag.TIWMarkupLanguageElement) null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
	  this.FStyleTag.AddStringParam("type", "text/css");
	  this.FStyleTag.Contents.AddText(IWUtils.Units.IWUtils.DebugEOL, false);
	  this.FValidation = new TStringList();
	  this.FValidationMsg = new TStringList();
	  this.FServerResize = false;
	}

    public override void Dispose()
	{
	  // The Disposed_ flag makes a second Dispose call do nothing.
	  if ((bool)(!(this.Disposed_)))
		{
		  // FreeAndNil takes an object by reference, so each field goes through a local and is
		  // cast back, which leaves the field null.
		  object validationMsg = this.FValidationMsg;
		  SysUtils.FreeAndNil(ref validationMsg);
		  this.FValidationMsg = validationMsg as TStringList;
		  object validation = this.FValidation;
		  SysUtils.FreeAndNil(ref validation);
		  this.FValidation = validation as TStringList;
		  object preScriptFiles = this.FPreScriptFiles;
		  SysUtils.FreeAndNil(ref preScriptFiles);
		  this.FPreScriptFiles = preScriptFiles as TStringList;
		  object scriptFiles = this.FScriptFiles;
		  SysUtils.FreeAndNil(ref scriptFiles);
		  this.FScriptFiles = scriptFiles as TStringList;
		  object linkFiles = this.FLinkFiles;
		  SysUtils.FreeAndNil(ref linkFiles);
		  this.FLinkFiles = linkFiles as TStringList;
		  object styleTag = this.FStyleTag;
		  SysUtils.FreeAndNil(ref styleTag);
		  this.FStyleTag = styleTag as TIWHTMLTag;
		  base.Dispose();
		  this.Disposed_ = true;
		}
	}

    /// <summary>
    /// Pre-script files, link files, on-ready code and the unlock, focus, new-window and do-last
    /// parts are not reset here, so they carry over into the next pass.
    /// </summary>
    public override void Clear([DefaultParameterValue(false)] bool ADesignTime)
	{
	  base.Clear(ADesignTime);
	  this.FScriptFiles.Clear();
	  this.FJavaScript = "";
	  this.FInitProc = "";
	  this.FIWCLInitProc = "";
	  this.FValidation.Clear();
	  this.FValidationMsg.Clear();
	  // At design time the style tag keeps its contents; at run time it is rebuilt into the exact
	  // state the constructor gives it.
	  if (!ADesignTime)
		{
		  ((IWMarkupLanguageTag.TIWMarkupLanguageTagCollection) (this.FStyleTag.Contents)).Clear();
		  this.FStyleTag.Params.Clear();
		  this.FStyleTag.AddStringParam("type", "text/css");
		  this.FStyleTag.Contents.AddText(IWUtils.Units.IWUtils.DebugEOL, false);
		}
	  this.FUpdateControlsProc = "";
	  this.FUpdateInitProc = "";
	}

    /// <summary>
    /// AnsiPos is 1-based, so a result of 1 means the path starts with "/js/". Such paths are
    /// served from InternalURLBase, and in internal-file or standalone mode an underscore and a
    /// fixed suffix are appended. For example "/js/a.js" becomes InternalURLBase + "/js/a.js_" +
    /// suffix. Every other path is prefixed with AppURLBase.
    /// </summary>
    public string ScriptFile(string AScriptFile)
	{
	  string result;
	  if ((SysUtils.AnsiPos("/js/", AScriptFile) == 1))
		{
		  if ((IWGlobal.Units.IWGlobal.GServerController.UseInternalFiles || (IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atStandAlone)))
			{
			  result = IWUtils.Units.IWUtils.DebugEOL + "<script type=\"text/javascript\" src=\"" + this.WebApplication.InternalURLBase + AScriptFile + "_" + "9.0.42" + "\">" + "</" + "script>" + IWUtils.Units.IWUtils.DebugEOL;
			}
		  else
			{
			  result = IWUtils.Units.IWUtils.DebugEOL + "<script type=\"text/javascript\" src=\"" + this.WebApplication.InternalURLBase + AScriptFile + "\">" + "</" + "script>" + IWUtils.Units.IWUtils.DebugEOL;
			}
		}
	  else
		{
		  result = IWUtils.Units.IWUtils.DebugEOL + "<script type=\"text/javascript\" src=\"" + this.WebApplication.AppURLBase + AScriptFile + "\">" + "</" + "script>" + IWUtils.Units.IWUtils.DebugEOL;
		}
	  return result;
	}

    /// <summary>
    /// The name is used as the href exactly as given, with no base URL and no escaping.
    /// </summary>
    public string LinkFile(string ALinkFile)
	{
	  return "<link href=\"" + ALinkFile + "\" rel=\"stylesheet\" type=\"text/css\"/>";
	}

    /// <summary>
    /// Walks indices 0 to Count-1: stop is raised by one so the do-while ends after the last item,
    /// and an empty list skips the loop. Null or empty entries produce no tag.
    /// </summary>
    public string RenderScriptFiles()
	{
	  int i;
	  int stop;
	  string Result = "";
	  int start = 0;
	  stop = checked(this.FScriptFiles.Count - 1);
	  i = start;
	  if (i <= stop)
		{
		  stop++;
		  do
			{
			  if ((this.FScriptFiles[i]?.Length ?? 0) > 0)
				{
				  Result = Result + this.ScriptFile(this.FScriptFiles[i]);
				}
			  i++;
			} while (i != stop);
		}
	  return Result;
	}

    /// <summary>
    /// Same loop as RenderScriptFiles, but each entry becomes a stylesheet link instead of a script
    /// tag.
    /// </summary>
    public string RenderLinkFiles()
	{
	  int i;
	  int stop;
	  string Result = "";
	  int start = 0;
	  stop = checked(this.LinkFiles.Count - 1);
	  i = start;
	  if (i <= stop)
		{
		  stop++;
		  do
			{
			  if ((this.LinkFiles[i]?.Length ?? 0) > 0)
				{
				  Result = Result + this.LinkFile(this.LinkFiles[i]);
				}
			  i++;
			} while (i != stop);
		}
	  return Result;
	}

    /// <summary>
    /// Any context that is not a TIWComponent40Context makes the cast throw. Empty fragments are
    /// dropped by the AddTo methods, and the component's last-init code lands in the do-last part,
    /// after all focus and new-window code.
    /// </summary>
    public override void AppendContext(TIWBaseComponentContext AContext)
	{
	  this.AddToInitProc(((TIWComponent40Context) (AContext)).FInitProc);
	  if (!string.IsNullOrEmpty(((TIWComponent40Context) (AContext)).FJavaScriptToAddOnce))
		{
		  this.AddToJavaScriptOnce(((TIWComponent40Context) (AContext)).FJavaScriptToAddOnce);
		}
	  this.AddToIWCLInitProc(((TIWComponent40Context) (AContext)).FIWClientInitProc);
	  this.AddToUpdateInitProc(((TIWComponent40Context) (AContext)).FUpdateInitProc);
	  this.AddToInitProcDoLastCode(((TIWComponent40Context) (AContext)).FLastInitProc);
	}

    /// <summary>
    /// Each piece goes through AddToJavaScriptOnce on its own. A second call with unchanged lists
    /// therefore adds nothing, and a condition and message pair repeated in the lists is emitted
    /// once.
    /// </summary>
    public void FinalizeContext()
	{
	  int i;
	  int stop;
	  // Despite its name, this holds a line break plus a ReleaseLock() call, which runs before the
	  // alert in every failing branch.
	  string indent = IWUtils.Units.IWUtils.DebugEOL + "    ReleaseLock();";
	  this.AddToJavaScriptOnce("function Validate() {");
	  int start = 0;
	  stop = checked(this.FValidation.Count - 1);
	  i = start;
	  if (i <= stop)
		{
		  stop++;
		  do
			{
			  // The condition is inserted as raw JavaScript, while the message is escaped as a
			  // string literal. This indexes FValidationMsg with FValidation's indices, so both
			  // lists must have the same length.
			  this.AddToJavaScriptOnce("  if(" + this.FValidation[i] + ") {" + indent + IWUtils.Units.IWUtils.DebugEOL + "    window.alert(\"" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(null, this.FValidationMsg[i]) + "\");" + IWUtils.Units.IWUtils.DebugEOL + "    return false;" + IWUtils.Units.IWUtils.DebugEOL + "  }");
			  i++;
			} while (i != stop);
		}
	  this.AddToJavaScriptOnce("  return true;" + IWUtils.Units.IWUtils.DebugEOL + "}" + IWUtils.Units.IWUtils.DebugEOL);
	}

    public string RenderPreScriptFiles()
	{
	  int i;
	  int stop;
	  string Result = "";
	  int start = 0;
	  stop = checked(this.FPreScriptFiles.Count - 1);
	  i = start;
	  if (i <= stop)
		{
		  stop++;
		  do
			{
			  if ((this.FPreScriptFiles[i]?.Length ?? 0) > 0)
				{
				  Result = Result + this.ScriptFile(this.FPreScriptFiles[i]);
				}
			  i++;
			} while (i != stop);
		}
	  return Result;
	}

    public void AddToOnReady(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FOnReadyProc = this.FOnReadyProc + ACode;
		}
	}

    /// <summary>
    /// Each AddTo method below follows the same pattern: null or empty code is ignored, otherwise
    /// the code plus DebugEOL is appended to its own part.
    /// </summary>
    public void AddToInitProc(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FInitProc = this.FInitProc + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddToInitProcFocusCode(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FInitProcFocusCode = this.FInitProcFocusCode + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddToInitProcNewWindowCode(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FInitProcNewWindowCode = this.FInitProcNewWindowCode + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddToInitProcPageUnlockCode(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FInitProcPageUnlockCode = this.FInitProcPageUnlockCode + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    /// <summary>
    /// Do-last code ends up at the very end of GetInitProc's result, after focus and new-window
    /// code added earlier or later.
    /// </summary>
    public void AddToInitProcDoLastCode(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FInitProcDoLastCode = this.FInitProcDoLastCode + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddToIWCLInitProc(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FIWCLInitProc = this.FIWCLInitProc + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddToUpdateInitProc(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FUpdateInitProc = this.FUpdateInitProc + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddToUpdateInitProcNewWindowCode(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FUpdateInitProcNewWindowCode = this.FUpdateInitProcNewWindowCode + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddToUpdateInitProcPageUnlockCode(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FUpdateInitProcPageUnlockCode = this.FUpdateInitProcPageUnlockCode + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddToUpdateInitProcFocusCode(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FUpdateInitProcFocusCode = this.FUpdateInitProcFocusCode + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddToUpdateControlsProc(string ACode)
	{
	  if (!string.IsNullOrEmpty(ACode))
		{
		  this.FUpdateControlsProc = this.FUpdateControlsProc + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    /// <summary>
    /// The text is appended raw with no separator, so callers must supply their own line breaks
    /// between rules.
    /// </summary>
    public void AddStyle(string AStyle)
	{
	  this.FStyleTag.Contents.AddText(AStyle, false);
	}

    /// <summary>
    /// Both lists always grow together, which keeps FinalizeContext's index pairing valid.
    /// </summary>
    public void AddValidation(string ACondition, string AMsg)
	{
	  this.FValidation.Add(ACondition);
	  this.FValidationMsg.Add(AMsg);
	}

    public void AddToJavaScriptOnce(string ACode)
	{
	  // This is a substring test, so code contained anywhere inside the existing text, even as
	  // part of a longer fragment, is skipped.
	  if (SysUtils.AnsiPos(ACode, this.FJavaScript) > 0)
		{
		  return;
		}
	  int CodeLength = ACode?.Length ?? 0;
	  // Code that already ends at the tested line-break position is appended as is; everything
	  // else gets DebugEOL added after it.
	  if (((CodeLength > 2) && (SysUtils.AnsiPos(IWUtils.Units.IWUtils.DebugEOL, ACode) == checked(CodeLength - 2))))
		{
		  this.FJavaScript = this.FJavaScript + ACode;
		}
	  else
		{
		  this.FJavaScript = this.FJavaScript + ACode + IWUtils.Units.IWUtils.DebugEOL;
		}
	}

    public void AddScriptFile(string AFilename)
	{
	  // Duplicates are judged by IndexOf on the exact file name, so one file is emitted once
	  // however many components request it.
	  if ((this.ScriptFiles.IndexOf(AFilename) == -1))
		{
		  this.ScriptFiles.Add(AFilename);
		}
	}

    public void AddPreScriptFile(string AFilename)
	{
	  if ((this.PreScriptFiles.IndexOf(AFilename) == -1))
		{
		  this.PreScriptFiles.Add(AFilename);
		}
	}

    public void AddLinkFile(string AFilename)
	{
	  if ((this.LinkFiles.IndexOf(AFilename) == -1))
		{
		  this.LinkFiles.Add(AFilename);
		}
	}

    [Browsable(false)]
    public TIWFormUpdateMode UpdateMode
	{
	  get
		{
		  // Falls back to umAll unless an application exists and its active form supports
		  // IIWHTML40Form, whose own UpdateMode is then returned.
		  TIWFormUpdateMode result = TIWFormUpdateMode.umAll;
		  if (((this.WebApplication != null) && (this.WebApplication.ActiveForm != null)) && IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(((object) (this.WebApplication.ActiveForm)) as Component, typeof(IIWHTML40Form).TypeHandle))
			{
			  result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(this.WebApplication.ActiveForm).UpdateMode;
			}
		  return result;
		}
	}

    [Browsable(false)]
    public string UpdateInitProc
	{
	  get
		{
		  return this.GetUpdateInitProc();
		}
	}

    [Browsable(false)]
    public string UpdateControlsProc
	{
	  get
		{
		  return this.GetUpdateControlsProc();
		}
	}

    [Browsable(false)]
    public string InitProcCode
	{
	  get
		{
		  return this.GetInitProc();
		}
	}

    [Browsable(false)]
    public string OnReadyProcCode
	{
	  get
		{
		  return this.GetOnReadyProc();
		}
	}

    [Browsable(false)]
    public string IWCLInitProc
	{
	  get
		{
		  return this.GetIWCLInitProc();
		}
	}

    [Browsable(false)]
    public string JavaScript
	{
	  get
		{
		  return (string) (this.FJavaScript);
		}
	  set
		{
		  // The setter replaces the whole block and bypasses the duplicate check in
		  // AddToJavaScriptOnce.
		  this.FJavaScript = (string) (value);
		}
	}

    [Browsable(false)]
    public TStringList PreScriptFiles
	{
	  get
		{
		  return (TStringList) (this.FPreScriptFiles);
		}
	}

    [Browsable(false)]
    public TStringList ScriptFiles
	{
	  get
		{
		  return (TStringList) (this.FScriptFiles);
		}
	}

    [Browsable(false)]
    public TStringList LinkFiles
	{
	  get
		{
		  return (TStringList) (this.FLinkFiles);
		}
	}

    [Browsable(false)]
    public TIWHTMLTag StyleTag
	{
	  get
		{
		  return (TIWHTMLTag) (this.FStyleTag);
		}
	}

    [Browsable(false)]
    public bool ServerResize
	{
	  get
		{
		  return (bool) (this.FServerResize);
		}
	  set
		{
		  this.FServerResize = value;
		}
	}

    [Browsable(false)]
    public string DocType
	{
	  get
		{
		  return this.FDocType;
		}
	  set
		{
		  this.FDocType = value;
		}
	}

    [Browsable(false)]
    public TIWProgressIndicator ProgressIndicator
	{
	  get
		{
		  return this.FProgressIndicator;
		}
	  set
		{
		  this.FProgressIndicator = value;
		}
	}

    static TIWPageContext40()
	{
	  // Forces the unit's class constructor to run before this class is used.
	  RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
	}

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class MetaTIWPageContext40 : TIWBaseHTMLPageContext.MetaTIWBaseHTMLPageContext
    {
      public static MetaTIWPageContext40 ate;
      static MetaTIWPageContext40()
	  {
		ate = new TIWPageContext40.MetaTIWPageContext40();
		// The meta instance is created first, then the context class's static constructor is run.
		RuntimeHelpers.RunClassConstructor(typeof(TIWPageContext40).TypeHandle);
	  }

      public MetaTIWPageContext40()
	  {
		// Links this meta class to TIWPageContext40 and to the base page context's meta instance
		// as its parent.
		this.FInstanceTypeHandle = typeof(TIWPageContext40).TypeHandle;
		this.FClassParent = TIWBaseHTMLPageContext.MetaTIWBaseHTMLPageContext.Instance;
	  }

      public override object Create(TIWApplication AWebApplication)
	  {
		// Factory used through the meta class to create a page context for the given application.
		return new TIWPageContext40(AWebApplication);
	  }
    }
  }
}
