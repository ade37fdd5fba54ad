/*
 * Wraps the generic object control as an ActiveX component. Assigning ActiveXObject copies the
 * file reference and points the inherited EMBED source at its location under the server's files
 * URL. DoFileReferenceChage builds CodeBase and Data from that same files URL and the reference's
 * file name. InitControl turns RenderEMBED off, so the OBJECT tag is the default; with
 * ForceActivation set, RenderHTML hides the inherited markup inside a comment element and emits a
 * script call naming it.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Delphi;
using SWSystem;
using SWStrings;
using IWGlobal;
using IWBaseRenderContext;
using IWRenderContext;
using IWBaseHTMLControl;
using IWControl;
using SWListClasses;
using IWMarkupLanguageTag;
using IWCommonClasses;
using IWBaseControl;
using IWScriptEvents;
using IWGlobal;
using IWTypes;
using IWApplicationDefaults;
using IWAccessibility;
using IWHTMLTag;
using IWXMLTag;
using IWHTMLContainer;
using IWApplication;
using IWBaseForm;
using Borland.Vcl;
using Borland.Vcl.Units;
using static Borland.Vcl.Units.SysUtils;
using IWFileReference;
using IWCompObject;

namespace IWCompActiveX
{
//===========================================================================================
  [TUnitName("IWCompActiveX")]
  public partial class TIWActiveX : TIWCustomObject
  {
    /// <summary>
    /// Read only by RenderHTML; false by default, so the inherited markup is returned unchanged.
    /// </summary>
    protected internal bool FForceActivation;

    protected internal void SetActiveXObject([In] TIWFileReference Value)
    {
      // Assign fills the instance created in InitControl, so that must have run first;
      // FFileReference, which the base class writes as the EMBED SRC, is resolved from Value
      // against the files URL.
      FActiveXObject.Assign(Value);
      base.FFileReference = Value.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
    }

    protected internal void DoFileReferenceChage(object Sender)
    {
      // Does nothing at design time; at run time CodeBase and Data are overwritten.
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == (TComponentState)0)
      {
        CodeBase = IWGlobal.Units.IWGlobal.GServerController.FilesURL;
        if (string.IsNullOrEmpty(CodeBase))
          CodeBase = "/Files/";
        // Index 0 is the first character. The leading slash is dropped, and unless the path then
        // starts with "../", "/../" is prefixed: the default "/Files/" becomes "Files/" and then
        // "/../Files/".
        if (CodeBase[1-1]=='/')
          CodeBase = CodeBase.Substring(1, CodeBase.Length - 1);
        if (Borland.Delphi.Units.System.Pos("../", CodeBase) != 1)
          CodeBase = "/../"+CodeBase;
        // Only the file name part is appended, so a file ctl.cab under the default gives
        // "/../Files/ctl.cab".
        Data = CodeBase + SysUtils.ExtractFileName(ActiveXObject.Filename);
      }
    }

    protected internal override void InitControl()
    {
      // The base InitControl sets FRenderEMBED to true, so it must run first or the false below
      // would be overwritten.
      base.InitControl();
      FActiveXObject = new TIWFileReference();
      FRenderEMBED = false;
    }

    protected override void Dispose(bool ADispose)
    {
      // Clean up all used member variables
      object obj;
      
      // The file reference is freed before the base dispose, which frees the inherited params.
      obj = FActiveXObject;
      FreeAndNil(ref obj);
      FActiveXObject = obj as TIWFileReference;
      base.Dispose(ADispose);
    }

    public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
    {
      string sID;
      TIWHTMLTag LComment;
      TIWHTMLTag LScript;
      TIWHTMLTag LResult;

      // The base markup goes inside a comment element with ID HTMLName_ToBeReWritten, within a DIV
      // with ID HTMLName_div, and a script passes that ID to DoAXReWrite; for an HTMLName of AX1
      // the call is DoAXReWrite( "AX1_ToBeReWritten" ).
      if (FForceActivation)
      {
        sID = HTMLName + "_ToBeReWritten";
        LResult = new TIWHTMLTag("div", null, TIWMarkupLanguageTag.xq.qStandardClosingNoSlash);
        LResult.AddStringParam("ID", HTMLName + "_div");
        LComment = LResult.Contents.AddTag("comment", false);
        LComment.AddStringParam("ID", sID);
        LComment.Contents.AddTagAsObject(base.RenderHTML(AContext), false);
        LScript = LResult.Contents.AddTag("script", false);
        LScript.AddStringParam("language", "Javascript");
        LScript.Contents.AddText("DoAXReWrite( \"" + sID + "\" );", false);
      }
      else
        LResult = base.RenderHTML(AContext);

      return LResult;
    }

    /// <summary>
    /// Setting goes through SetActiveXObject, so FFileReference follows the new reference.
    /// </summary>
    [Browsable(true)]
    public TIWFileReference ActiveXObject
    {
      get
      {
        TIWFileReference Result = FActiveXObject;
        return Result;
      }
      [param: In]
      set
      {
        SetActiveXObject(value);
      }
    }

    /// <summary>
    /// This and the following properties forward to base properties that are hidden from the
    /// designer there, and publish them with Browsable(true).
    /// </summary>
    [Browsable(true)]
    public string Archive
    {
      get
      {
        string Result = base.Archive;
        return Result;
      }
      set
      {
        base.Archive = value;
      }
    }

    [Browsable(true)]
    public string ClassID
    {
      get
      {
        string Result = base.ClassID;
        return Result;
      }
      set
      {
        base.ClassID = value;
      }
    }

    [Browsable(true)]
    public string CodeBase
    {
      get
      {
        string Result = base.CodeBase;
        return Result;
      }
      set
      {
        base.CodeBase = value;
      }
    }

    [Browsable(true)]
    public string CodeType
    {
      get
      {
        string Result = base.CodeType;
        return Result;
      }
      set
      {
        base.CodeType = value;
      }
    }

    [Browsable(true)]
    public string Data
    {
      get
      {
        string Result = base.Data;
        return Result;
      }
      set
      {
        base.Data = value;
      }
    }

    [Browsable(true)]
    public bool Declare
    {
      get
      {
        bool Result = base.Declare;
        return Result;
      }
      set
      {
        base.Declare = value;
      }
    }

    [Browsable(true)]
    public new string FriendlyName
    {
      get
      {
        string Result = base.FriendlyName;
        return Result;
      }
      set
      {
        base.FriendlyName = value;
      }
    }

    [Browsable(true)]
    public bool ForceActivation
    {
      get
      {
        bool Result = FForceActivation;
        return Result;
      }
      set
      {
        FForceActivation = value;
      }
    }

    [Browsable(true)]
    public string ObjectType
    {
      get
      {
        string Result = base.ObjectType;
        return Result;
      }
      set
      {
        base.ObjectType = value;
      }
    }

    [Browsable(true)]
    public string PluginsPage
    {
      get
      {
        string Result = base.PluginsPage;
        return Result;
      }
      set
      {
        base.PluginsPage = value;
      }
    }

    [Browsable(true)]
    public bool RenderEMBED
    {
      get
      {
        bool Result = base.RenderEMBED;
        return Result;
      }
      set
      {
        base.RenderEMBED = value;
      }
    }

    [Browsable(true)]
    public string StandBy
    {
      get
      {
        string Result = base.StandBy;
        return Result;
      }
      set
      {
        base.StandBy = value;
      }
    }

    public TIWActiveX(Component AOwner) : base(AOwner)
    {
    }
  }
}
