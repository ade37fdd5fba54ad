/*
 * Declares two Auto-layout structs that each hold a single string, plus the WAP grid's render-cell
 * event taking a cell, a row and a column.
 */
using System.Runtime.InteropServices;

namespace IWGridsWAP {
    [StructLayout(LayoutKind.Auto)]
    internal struct CellTextFrame {
        public string s;
    }
    [StructLayout(LayoutKind.Auto)]
    internal struct RenderTextFrame {
        public string s;
    }
    public delegate void TIWOnRenderCellWAP(IWGridsWAP.TIWGridCellWAP ACell, int ARow, int AColumn);
}
