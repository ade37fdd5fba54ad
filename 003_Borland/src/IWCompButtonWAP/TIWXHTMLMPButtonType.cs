/*
 * Defines a byte-backed two-member button type with btSubmit at 0 and btReset at 1.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPControl;
using IWDOMAttribute;
using IWHTMLTag;
using IWRenderContext;

namespace IWCompButtonWAP
{
  public enum TIWXHTMLMPButtonType : byte { btSubmit, btReset };
}
