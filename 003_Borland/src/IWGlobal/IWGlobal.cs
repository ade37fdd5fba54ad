/*
 * Declares an application event that takes the owning component, a pluggable string-to-string
 * encoding function type, and a byte-backed application type that defaults to atStandAlone.
 */
using System.ComponentModel;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWHTMLContainer;
using IWRenderContext;
using IWScriptEvents;
using IWServerController;
using IWTypes;

namespace IWGlobal
{
  public delegate void TIWApplicationEvent(System.ComponentModel.Component AOwnerApplication);
  public delegate string THTMLEncodeFunction(string AValue);

  public enum TIWAppType : byte { atStandAlone, atISAPI, atApache, atDotNET };

}
