/*
 * Extends the base component interface in two steps: HTML components add a read-only name and a
 * query about whether a form tag is needed, and HTML controls add a read-write color plus
 * read-only width and height.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using IWBaseInterfaces;

namespace IWBaseHTMLInterfaces
{
  [Borland.Delphi.TUnitName("IWBaseHTMLInterfaces")]
  [Guid("2BFCF866-AC0C-4A71-9B58-A816D42FFE44")]
  public interface IIWBaseHTMLComponent : IIWBaseComponent
  {
    [Browsable(false)]
    string HTMLName {get;}
    bool NeedsFormTag() ;
  }
  [Borland.Delphi.TUnitName("IWBaseHTMLInterfaces")]
  [Guid("EE586FAD-A475-44A3-8AE4-3F55E583A661")]
  public interface IIWBaseHTMLControl : IIWBaseHTMLComponent
  {
    [Browsable(false)]
    TColor WebColor {get; set;}
    [Browsable(false)]
    int HTMLWidth {get;}
    [Browsable(false)]
    int HTMLHeight {get;}
  }
}
