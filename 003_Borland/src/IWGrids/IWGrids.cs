/*
 * Declares the per-cell render callback, which receives a TIWGridCell together with its integer
 * row and column.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseFont;
using IWColor;
using IWControl;
using IWGridCommon;
using IWHTMLControl;
using IWHTMLTag;
using IWLayoutMgr;
using IWNudge;
using IWRenderContext;
using IWScriptEvents;
using IWServerController;
using IWServerControllerTypes;

namespace IWGrids
{
  public delegate void TIWOnRenderCell(TIWGridCell ACell, int ARow, int AColumn);
}
