/*
 * Declares grid options as an ordinal enum and a flags enum, along with refresh modes, border and
 * line styles, vertical alignment and a cell-click event.
 */
using System;

namespace IWGridCommon {
    public enum TIWDBGridOption : byte {
        dgIndicator,
        dgShowTitles,
    }
    [Serializable]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TIWDBGridOption))]
    [FlagsAttribute()]
    public enum TIWDBGridOptions : byte {
        dgIndicator = 1,
        dgShowTitles = 2,
    }
    public enum TIWDBGridRefreshMode : byte {
        rmAutomatic,
        rmAlways,
        rmManual,
    }
    public enum TIWGridBorderStyle : byte {
        tfDefault,
        tfVoid,
        tfAbove,
        tfBelow,
        tvHorizSides,
        tfVertSides,
        tfLeft,
        tfRight,
    }
    public enum TIWGridLines : byte {
        tlAll,
        tlNone,
        tlRows,
        tlCols,
    }
    public enum TIWGridVAlign : byte {
        vaMiddle,
        vaTop,
        vaBottom,
        vaBaseline,
    }
    /// <summary>
    /// Takes the row before the column, the same order as the render-cell delegates in the grid
    /// namespaces.
    /// </summary>
    public delegate void TIWOnCellClick(object ASender, int ARow, int AColumn);
}
