/*
 * Renders a control that embeds external content in a page, either as an OBJECT tag with
 * attributes and child param elements or, when RenderEMBED is set, as a DIV holding an EMBED tag.
 * The string fields hold the attribute values and FParams holds each parameter's name, value and
 * value type, which both forms write out. RenderInnerHTML builds the EMBED tag and is shared by
 * RenderHTML and RenderAsync, which wraps the control's state in an XML control tag. The
 * properties are plain field accessors hidden from the designer.
 */
using System;
using System.ComponentModel;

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

namespace IWCompObject
{
//===========================================================================================
  [TUnitName("IWCompObject")]
  public class TIWCustomObject : TIWCustomControl
  {
    /// <summary>
    /// InitControl sets most of these strings to empty; FStandby and FFileReference are not set
    /// there.
    /// </summary>
    protected internal string FArchive;
    protected internal string FClassID;
    protected internal string FCodeBase;
    protected internal string FCodeType;
    protected internal string FData;
    protected internal string FFileReference;
    protected internal bool FDeclare;
    protected internal string FObjectType;
    /// <summary>
    /// Created in InitControl with this control as owner argument and freed in Dispose; read by
    /// both render paths.
    /// </summary>
    protected internal TIWObjectParams FParams;
    protected internal string FPluginsPage;
    /// <summary>
    /// Chooses the render path: true gives DIV plus EMBED, false gives OBJECT.
    /// </summary>
    protected internal bool FRenderEMBED;
    protected internal string FStandby;

    protected internal override void InitControl()
    {
      base.InitControl();
      // RenderEMBED starts true here; TIWActiveX sets it back to false after calling this.
      FParams = new TIWObjectParams(this);
      FRenderEMBED = true;
      FArchive = "";
      FClassID = "";
      FCodeBase = "";
      FCodeType = "";
      FCodeType = "";
      FData = "";
      FObjectType = "";
      FPluginsPage = "";
    }

    protected override void Dispose(bool ADispose)
    {
      // Clean up all used member variables
      object obj;

      // FreeAndNil leaves the field null once the params collection is freed, before the base
      // dispose runs.
      obj = FParams;
      FreeAndNil(ref obj);
      FParams = obj as TIWObjectParams;
      base.Dispose(ADispose);
    }

    public virtual TIWHTMLTag RenderInnerHTML(TIWHTMLTag AParentTag)
    {
      int LIdx;
      TIWHTMLTag LResult;

      // With a parent tag the EMBED becomes its child; with null a standalone tag is returned and
      // the caller must free it, as RenderAsync does.
      if (AParentTag != null)
        LResult = AParentTag.Contents.AddTag("EMBED", false);
      else
        LResult = new TIWHTMLTag("EMBED", null, TIWMarkupLanguageTag.xq.qStandardClosingNoSlash);
      
      try
      {
        // Both NAME and ID get the "_EMBED" suffix so they differ from the names on the
        // surrounding OBJECT or DIV; for an HTMLName of OBJ1 both are OBJ1_EMBED.
        LResult.AddStringParam("NAME", HTMLName+"_EMBED");
        LResult.AddStringParam("ID", HTMLName + "_EMBED");
        LResult.AddStringParam("SRC", FFileReference);
        // A zero or negative size is left out instead of written.
        if (Width > 0)
          LResult.AddIntegerParam("WIDTH", Width);
        if (Height > 0)
          LResult.AddIntegerParam("HEIGHT", Height);
        // PLUGINSPAGE is written even when empty.
        LResult.AddStringParam("PLUGINSPAGE", PluginsPage);


        // Each parameter becomes an attribute of the EMBED tag itself, named by the parameter
        // name; its value type is not used in this form.
        for(LIdx=0; LIdx<=Params.Count-1; LIdx++)
          LResult.AddStringParam(Params[LIdx].Name, Params[LIdx].Value);

        // Terminate
        LResult.Contents.AddText("", false);
      }
      catch(Exception E)
      {
        // The partly built tag is freed and the exception rethrown, so no half-filled tag is
        // returned.
        object obj = LResult;
        FreeAndNil(ref obj);
        LResult = obj as TIWHTMLTag;
        throw ;
      }
      
      return LResult;
    }

    public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
    {
      int LIdx;
      TIWHTMLTagCollection LContents;
      TIWHTMLTag LResult;
      string sValueType = String.Empty;

      // OBJECT form: ID, CLASSID, CODEBASE, TYPE, ARCHIVE, CODETYPE and DATA are always written,
      // even when empty, and the parameters become child param elements.
      if (!RenderEMBED)
      {
        LResult = new TIWHTMLTag("OBJECT", null, TIWMarkupLanguageTag.xq.qStandardClosingNoSlash);
        try
        {
          LResult.AddStringParam("ID", HTMLName);
          LResult.AddStringParam("CLASSID", ClassID);
          LResult.AddStringParam("CODEBASE", CodeBase);
          LResult.AddStringParam("TYPE", ObjectType);
          LResult.AddStringParam("ARCHIVE", Archive);
          LResult.AddStringParam("CODETYPE", CodeType);
          LResult.AddStringParam("DATA", Data);
          if (Width > 0)
            LResult.AddIntegerParam("WIDTH", Width);
          if (Height > 0)
            LResult.AddIntegerParam("HEIGHT", Height);
          // DECLARE is a bare flag with no value, and STANDBY is written only when not empty.
          if (Declare)
            LResult.Add("DECLARE");
          if (!string.IsNullOrEmpty(StandBy))
            LResult.AddStringParam("STANDBY", StandBy);

          for(LIdx=0; LIdx<=Params.Count-1; LIdx++)
          {
            LContents = LResult.Contents;
            // Maps the enum to the valuetype text of the param element: vtRef to ref, vtObject to
            // object, vtData to data.
            switch(Params[LIdx].ValueType)
            {
              case TIWObjectParamValueType.vtRef:
                sValueType = "ref";
                break;
              case TIWObjectParamValueType.vtObject:
                sValueType = "object";
                break;
              case TIWObjectParamValueType.vtData:
                sValueType = "data";
                break;
            }
            // The value is HTML-encoded before being concatenated into the markup, so quotes in it
            // do not end the attribute early.
            LContents.AddText("<param name=\""+Params[LIdx].Name+"\" value=\""+HTTPApp.HTMLEncode(Params[LIdx].Value)+"\" valuetype=\""+sValueType+"\">", false);
          }
        }
        catch(Exception E)
        {
          object obj = LResult;
          FreeAndNil(ref obj);
          LResult = obj as TIWHTMLTag;
          throw ;
        }
      }
      else
      {
        // EMBED form: the DIV carries NAME equal to HTMLName and RenderInnerHTML adds the EMBED as
        // its child, whose "_EMBED" suffix keeps the names apart.
        LResult = new TIWHTMLTag("DIV", null, TIWMarkupLanguageTag.xq.qStandardClosingNoSlash);
        try
        {
          LResult.AddStringParam("NAME", HTMLName);
          RenderInnerHTML(LResult);
        }
        catch(Exception E)
        {
          object obj = LResult;
          FreeAndNil(ref obj);
          LResult = obj as TIWHTMLTag;
          throw ;
        }
      }
      return LResult;
    }

    public override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
    {
      TIWHTMLTag LTag;
      TIWXMLTag LTag2;
      TIWXMLTag LResult = new TIWXMLTag("control", null, TIWMarkupLanguageTag.xq.qStandardClosingNoSlash);
      try
      {
        LResult.AddStringParam("id", HTMLName);
        // The type is the runtime class name in upper case with a leading T removed: TIWActiveX
        // gives IWACTIVEX. Pos is 1-based, so a result of 1 means the name starts with T.
        string sType = SysUtils.UpperCase(GetType().Name);
        if (Borland.Delphi.Units.System.Pos("T", sType) == 1)
          Borland.Delphi.Units.System.Delete(ref sType, 1, 1);
        LResult.AddStringParam("type", sType);
        
        LResult.AddStringParam("NAME", HTMLName);

        // Only the EMBED form sends markup: the EMBED is rendered standalone, its text placed in a
        // CDATA innerHTML element, and the temporary tag freed in finally even when adding fails.
        // The OBJECT form adds no innerHTML element.
        if (RenderEMBED)
        {
          LTag = RenderInnerHTML(null);
          try
          {
            LTag2 = LResult.Contents.AddTag("innerHTML", false) as TIWXMLTag;
            LTag2.CDATA = true;
            LTag2.Contents.AddText(LTag.Render(), false);
          }
          finally
          {
            object obj = LTag;
            FreeAndNil(ref obj);
            LTag = obj as TIWHTMLTag;
          }
        }

        // The flags select which shared properties are added: enabled state, CSS, visibility,
        // position, size, z-order, hint, font and alignment.
        RenderAsyncCommonProperties(AContext,
          LResult,
          TIWAsyncCommonPropToRender.acpEnabled |
          TIWAsyncCommonPropToRender.acpCSS |
          TIWAsyncCommonPropToRender.acpVisible |
          TIWAsyncCommonPropToRender.acpLeft |
          TIWAsyncCommonPropToRender.acpTop |
          TIWAsyncCommonPropToRender.acpHeight |
          TIWAsyncCommonPropToRender.acpWidth |
          TIWAsyncCommonPropToRender.acpZIndex |
          TIWAsyncCommonPropToRender.acpHint |
          TIWAsyncCommonPropToRender.acpFont |
          TIWAsyncCommonPropToRender.acpAlignment
        );
      }
      catch (Exception E)
      {
        // Unlike RenderHTML the exception is not rethrown here; the tag is freed and the method
        // returns null.
        object obj = LResult;
        FreeAndNil(ref obj);
        LResult = obj as TIWXMLTag;
      }
      return LResult;
    }

    /// <summary>
    /// This and the following properties read and write their fields directly, with no
    /// invalidation; TIWActiveX republishes them for the designer.
    /// </summary>
    [Browsable(false)]
    public string Archive
    {
      get
      {
        string Result = FArchive;
        return Result;
      }
      set
      {
        FArchive = value;
      }
    }

    [Browsable(false)]
    public string ClassID
    {
      get
      {
        string Result = FClassID;
        return Result;
      }
      set
      {
        FClassID = value;
      }
    }

    [Browsable(false)]
    public string CodeBase
    {
      get
      {
        string Result = FCodeBase;
        return Result;
      }
      set
      {
        FCodeBase = value;
      }
    }

    [Browsable(false)]
    public string CodeType
    {
      get
      {
        string Result = FCodeType;
        return Result;
      }
      set
      {
        FCodeType = value;
      }
    }

    [Browsable(false)]
    public string Data
    {
      get
      {
        string Result = FData;
        return Result;
      }
      set
      {
        FData = value;
      }
    }

    [Browsable(false)]
    public bool Declare
    {
      get
      {
        bool Result = FDeclare;
        return Result;
      }
      set
      {
        FDeclare = value;
      }
    }

    [Browsable(false)]
    public string ObjectType
    {
      get
      {
        string Result = FObjectType;
        return Result;
      }
      set
      {
        FObjectType = value;
      }
    }

    /// <summary>
    /// RenderHTML and RenderInnerHTML read Params.Count, so this must not be null when rendering.
    /// </summary>
    [Browsable(false)]
    public TIWObjectParams Params
    {
      get
      {
        TIWObjectParams Result = FParams;
        return Result;
      }
      set
      {
        FParams = value;
      }
    }

    [Browsable(false)]
    public string PluginsPage
    {
      get
      {
        string Result = FPluginsPage;
        return Result;
      }
      set
      {
        FPluginsPage = value;
      }
    }

    [Browsable(false)]
    public bool RenderEMBED
    {
      get
      {
        bool Result = FRenderEMBED;
        return Result;
      }
      set
      {
        FRenderEMBED = value;
      }
    }

    [Browsable(false)]
    public string StandBy
    {
      get
      {
        string Result = FStandby;
        return Result;
      }
      set
      {
        FStandby = value;
      }
    }

    public TIWCustomObject(Component AOwner) : base(AOwner)
    {
    }
  }
}
