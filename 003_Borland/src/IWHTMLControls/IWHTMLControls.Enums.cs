/*
 * Declares byte-backed applet alignment, which defaults to aaTop, and URL window scrolling, which
 * defaults to usYes.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWHTMLControls
{

  public enum TIWAppletAlignment : byte { aaTop, aaMiddle, aaBottom, aaLeft, aaRight };

  public enum TIWURLWindowScrolling : byte { usYes, usNo, usAuto };
}
