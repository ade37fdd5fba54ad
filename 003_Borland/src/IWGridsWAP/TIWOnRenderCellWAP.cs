/*
 * Declares a cell render callback that receives a TIWGridCellWAP plus its integer row and column.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseFont;
using IWBaseRenderContext;
using IWCompButtonWAP;
using IWCompLabel;
using IWHTMLConst;
using IWHTMLControlWAPPrimitives;
using IWHTMLTag;
using IWRenderContext;

namespace IWGridsWAP
{
  public delegate void TIWOnRenderCellWAP(TIWGridCellWAP ACell, int ARow, int AColumn);
}
