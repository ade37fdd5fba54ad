/*
 * Declares byte-backed menu enums for auto-sizing, orientation and item spacing; each has its none
 * or horizontal member at 0, the default value.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWCompLabel;
using IWControl;
using IWExtCtrls;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWCompMenu
{
  public enum TIWMenuAutoSize : byte { mnaNone, mnaFullWidth, mnaFullHeight };

  public enum TIWMenuOrientation : byte { iwOHorizontal, iwOVertical };

  public enum TIWSpaceItems : byte { itsNone, itsEvenlySpaced };
}
