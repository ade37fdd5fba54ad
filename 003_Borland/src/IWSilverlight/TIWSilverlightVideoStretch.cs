/*
 * Defines a byte-backed video stretch mode with four members; stretchNone is 0 and therefore the
 * default, followed by uniform, uniform-to-fill and fill.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWAXInterfaces;
using IWBaseFont;
using IWBaseHTMLDispatcher;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWColor;
using IWCompEdit;
using IWHTMLConst;
using IWHTMLControl;
using IWHTMLTag;
using IWModuleController;
using IWNudge;
using IWRenderContext;
using IWScriptEvents;
using IWSilverlightJavaScripts;
using IWSiteController;

namespace IWSilverlight
{
  public enum TIWSilverlightVideoStretch : byte { stretchNone, stretchUniform, stretchUniformToFill, stretchFill };
}
