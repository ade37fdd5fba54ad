/*
 * Groups two render contexts, a string list and a header-written flag into one struct. Because it
 * is a struct, a copy carries its own flag while sharing the list reference.
 */
using System.Runtime.InteropServices;

namespace IWTemplateProcessorHTML {
    [StructLayout(LayoutKind.Auto)]
    internal struct TTemplateProcessFrame {
        public IWBaseRenderContext.TIWContainerContext AContainerContext;
        public IWBaseRenderContext.TIWBasePageContext APageContext;
        public Borland.Vcl.TStringList LProcessedControls;
        public bool LHeaderHasBeenWritten;
    }
}
