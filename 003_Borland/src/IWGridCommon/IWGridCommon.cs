/*
 * Declares enums for grid options, refresh mode, borders, lines and vertical alignment, and a
 * cell-click callback that carries a row and a column.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using IWColor;
using IWControl;
using IWForm;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;
using IWServerController;

namespace IWGridCommon
{
  public enum TIWDBGridOption : byte { dgIndicator, dgShowTitles };

  /// <summary>
  /// Each flag value is 1 shifted left by its TIWDBGridOption ordinal, so both options together are
  /// 3 and no options is 0.
  /// </summary>
  [Serializable]
  [TSetElementTypeAttribute(typeof(TIWDBGridOption))]
  [Flags]
  public enum TIWDBGridOptions : byte { dgIndicator = 1, dgShowTitles = 2 }

  public enum TIWDBGridRefreshMode : byte { rmAutomatic, rmAlways, rmManual };

  public enum TIWGridBorderStyle : byte { tfDefault, tfVoid, tfAbove, tfBelow, tvHorizSides, tfVertSides, tfLeft, tfRight };

  public enum TIWGridLines : byte { tlAll, tlNone, tlRows, tlCols };

  public enum TIWGridVAlign : byte { vaMiddle, vaTop, vaBottom, vaBaseline };

  public delegate void TIWOnCellClick(object ASender, int ARow, int AColumn);
}
