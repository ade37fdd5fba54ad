/*
 * Declares four byte-backed enums for alignment, quality, stage alignment and scaling; three of
 * them start with a none or default member at 0.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCompLabel;
using IWHTMLControls;
using IWHTMLControls32;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWCompFlash
{
  public enum TIWFlashAlign : byte { faNone, faLeft, faTop, faRight, faBottom };

  /// <summary>
  /// Ordinals follow this list, so fqAutoLow (1) and fqAutoHigh (2) sort below fqMedium (3).
  /// </summary>
  public enum TIWFlashQuality : byte { fqLow, fqAutoLow, fqAutoHigh, fqMedium, fqHigh, fqBest };

  public enum TIWFlashSAlign : byte { fsNone, fsLeft, fsTop, fsRight, fsBottom, fsTopLeft, fsTopRight, fsBottomLeft, fsBottomRight };

  public enum TIWFlashScale : byte { fsDefault, fsShowAll, fsNoBorder, fsExactFit };
}
