/*
 * Declares a render-cell event that takes a cell, a row and a column, plus two Auto-layout structs
 * that each hold one string.
 */
using System.Runtime.InteropServices;

namespace IWGrids {
    [StructLayout(LayoutKind.Auto)]
    internal struct CellTextFrame {
        public string s;
    }
    public delegate void TIWOnRenderCell(IWGrids.TIWGridCell ACell, int ARow, int AColumn);
    [StructLayout(LayoutKind.Auto)]
    internal struct RenderTextFrame {
        public string s;
    }
}
