/*
 * Declares a form contract that extends the HTML 3.2 and base container interfaces with one
 * designer-hidden, read-write BrowserSecurityCheck flag.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLComponent;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;

namespace IWHTML32Interfaces
{
  [System.Runtime.InteropServices.GuidAttribute("C70A3709-3B06-4EF5-BF18-014E5B566111")]
  [TUnitNameAttribute("IWHTML32Interfaces")]
  public interface IIWHTML32Form : IIWHTML32Container, IIWBaseContainer
  {
    [Browsable(false)]
    bool BrowserSecurityCheck { get; set; }
  }
}
