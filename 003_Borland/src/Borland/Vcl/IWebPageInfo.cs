using System.ComponentModel;

namespace Borland.Vcl
{
  /// <summary>
  /// What a web context tells about one page of the application: its name, address, description
  /// and title, whether it is published, whether it needs a login, and whether the current end
  /// user may view it. Web contexts hand them out by index.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
  public interface IWebPageInfo
  {
    [Browsable(false)]
    string PageName {get;}
    [Browsable(false)]
    string PageHREF {get;}
    [Browsable(false)]
    string PageDescription {get;}
    [Browsable(false)]
    string PageTitle {get;}
    [Browsable(false)]
    bool PageIsPublished {get;}
    [Browsable(false)]
    bool LoginRequired {get;}
    [Browsable(false)]
    bool HasViewAccess {get;}
  }
}
