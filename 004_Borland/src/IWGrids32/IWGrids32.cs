/*
 * Declares the TIWGridCell32 render-cell event with cell, row and column, plus two Auto-layout
 * structs that each hold a single string.
 */
using System.Runtime.InteropServices;

namespace IWGrids32 {
    [StructLayout(LayoutKind.Auto)]
    internal struct CellTextFrame {
        public string s;
    }
    [StructLayout(LayoutKind.Auto)]
    internal struct RenderTextFrame {
        public string s;
    }
    public delegate void TIWOnRenderCell32(IWGrids32.TIWGridCell32 ACell, int ARow, int AColumn);
}
