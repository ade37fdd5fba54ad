using Borland.Delphi;
using Borland.Vcl;
using IWBaseFont;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPControl;
using IWCompLabel;
using IWHTMLConst;
using IWHTMLControlWAPPrimitives;
using IWHTMLTag;
using IWRenderContext;
using UWAPConst;

namespace IWCompListBoxWAP
{
  /// <summary>
  /// The order decides the stored byte, where sctListbox = 0.
  /// </summary>
  public enum TSelectControlType : byte { sctListbox, sctCombobox, sctCheckBox };
}
