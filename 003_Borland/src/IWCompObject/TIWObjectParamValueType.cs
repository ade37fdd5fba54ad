/*
 * Defines a byte-backed parameter value kind: vtRef (0, the default), vtData (1) or vtObject (2).
 */
using Borland.Delphi;
using Borland.Vcl;
using IWAXInterfaces;
using IWBaseFont;
using IWBaseHTMLInterfaces;
using IWCompLabel;
using IWHTMLConst;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWCompObject
{
  public enum TIWObjectParamValueType : byte { vtRef, vtData, vtObject };
}
