/*
 * Declares two exception callback types; the second also receives a TWebResponse.
 */
using System;

namespace Borland.Vcl
{
  [Borland.Delphi.TUnitName("Borland.Vcl.WebBroker")]
  public delegate void THandleShutdownException(Exception E) ;
  [Borland.Delphi.TUnitName("Borland.Vcl.WebBroker")]
  public delegate void TServerExceptionEvent(Exception E, TWebResponse wr) ;
}
