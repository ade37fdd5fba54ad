/*
 * Pairs a ColorPalette with an int count field; Auto layout keeps the struct from being marshaled.
 */
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace IWGIF {
    [StructLayout(LayoutKind.Auto)]
    internal struct PaletteFrame {
        public int LEntriesInPalette;
        public ColorPalette LPalette;
    }
}
