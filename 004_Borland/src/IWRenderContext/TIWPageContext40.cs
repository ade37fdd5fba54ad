using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using IWApplication;
using IWBaseRenderContext;
using IWHTMLTag;
using IWHTML40Interfaces;
using IWProgressIndicator;
using IWTypes;

namespace IWRenderContext
{

[TUnitNameAttribute("IWRenderContext")]
public class TIWPageContext40 : TIWBaseHTMLPageContext
{

  /// <summary>
  /// Raw body of the document-ready handler. AddToOnReady joins fragments with no separator, and
  /// GetOnReadyProcCode wraps the whole text in a single ready call.
  /// </summary>
  private string FOnReadyProc;
  /// <summary>
  /// FInitProc and the four FInitProc*Code fields below are joined by GetInitProcCode in a fixed
  /// order. Do-last fragments therefore always follow the page-unlock, focus and new-window
  /// fragments, whatever order they were added in.
  /// </summary>
  private string FInitProc;
  private string FInitProcPageUnlockCode;
  private string FInitProcFocusCode;
  private string FInitProcNewWindowCode;
  private string FInitProcDoLastCode;
  private string FIWCLInitProc;
  /// <summary>
  /// Parts of the update init script, joined by GetUpdateInitProc. The focus and new-window parts
  /// are passed through TextToJSStringLiteral there; the other parts are inserted as they are.
  /// </summary>
  private string FUpdateInitProc;
  private string FUpdateInitProcPageUnlockCode;
  private string FUpdateInitProcFocusCode;
  private string FUpdateInitProcNewWindowCode;
  private string FUpdateControlsProc;
  /// <summary>
  /// Accumulated page JavaScript. AddToJavaScriptOnce skips text already contained in it, while the
  /// JavaScript setter replaces it entirely.
  /// </summary>
  private string FJavaScript;
  private string FDocType;
  private bool FServerResize;
  private TStringList FPreScriptFiles;
  private TStringList FScriptFiles;
  private TStringList FLinkFiles;
  /// <summary>
  /// Parallel lists: entry i of FValidationConditions pairs with entry i of FValidationMessages.
  /// AddValidation adds to both and Clear empties both, which keeps their counts equal;
  /// FinalizeContext relies on this when it reads a message by its condition's index.
  /// </summary>
  private TStringList FValidationConditions;
  private TStringList FValidationMessages;
  /// <summary>
  /// Inline style element. The constructor and Clear give it the same initial param and a leading
  /// DebugEOL, and AddStyle appends to its contents.
  /// </summary>
  private IWHTMLTag.TIWHTMLTag FStyleTag;
  /// <summary>
  /// Assigned only through the ProgressIndicator property and not freed by Dispose.
  /// </summary>
  private IWProgressIndicator.TIWProgressIndicator FProgressIndicator;

/// <summary>
/// Metaclass that lets the framework create page contexts through a class reference; Create builds
/// a new instance bound to the given application.
/// </summary>
[CLSCompliant(false)] [ComVisible(false)] public class TIWPageContext40Class : TIWBaseHTMLPageContext.MetaTIWBaseHTMLPageContext
{
  public TIWPageContext40Class() : base()
  {
    FInstanceTypeHandle = typeof(TIWPageContext40).TypeHandle;
    FClassParent = TIWBaseHTMLPageContext.MetaTIWBaseHTMLPageContext.Instance;
  }

  static TIWPageContext40Class() { bgx = new TIWPageContext40Class(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWPageContext40).TypeHandle); }

  public override object  Create(IWApplication.TIWApplication AWebApplication)
  {
    return new TIWPageContext40( AWebApplication);
  }

}

 /// <summary>
 /// Returns the default null when FOnReadyProc compares equal to empty. Example: fragments "a();"
 /// and "b();" give "$(document).ready(function(){a();b();});".
 /// </summary>
 private string GetOnReadyProcCode() 
{
  string  result = default(string );
  if (Borland.Delphi.Units.System.CompStr( FOnReadyProc, "") != 0)
  {
    result = String.Concat("$(document).ready(function(){", FOnReadyProc, "});");
  }
  return result;
}

 /// <summary>
 /// String.Concat treats null parts as empty, so sections that were never added contribute nothing.
 /// Example: FInitProc "x" plus DebugEOL and do-last "y" plus DebugEOL give "x", DebugEOL, "y",
 /// DebugEOL.
 /// </summary>
 private string GetInitProcCode() 
{
  string  result = (String.Concat(FInitProc, FInitProcPageUnlockCode, FInitProcFocusCode, FInitProcNewWindowCode, FInitProcDoLastCode));
  return result;
}

 private String GetIWCLInitProc() 
{
  String result = this.FIWCLInitProc;
  return result;
}

 /// <summary>
 /// Joins the update parts and ends the result with DebugEOL. Only the focus and new-window parts
 /// are converted with TextToJSStringLiteral before they are inserted.
 /// </summary>
 private String GetUpdateInitProc() 
{
  String result = (String.Concat(FUpdateInitProc, FUpdateInitProcPageUnlockCode, "", IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, FUpdateInitProcFocusCode), IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, FUpdateInitProcNewWindowCode), "", IWUtils.Units.IWUtils.DebugEOL));
  return result;
}

 private String GetUpdateControlsProc() 
{
  String result = this.FUpdateControlsProc;
  return result;
}

/// <summary>
/// Creates the owned lists and the style tag. The ready, init and update fragment fields and
/// FDocType start as null; String.Concat and the += appends in the AddTo* methods both treat null
/// as empty.
/// </summary>
public TIWPageContext40(IWApplication.TIWApplication AWebApplication) : base(AWebApplication)
{
  this.FPreScriptFiles = new TStringList();
  this.FScriptFiles = new TStringList();
  this.FLinkFiles = new TStringList();
  this.FJavaScript = "";
  this.FStyleTag = new TIWHTMLTag( "", null);
  this.FStyleTag.AddStringParam( "", "");
  this.FStyleTag.Contents.AddText(IWUtils.Units.IWUtils.DebugEOL, false);
  this.FValidationConditions = new TStringList();
  this.FValidationMessages = new TStringList();
  this.FServerResize = false;
}

/// <summary>
/// The Disposed_ guard makes a second call do nothing. Each owned object is freed and its field is
/// left null. The base class is disposed last, after this class's own objects.
/// </summary>
public override void Dispose()
{
  if (!Disposed_)
  {
    {
      object  t = this.FValidationMessages;
      Borland.Vcl.Units.SysUtils.FreeAndNil (ref t);
      this.FValidationMessages = t as TStringList;
    }
    {
      object  t = this.FValidationConditions;
      Borland.Vcl.Units.SysUtils.FreeAndNil (ref t);
      this.FValidationConditions = t as TStringList;
    }
    {
      object  t = this.FPreScriptFiles;
      Borland.Vcl.Units.SysUtils.FreeAndNil (ref t);
      this.FPreScriptFiles = t as TStringList;
    }
    {
      object  t = this.FScriptFiles;
      Borland.Vcl.Units.SysUtils.FreeAndNil (ref t);
      this.FScriptFiles = t as TStringList;
    }
    {
      object  t = this.FLinkFiles;
      Borland.Vcl.Units.SysUtils.FreeAndNil (ref t);
      this.FLinkFiles = t as TStringList;
    }
    {
      object  t = this.FStyleTag;
      Borland.Vcl.Units.SysUtils.FreeAndNil (ref t);
      this.FStyleTag = t as TIWHTMLTag;
    }
    base.Dispose();
    Disposed_ = true;
  }
}

/// <summary>
/// Resets per-render buffers for reuse. The style tag is rebuilt to its constructor state only
/// outside design time. PreScriptFiles, LinkFiles, FOnReadyProc and the init/update sub-part fields
/// are left untouched.
/// </summary>
public override void Clear([Optional, DefaultParameterValue(false)] bool ADesignTime)
{
  base.Clear(ADesignTime);
  this.FScriptFiles.Clear();
  this.FJavaScript = "";
  this.FInitProc = "";
  this.FIWCLInitProc = "";
  this.FValidationConditions.Clear();
  this.FValidationMessages.Clear();
  if (!ADesignTime)
  {
    this.FStyleTag.Contents.Clear();
    this.FStyleTag.Params.Clear();
    this.FStyleTag.AddStringParam( "", "");
    this.FStyleTag.Contents.AddText(IWUtils.Units.IWUtils.DebugEOL, false);
  }
  this.FUpdateControlsProc = "";
  this.FUpdateInitProc = "";
}

/// <summary>
/// Wraps a script path in a script tag framed by DebugEOL. The first test picks the internal base
/// URL; otherwise the path is placed under the application's base URL.
/// </summary>
public String ScriptFile([In] String AScriptFile)
{
  String result;
  if (Borland.Vcl.Units.SysUtils.AnsiPos("", AScriptFile) == 1) {
    // Inside the internal-base branch, a version query string is added only when the server
    // controller uses internal files or the application type is stand-alone.
    if (IWGlobal.Units.IWGlobal.GServerController.UseInternalFiles || IWGlobal.Units.IWGlobal.GAppType == IWTypes.TIWAppType.atStandAlone) {
      result = (String.Concat(IWUtils.Units.IWUtils.DebugEOL, "<script type=\"text/javascript\" src=\"", WebApplication.InternalURLBase, AScriptFile, "?fw_ver=", "9.0.42", "&v=", "\"></script>", IWUtils.Units.IWUtils.DebugEOL));
    } else {
      result = (String.Concat(IWUtils.Units.IWUtils.DebugEOL, "<script type=\"text/javascript\" src=\"", WebApplication.InternalURLBase, AScriptFile, "\"></script>", IWUtils.Units.IWUtils.DebugEOL));
    }
  } else {
    result = (String.Concat(IWUtils.Units.IWUtils.DebugEOL, "<script type=\"text/javascript\" src=\"", WebApplication.AppURLBase, AScriptFile, "\"></script>", IWUtils.Units.IWUtils.DebugEOL));
  }
  return result;
}

/// <summary>
/// Unlike ScriptFile, the href is used exactly as given, with no base URL in front of it.
/// </summary>
public String LinkFile([In] String ALinkFile)
{
  String result = (String.Concat("<link href=\"", ALinkFile, "\" rel=\"stylesheet\" type=\"text/css\"/>"));
  return result;
}

/// <summary>
/// Emits tags in list order and skips empty entries. Entries added only through AddScriptFile
/// contain no duplicates.
/// </summary>
public String RenderScriptFiles()
{
  int    cnt;
  int    stop;
  String result = "";
  for (cnt = 0, stop = (this.FScriptFiles.Count - 1); cnt <= stop; cnt++)
  {
    if (!String.IsNullOrEmpty(this.FScriptFiles.get_Strings(cnt)))
    {
      result+= ScriptFile(this.FScriptFiles.get_Strings(cnt));
    }
  }
  return result;
}

/// <summary>
/// Reads through the LinkFiles property, which returns the same FLinkFiles list.
/// </summary>
public String RenderLinkFiles()
{
  int    cnt;
  int    stop;
  String result = "";
  for (cnt = 0, stop = (LinkFiles.Count - 1); cnt <= stop; cnt++)
  {
    if (!String.IsNullOrEmpty(LinkFiles.get_Strings(cnt)))
    {
      result+= LinkFile(LinkFiles.get_Strings(cnt));
    }
  }
  return result;
}

/// <summary>
/// AContext must be a TIWComponent40Context, because each member read goes through an as-cast. Its
/// aoq, aos, aot and dc56f3d296f1c04e texts go to the matching init buffers, whose AddTo* methods
/// ignore empty input. The aor text goes through AddToJavaScriptOnce, and only when it is
/// non-empty.
/// </summary>
public override void AppendContext(IWBaseRenderContext.TIWBaseComponentContext AContext)
{
  AddToInitProc((AContext as TIWComponent40Context).aoq);
  if (Borland.Delphi.Units.System.CompStr( (AContext as TIWComponent40Context).aor, "") != 0)
  {
    AddToJavaScriptOnce((AContext as TIWComponent40Context).aor);
  }
  AddToIWCLInitProc((AContext as TIWComponent40Context).aos);
  AddToUpdateInitProc((AContext as TIWComponent40Context).aot);
  AddToInitProcDoLastCode((AContext as TIWComponent40Context).dc56f3d296f1c04e);
}

/// <summary>
/// Turns each validation pair into a block, which AddToJavaScriptOnce skips if identical text is
/// already present, and then appends the closing "return true;". Example: condition "x==''" with
/// message "Need x" produces "if (x==''){", DebugEOL, "ReleaseLock();", and then "return
/// confirm('Need x')" inside the closing brace.
/// </summary>
public void FinalizeContext()
{
  int    i;
  int    stop;
  String endStr = String.Concat(IWUtils.Units.IWUtils.DebugEOL, "    ReleaseLock();");
  AddToJavaScriptOnce("");
  for (i = 0, stop = (this.FValidationConditions.Count - 1); i <= stop; i++)
  {
    AddToJavaScriptOnce(String.Concat(new string[] { "    if (", this.FValidationConditions.get_Strings(i), "){", endStr, IWUtils.Units.IWUtils.DebugEOL, "      return confirm('", this.FValidationMessages.get_Strings(i), "')", IWUtils.Units.IWUtils.DebugEOL, "  }", IWUtils.Units.IWUtils.DebugEOL, "" }));
  }
  AddToJavaScriptOnce(String.Concat("  return true;", IWUtils.Units.IWUtils.DebugEOL, "}", IWUtils.Units.IWUtils.DebugEOL));
}

/// <summary>
/// Uses the same ScriptFile formatting as RenderScriptFiles, with entries taken from
/// FPreScriptFiles in list order.
/// </summary>
public String RenderPreScriptFiles()
{
  int    cnt;
  int    stop;
  String result = "";
  for (cnt = 0, stop = (this.FPreScriptFiles.Count - 1); cnt <= stop; cnt++)
  {
    if (!String.IsNullOrEmpty(this.FPreScriptFiles.get_Strings(cnt)))
    {
      result+= ScriptFile(this.FPreScriptFiles.get_Strings(cnt));
    }
  }
  return result;
}

/// <summary>
/// Unlike the other AddTo* methods, no DebugEOL is added, so each fragment needs its own
/// terminator. Example: "a()" followed by "b()" becomes "a()b()".
/// </summary>
public void AddToOnReady([In] string ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FOnReadyProc+= ACode;
  }
}

/// <summary>
/// Each AddTo* method from here to AddToUpdateControlsProc ignores empty input. Otherwise it
/// appends ACode followed by DebugEOL, so fragments build up in call order and repeated fragments
/// are kept.
/// </summary>
public void AddToInitProc([In] string ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FInitProc+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToInitProcFocusCode([In] string ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FInitProcFocusCode+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToInitProcNewWindowCode([In] string ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FInitProcNewWindowCode+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToInitProcPageUnlockCode([In] string ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FInitProcPageUnlockCode+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToInitProcDoLastCode([In] String ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FInitProcDoLastCode+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToIWCLInitProc([In] String ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FIWCLInitProc+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToUpdateInitProc([In] String ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FUpdateInitProc+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToUpdateInitProcNewWindowCode([In] String ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FUpdateInitProcNewWindowCode+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToUpdateInitProcPageUnlockCode([In] String ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FUpdateInitProcPageUnlockCode+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToUpdateInitProcFocusCode([In] String ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FUpdateInitProcFocusCode+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

public void AddToUpdateControlsProc([In] String ACode)
{
  if (Borland.Delphi.Units.System.CompStr( ACode, "") != 0)
  {
    this.FUpdateControlsProc+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

/// <summary>
/// Appends the text as it is, with no separator and no duplicate check.
/// </summary>
public void AddStyle(String AStyle) 
{
  this.FStyleTag.Contents.AddText(AStyle, false);
}

/// <summary>
/// Always adds to both lists together. This keeps the index pairing that FinalizeContext reads.
/// </summary>
public void AddValidation([In] string ACondition, [In] string AMsg)
{
  FValidationConditions.Add(ACondition);
  FValidationMessages.Add(AMsg);
}

/// <summary>
/// The duplicate check is a substring test. Example: if FJavaScript already holds "foo();bar();",
/// then adding "foo();" changes nothing.
/// </summary>
public void AddToJavaScriptOnce([In] String ACode)
{
  int strLen;
  if (Borland.Vcl.Units.SysUtils.AnsiPos(ACode, this.FJavaScript) > 0)
  {
    return;
  }
  strLen = (ACode == null ? 0 : ACode.Length);
  // A DebugEOL is appended unless AnsiPos finds DebugEOL at position strLen - 2 of ACode. Input of
  // two characters or fewer always gets one.
  if ((strLen > 2) && (Borland.Vcl.Units.SysUtils.AnsiPos(IWUtils.Units.IWUtils.DebugEOL, ACode) == strLen - 2))
  {
    this.FJavaScript+= ACode;
  }
  else {
    this.FJavaScript+= ACode + IWUtils.Units.IWUtils.DebugEOL;
  }
}

/// <summary>
/// An exact name already found by IndexOf is not added again, so the list keeps the order of first
/// additions.
/// </summary>
public void AddScriptFile([In] String AFilename)
{
  if (ScriptFiles.IndexOf(AFilename) == -1) {
    ScriptFiles.Add(AFilename);
  }
}

public void AddPreScriptFile([In] String AFilename)
{
  if (PreScriptFiles.IndexOf(AFilename) == -1) {
    PreScriptFiles.Add(AFilename);
  }
}

public void AddLinkFile([In] String AFilename)
{
  if (LinkFiles.IndexOf(AFilename) == -1) {
    LinkFiles.Add(AFilename);
  }
}

/// <summary>
/// Falls back to umAll when there is no application, no active form, or a form that does not
/// support IIWHTML40Form.
/// </summary>
[BrowsableAttribute(false)] public IWTypes.TIWFormUpdateMode UpdateMode
{
  get
  {
    IWTypes.TIWFormUpdateMode result = TIWFormUpdateMode.umAll;
    if ((!ReferenceEquals(WebApplication, null)) && (!ReferenceEquals(WebApplication.ActiveForm, null)))
    {
      if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(WebApplication.ActiveForm, typeof(IIWHTML40Form).TypeHandle)) {
        result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(WebApplication.ActiveForm).UpdateMode;
      }
    }
    return result;
  }
}

[BrowsableAttribute(false)] public String UpdateInitProc
{
  get
  {
    String result = GetUpdateInitProc();
    return result;
  }
}

[BrowsableAttribute(false)] public String UpdateControlsProc
{
  get
  {
    String result = GetUpdateControlsProc();
    return result;
  }
}

[BrowsableAttribute(false)] public String InitProcCode
{
  get
  {
    String result = GetInitProcCode();
    return result;
  }
}

[BrowsableAttribute(false)] public String OnReadyProcCode
{
  get
  {
    String result = GetOnReadyProcCode();
    return result;
  }
}

[BrowsableAttribute(false)] public String IWCLInitProc
{
  get
  {
    String result = GetIWCLInitProc();
    return result;
  }
}

/// <summary>
/// The setter replaces the accumulated script, so any AddToJavaScriptOnce text added before it is
/// lost.
/// </summary>
[BrowsableAttribute(false)] public string JavaScript
{
  get
  {
    string result = this.FJavaScript;
    return result;
  }
  set
  {
    {
      this.FJavaScript = value;
    }
  }
}

[BrowsableAttribute(false)] public Borland.Vcl.TStringList PreScriptFiles
{
  get
  {
    Borland.Vcl.TStringList result = this.FPreScriptFiles;
    return result;
  }
}

[BrowsableAttribute(false)] public Borland.Vcl.TStringList ScriptFiles
{
  get
  {
    Borland.Vcl.TStringList result = this.FScriptFiles;
    return result;
  }
}

[BrowsableAttribute(false)] public Borland.Vcl.TStringList LinkFiles
{
  get
  {
    Borland.Vcl.TStringList result = this.FLinkFiles;
    return result;
  }
}

[BrowsableAttribute(false)] public IWHTMLTag.TIWHTMLTag StyleTag
{
  get
  {
    IWHTMLTag.TIWHTMLTag result = this.FStyleTag;
    return result;
  }
}

[BrowsableAttribute(false)] public bool ServerResize
{
  get
  {
    bool result = this.FServerResize;
    return result;
  }
  set
  {
    {
      this.FServerResize = value;
    }
  }
}

[BrowsableAttribute(false)] public string DocType
{
  get
  {
    string result = this.FDocType;
    return result;
  }
  set
  {
    {
      this.FDocType = value;
    }
  }
}

[BrowsableAttribute(false)] public IWProgressIndicator.TIWProgressIndicator ProgressIndicator
{
  get
  {
    IWProgressIndicator.TIWProgressIndicator result = this.FProgressIndicator;
    return result;
  }
  set
  {
    {
      this.FProgressIndicator = value;
    }
  }
}

/// <summary>
/// Forces the unit's class constructor to run before this type is used.
/// </summary>
static TIWPageContext40()
{
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
}

}

}
