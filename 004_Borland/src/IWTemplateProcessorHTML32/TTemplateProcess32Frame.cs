/*
 * Struct that holds a container context, a render stream and a header flag. Copying it duplicates
 * the flag but shares the references.
 */
using System.Runtime.InteropServices;

namespace IWTemplateProcessorHTML32 {
    [StructLayout(LayoutKind.Auto)]
    internal struct TTemplateProcess32Frame {
        public IWBaseRenderContext.TIWContainerContext AContainerContext;
        public bool LHeaderHasBeenWritten;
        public IWStreams.TIWRenderStream AStream;
    }
}
