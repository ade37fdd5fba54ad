/*
 * Defines a byte-backed combo box style with stNormal at 0, so an unset field reads as stNormal,
 * and stEnhanced at 1.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseFont;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCompLabel;
using IWControl;
using IWEnhancedItems;
using IWForm;
using IWHTMLConst;
using IWRenderContext;
using IWScriptEvents;
using IWSystem;
using IWTypes;

namespace IWCompListbox
{
  public enum TIWCustomComboBoxStyle : byte { stNormal, stEnhanced };
}
