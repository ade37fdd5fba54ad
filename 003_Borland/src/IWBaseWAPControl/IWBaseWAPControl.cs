/*
 * Defines two byte-backed enums: a button kind with submit, plain and reset members, and a two-way
 * radio group layout.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseFont;
using IWBaseHTMLControl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPComponent;
using IWBaseWAPInterfaces;
using IWCompButtonWAP;
using IWCompLabel;
using IWDOMAttribute;
using IWGlobal;
using IWHTMLConst;
using IWHTMLControlWAPPrimitives;
using IWHTMLDispatchPageInfo;
using IWHTMLDispatcher;
using IWHTMLTag;
using IWInit;
using IWMimeTypes;
using IWNudge;
using IWRenderContext;
using IWScrollbarPositionInfo;
using IWServerController;
using IWServerControllerTypes;
using IWSystem;
using IWTypes;
using UWAPConst;

namespace IWBaseWAPControl
{
  /// <summary>
  /// btReset is 2 here, so a raw value of 1 taken from a two-member submit/reset enum would land on
  /// btButton.
  /// </summary>
  public enum TIWButtonType : byte { btSubmit, btButton, btReset };

  public enum TIWRadioGroupLayout : byte { glVertical, glHorizontal };
}
