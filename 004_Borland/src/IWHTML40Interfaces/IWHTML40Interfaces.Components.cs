/*
 * Layers the HTML 4.0 contracts over the base ones. Components render a CSS class, a style and
 * scripts from a component context. Containers add hints, size, active-control selection and async
 * rendering. Controls add position, styling and layout properties. Forms add an update mode,
 * bounds and init code.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using IWBaseInterfaces;
using IWBaseHTMLInterfaces;
using IWHTML40Interfaces;

namespace IWHTML40Interfaces {
    [Guid("9a7adaba-a576-4ca0-8ca1-612e8d322ec4")]
    public interface IIWHTML40Component : IIWBaseHTMLComponent, IIWBaseComponent {
        [BrowsableAttribute(false)]
        bool DoRefreshControl { get; set; }
    /// <summary>
    /// RenderCSSClass and RenderStyle return strings, but RenderScripts returns nothing, so script
    /// output is not handed back to the caller.
    /// </summary>
    string RenderCSSClass(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext);
    string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext);
    void RenderScripts(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext);
    bool WantsSubmitValidation();
    }
    [Guid("54d229f9-0f29-47e4-b223-32a700c308c2")]
    public interface IIWHTML40Container : IIWBaseContainer {
        [BrowsableAttribute(false)]
        bool ShowHint { get; set; }
        [BrowsableAttribute(false)]
        int Width { get; }
        [BrowsableAttribute(false)]
        int Height { get; }
    void SetActiveControl(IIWHTML40Control AControl);
    string GenerateControlPositions();
    /// <summary>
    /// Takes the same container and page context pair as RenderComponents on IIWBaseContainer.
    /// </summary>
    void RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContext, IWBaseRenderContext.TIWBasePageContext APageContext);

    }
    [Guid("1352dd21-ecbf-4aee-a43b-956be743d26c")]
    public interface IIWHTML40Control : IIWBaseHTMLControl, IIWBaseComponent, IIWBaseHTMLComponent {
        [BrowsableAttribute(false)]
        int HTMLLeft { get; }
        [BrowsableAttribute(false)]
        int HTMLTop { get; }
        [BrowsableAttribute(false)]
        bool RenderSize { get; }
        [BrowsableAttribute(false)]
        int ZIndex { get; set; }
        [BrowsableAttribute(false)]
        bool Clip { get; set; }
        [BrowsableAttribute(false)]
        string Css { get; set; }
        [BrowsableAttribute(false)]
        string SkinId { get; set; }
        [BrowsableAttribute(false)]
        IWTypes.TIWCursor WebCursor { get; set; }
        [BrowsableAttribute(false)]
        bool UseFrame { get; set; }
        [BrowsableAttribute(false)]
        bool SupportsPartial { get; set; }
        [BrowsableAttribute(false)]
        IWScriptEvents.TIWScriptEvents ScriptEvents { get; set; }
        [BrowsableAttribute(false)]
        Borland.Vcl.TAnchors Anchors { get; set; }
        [BrowsableAttribute(false)]
        Borland.Vcl.TAlign Align { get; set; }
        /// <summary>
        /// This ShowHint is separate from the container's; a class that implements both interfaces
        /// with one public ShowHint satisfies both.
        /// </summary>
        [BrowsableAttribute(false)]
        bool ShowHint { get; set; }
        [BrowsableAttribute(false)]
        bool ParentShowHint { get; set; }
        bool RequiresRefresh();
    }
    [Guid("4b079370-d1b7-4d13-9501-ad0d1572bf4d")]
    public interface IIWHTML40Form : IIWHTML40Container, IIWBaseContainer {
        [BrowsableAttribute(false)]
        IWTypes.TIWFormUpdateMode UpdateMode { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        [BrowsableAttribute(false)]
        bool BrowserSecurityCheck { get; set; }
    /// <summary>
    /// Has the same signature as IIWBaseControl.SetBounds but is declared here, so a form need not
    /// implement IIWBaseControl to expose it.
    /// </summary>
    void SetBounds(int ALeft, int ATop, int AWidth, int AHeight);
    void AddToInitProc([System.Runtime.InteropServices.InAttribute()] string ACode);
    }
    [Guid("e025bcab-ce77-4f61-be1e-552bae558045")]
    public interface IIWInputControl40 : IIWInputControl {
        [BrowsableAttribute(false)]
        bool SubmitOnAsyncEvent { get; set; }
    }
}
