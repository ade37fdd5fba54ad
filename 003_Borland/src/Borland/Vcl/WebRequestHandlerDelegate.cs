// The type of WebReq.WebRequestHandlerProc, the hook through which the WebReq unit finds the
// application's request handler (set by TWebApplication's constructor to WebBroker.WebRequestHandler).
using System;

namespace Borland.Vcl
{
  /// <summary>
  /// Returns the request handler of the running web application, or null when there is none.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.WebReq")]
  public delegate TWebRequestHandler WebRequestHandlerDelegate();
}
