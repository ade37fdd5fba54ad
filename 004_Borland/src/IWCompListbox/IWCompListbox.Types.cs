/*
 * Declares combo box styles and a struct holding one render context; LayoutKind.Auto keeps the
 * struct from being marshaled.
 */
using System.Runtime.InteropServices;

namespace IWCompListbox {
    public enum TIWCustomComboBoxStyle : byte {
        stNormal,
        stEnhanced,
    }
    [StructLayout(LayoutKind.Auto)]
    internal struct RenderHTMLFrame {
        public IWRenderContext.TIWBaseHTMLComponentContext AContext;
    }
}
