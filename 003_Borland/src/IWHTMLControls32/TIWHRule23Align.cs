/*
 * Defines a byte-backed horizontal rule alignment: left (0, default), right or center.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWHTMLControls32
{

  public enum TIWHRule23Align : byte { haLeft, haRight, haCenter };
}
