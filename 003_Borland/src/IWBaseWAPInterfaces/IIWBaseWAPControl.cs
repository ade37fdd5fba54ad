/*
 * Declares a WAP control contract that extends the base WAP and base component interfaces with its
 * width, height, left and top as read-only integers hidden from the designer.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseFont;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWRenderContext;
using IWScriptEvents;

namespace IWBaseWAPInterfaces
{
  [System.Runtime.InteropServices.GuidAttribute("9E594CE8-42DD-456D-B176-E61E43B40E43")]
  [TUnitNameAttribute("IWBaseWAPInterfaces")]
  public interface IIWBaseWAPControl : IIWBaseWAPComponent, IIWBaseComponent
  {
    [Browsable(false)]
    int WAPWidth { get; }

    [Browsable(false)]
    int WAPHeight { get; }

    [Browsable(false)]
    int WAPLeft { get; }

    [Browsable(false)]
    int WAPTop { get; }

  }
}
