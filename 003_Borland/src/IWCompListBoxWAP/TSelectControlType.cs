/*
 * Defines a byte-backed select control type: sctListbox (0, the default), sctCombobox or
 * sctCheckBox.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPControl;
using IWCompLabel;
using IWHTMLTag;
using IWRenderContext;

namespace IWCompListBoxWAP
{
  public enum TSelectControlType : byte { sctListbox, sctCombobox, sctCheckBox };
}
