/*
 * Interface with a fixed GUID through which an XHTML-MP component returns its CSS class and style
 * text for a given WAP component context.
 */
using System.Runtime.InteropServices;

namespace IWWapInterfaces {
    [Guid("6F24E538-8123-451F-8211-889BAA6B855D")]
    public interface IIWXHTMLMPComponent {
        string RenderCSSClass(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext);
        string RenderStyle(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext);
    }
}
