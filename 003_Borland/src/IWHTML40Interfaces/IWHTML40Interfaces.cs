/*
 * Declares the HTML 4.0 layer of contracts. Components render a CSS class, a style and scripts for
 * a component context, and they can build an async XML tag. Controls add position, layering, hint
 * and event-hooking members, while containers accept an active control and render async children.
 * Forms are containers that add bounds, an update mode, init code and a page context, and input
 * controls gain an async-submit switch. Forms inherit ShowHint, Width and Height from the
 * container interface, and PageContext returns the same TIWPageContext40 type that HookEvents
 * takes on controls.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWHTML40Interfaces
{
  [System.Runtime.InteropServices.GuidAttribute("9A7ADABA-A576-4CA0-8CA1-612E8D322EC4")]
  [TUnitNameAttribute("IWHTML40Interfaces")]
  public interface IIWHTML40Component : IIWBaseHTMLComponent, IIWBaseComponent
  {
    [Browsable(false)]
    bool DoRefreshControl { get; set; }

    string RenderCSSClass(TIWBaseHTMLComponentContext AComponentContext);
    string RenderStyle(TIWBaseHTMLComponentContext AComponentContext);
    void RenderScripts(TIWBaseHTMLComponentContext AComponentContext);
    bool WantsSubmitValidation();
    /// <summary>
    /// Works on a tag the caller already holds, of the same TIWXMLTag type that
    /// RenderAsyncComponent returns.
    /// </summary>
    void AddAsyncStyle(IWXMLTag.TIWXMLTag ATag, string AStyle);
    IWXMLTag.TIWXMLTag RenderAsyncComponent(IWBaseRenderContext.TIWBaseComponentContext AContext);
  }

  [System.Runtime.InteropServices.GuidAttribute("54D229F9-0F29-47E4-B223-32A700C308C2")]
  [TUnitNameAttribute("IWHTML40Interfaces")]
  public interface IIWHTML40Container : IIWBaseContainer
  {

    /// <summary>
    /// Takes the 40-level control interface, so only objects that implement IIWHTML40Control can be
    /// passed.
    /// </summary>
    void SetActiveControl(IIWHTML40Control AControl);

    string GenerateControlPositions();

    void RenderAsyncComponents(TIWContainerContext AContext, TIWBasePageContext APageContext);

    [Browsable(false)]
    bool ShowHint { get; set; }

    [Browsable(false)]
    int Width { get; }

    [Browsable(false)]
    int Height { get; }

  }

  [System.Runtime.InteropServices.GuidAttribute("1352DD21-ECBF-4AEE-A43B-956BE743D26C")]
  [TUnitNameAttribute("IWHTML40Interfaces")]
  public interface IIWHTML40Control : IIWBaseHTMLControl, IIWBaseComponent, IIWBaseHTMLComponent
  {
    [Browsable(false)]
    int HTMLLeft { get; }

    [Browsable(false)]
    int HTMLTop { get; }

    [Browsable(false)]
    bool RenderSize { get; }

    [Browsable(false)]
    int ZIndex { get; set; }

    [Browsable(false)]
    bool Clip { get; set; }

    [Browsable(false)]
    string Css { get; set; }

    [Browsable(false)]
    string SkinId { get; set; }

    [Browsable(false)]
    TIWCursor WebCursor { get; set; }

    [Browsable(false)]
    bool UseFrame { get; set; }

    [Browsable(false)]
    bool SupportsPartial { get; set; }

    [Browsable(false)]
    TIWScriptEvents ScriptEvents { get; set; }

    [Browsable(false)]
    TAnchors Anchors { get; set; }

    [Browsable(false)]
    TAlign Align { get; set; }

    /// <summary>
    /// ShowHint is also declared on IIWHTML40Container, so a class that implements both can satisfy
    /// both with one public property.
    /// </summary>
    [Browsable(false)]
    bool ShowHint { get; set; }

    [Browsable(false)]
    bool ParentShowHint { get; set; }

    bool RequiresRefresh();
    string HintEvents(IWHTMLTag.TIWHTMLTag ATag);
    void HookEvents(IWRenderContext.TIWPageContext40 APageContext, TIWScriptEvents AScriptEvents);
    /// <summary>
    /// Declared as a method, not a property, so an implementer must provide a method named
    /// get_StyleRenderOptions.
    /// </summary>
    TIWStyleRenderOptions get_StyleRenderOptions();
    IWFont.TIWFont WebFont { get; }
  }

  [System.Runtime.InteropServices.GuidAttribute("4B079370-D1B7-4D13-9501-AD0D1572BF4D")]
  [TUnitNameAttribute("IWHTML40Interfaces")]
  public interface IIWHTML40Form : IIWHTML40Container, IIWBaseContainer
  {
    [Browsable(false)]
    TIWFormUpdateMode UpdateMode { get; [param: System.Runtime.InteropServices.InAttribute()] set; }

    void SetBounds(int ALeft, int ATop, int AWidth, int AHeight);

    [Browsable(false)]
    bool BrowserSecurityCheck { get; set; }

    void AddToInitProc([System.Runtime.InteropServices.InAttribute()] string ACode);

    [Browsable(false)]
    IWRenderContext.TIWPageContext40 PageContext { get; }
  }

  [System.Runtime.InteropServices.GuidAttribute("E025BCAB-CE77-4F61-BE1E-552BAE558045")]
  [TUnitNameAttribute("IWHTML40Interfaces")]
  public interface IIWInputControl40 : IIWInputControl
  {
    [Browsable(false)]
    bool SubmitOnAsyncEvent { get; set; }

  }
}
