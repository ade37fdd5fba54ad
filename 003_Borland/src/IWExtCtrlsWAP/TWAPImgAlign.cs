/*
 * Defines a byte-backed image alignment: top (0, default), bottom or middle.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseRenderContext;
using IWHTMLTag;
using IWRenderContext;

namespace IWExtCtrlsWAP
{
  public enum TWAPImgAlign : byte { twiaTop, twiaBottom, twiaMiddle };
}
