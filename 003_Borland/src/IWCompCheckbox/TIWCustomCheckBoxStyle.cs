/*
 * Defines a byte-backed two-value checkbox style, stNormal (0, the default) or stCool (1).
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCompLabel;
using IWForm;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;

namespace IWCompCheckbox
{
  public enum TIWCustomCheckBoxStyle : byte { stNormal, stCool };
}
