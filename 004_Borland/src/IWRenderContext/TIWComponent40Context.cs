using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using IWMarkupLanguageTag;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWHTMLContainer;
using IWUtils;
using IWTypes;
using IWForm;
using IWBaseForm;
using IWServerControllerBase;
using IWHTMLTag;
using IWControl;
using IWStreams;

namespace IWRenderContext
{
  /// <summary>
  /// Unit IWRenderContext
  /// </summary>
  [TUnitName("IWRenderContext")]
  public partial class TIWComponent40Context : TIWBaseHTMLComponentContext
  {
    internal string FInitProc;
    internal string FLastInitProc;
    internal string FJavaScriptToAddOnce;
    internal string FIWClientInitProc;
    internal string FUpdateInitProc;

    public void AddToUpdateInitProc([In] string ACode)
    {
      // Adds an Init proc that is performed ONLY for AJAX updates
      if (!string.IsNullOrEmpty(ACode))
      {
        FUpdateInitProc = FUpdateInitProc + ACode;
      }
    }

    public void AddStyle(string AStyle)
    {
      (FPageContext as TIWPageContext40).AddStyle(AStyle);
    }

    public void AddValidation([In] string ACondition, [In] string AMsg)
    {
      (FPageContext as TIWPageContext40).AddValidation(ACondition, AMsg);
    }

    public void AddToInitProc([In] string ACode)
    {
      // the codes should be separated by an assignment ; eg x.doB() + x.doC() + y.doA()
      // This is faster than appending cause it copies only once
      if (!string.IsNullOrEmpty(ACode))
      {
        FInitProc = String.Concat(FInitProc, ACode, IWUtils.Units.IWUtils.DebugEOL);
      }
    }

    public void AddToInitProcDoLastCode([In] string ACode)
    {
      // the codes should be separated by an assignment ; eg x.doB() + x.doC() + y.doA()
      // This is faster than appending cause it copies only once
      if (!string.IsNullOrEmpty(ACode))
      {
        FLastInitProc = String.Concat(FLastInitProc, ACode, IWUtils.Units.IWUtils.DebugEOL);
      }
    }

    public void AddToIWCLInitProc([In] string ACode)
    {
      if (!string.IsNullOrEmpty(ACode))
      {
        FIWClientInitProc = String.Concat(FIWClientInitProc, ACode, IWUtils.Units.IWUtils.DebugEOL);
      }
    }

    public void AddToJavaScriptOnce([In] string ACode)
    {
      if (SysUtils.AnsiPos(ACode, FJavaScriptToAddOnce) > 0)
      {
        return;
      }
      int CodeLen = ACode?.Length ?? 0;
      if ((CodeLen > 2) && (SysUtils.AnsiPos(IWUtils.Units.IWUtils.DebugEOL, ACode) == (CodeLen - 2)))
      {
        FJavaScriptToAddOnce = FJavaScriptToAddOnce + ACode;
      }
      else
      {
        FJavaScriptToAddOnce = FJavaScriptToAddOnce + ACode + IWUtils.Units.IWUtils.DebugEOL;
      }
    }

    /// <summary>
    /// This is just a front-end for the page context's AddScriptFile method. Please see the note there on usage.
    /// </summary>
    public void AddScriptFile([In] string AFilename)
    {
      (FPageContext as TIWPageContext40).AddScriptFile(AFilename);
    }

    public void CacheImage([In] string AName, [In] string AURL)
    {
      AddToJavaScriptOnce("" + IWHTMLTag.Units.IWHTMLTag.JS_GIMAGE_CACHE + AName + " = new Image();" + IWUtils.Units.IWUtils.DebugEOL + "GImageCache_" + AName + ".src = '" + AURL + "';");
      if ((FPageContext as TIWPageContext40).UpdateMode == TIWFormUpdateMode.umPartial)
      {
        AddToInitProc("IWTop().document.GImageCache_" + AName + " = new Image();" + "IWTop().document.GImageCache_" + AName + ".src = '" + AURL + "';");
      }
    }

    public TIWComponent40Context(Component AComponent, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
      : base(AComponent, AContainerContext, APageContext)
    {
    }
  }
}
