/*
 * Declares a cell render callback that receives a TIWGridCell32 along with integer row and column
 * arguments.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseFont;
using IWColor;
using IWControl;
using IWGridCommon;
using IWHTMLControl;
using IWHTMLTag;
using IWNudge;
using IWRenderContext;
using IWScriptEvents;
using IWSystem;
using IWTypes;
using IWServerController;
using IWServerControllerTypes;

namespace IWGrids32
{
  public delegate void TIWOnRenderCell32(TIWGridCell32 ACell, int ARow, int AColumn);
}
