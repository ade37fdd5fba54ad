/*
 * Declares the contracts of a web request pipeline: request filters, content producers, request
 * handlers, dispatcher access, exception handlers and module-list services. IWebAppServices and
 * IMultiModuleSupport each declare an InitContext and a FinishContext around a per-request step.
 * Handlers report whether a request was consumed either through a bool result or through a ref
 * Handled flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web;

namespace Borland.Vcl
{
  /// <summary>
  /// Receives the ASP.NET HttpRequest rather than a TWebRequest, and returns a bool verdict on it.
  /// </summary>
  public delegate bool TRequestFilter(HttpRequest AHttpRequest) ;
  public delegate string TStringFunction() ;
  /// <summary>
  /// mtAny has ordinal 0, so a default TMethodType value is mtAny; mtGet through mtHead are
  /// ordinals 1 to 4.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  public enum TMethodType : byte
  {
    mtAny,
    mtGet,
    mtPut,
    mtPost,
    mtHead
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("AAFA17B7-E814-11D4-A54A-00C04F6BB853")]
  public interface IProduceContent
  {
    string ProduceContent() ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("AA0CC875-E81B-11D4-A54A-00C04F6BB853")]
  public interface IProduceContentFrom
  {
    string ProduceContentFromStream(TStream Stream) ;
    string ProduceContentFromString([System.Runtime.InteropServices.In] string S) ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("6FCCB05F-8FE0-11D4-A4E5-00C04F6BB853")]
  public interface IWebRequestHandler
  {
    bool HandleRequest(TWebRequest Request, TWebResponse Response) ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("2F5E959E-DA65-11D3-A411-00C04F6BB853")]
  public interface ISetAppDispatcher
  {
    void SetAppDispatcher([System.Runtime.InteropServices.In] Component ADispatcher) ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("2BF38474-E821-11D4-A54A-00C04F6BB853")]
  public interface IGetAppDispatcher
  {
    Component GetAppDispatcher() ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  public delegate void TModuleAddedProc(Component AWebModule) ;
  /// <summary>
  /// caCache has ordinal 0, so it is the default value of an unassigned field of this type.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  public enum TWebModuleCacheMode : byte
  {
    caCache,
    caDestroy
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  public enum TWebModuleCreateMode : byte
  {
    crOnDemand,
    crAlways
  }
  /// <summary>
  /// Handled is passed by ref, so a handler can set it and the caller sees the change after the
  /// call returns.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  public delegate void THTTPMethodEvent(object Sender, TWebRequest Request, TWebResponse Response, ref bool Handled) ;
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  public delegate void TWebExceptionEvent(object Sender, Exception E, ref bool Handled) ;
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("6FCCB060-8FE0-11D4-A4E5-00C04F6BB853")]
  public interface IGetWebRequestHandler
  {
    IWebRequestHandler GetWebRequestHandler() ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("D62F1586-E307-11D3-A418-00C04F6BB853")]
  public interface IWebAppServices
  {
    /// <summary>
    /// HandleRequest has no parameters, so in this interface the request and response reach an
    /// implementation only through InitContext.
    /// </summary>
    void InitContext(TAbstractWebModuleList WebModuleList, TWebRequest Request, TWebResponse Response) ;
    bool HandleRequest() ;
    void FinishContext() ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("5CF7B3BD-DAB0-D511-99A8-0050568E0E44")]
  public interface IGetWebAppServices
  {
    IWebAppServices GetWebAppServices() ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("06F13260-8FF8-11D4-A4E5-00C04F6BB853")]
  public interface IMultiModuleSupport
  {
    void InitContext(TWebRequest Request, TWebResponse Response) ;
    void InitModule(Component AModule) ;
    void FinishContext() ;
  }
  /// <summary>
  /// Every member here is a read-only property or DispatchRequest; the derived interface adds
  /// method forms returning the same types.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("F6248C3F-0E0F-4FC2-9D53-59FF9540E2E3")]
  public interface IWebDispatch70
  {
    [Browsable(false)]
    bool Enabled {get;}
    [Browsable(false)]
    TMethodType MethodType {get;}
    bool DispatchRequest(object Sender, TWebRequest Request, TWebResponse Response) ;
    [Browsable(false)]
    TMask Mask {get;}
  }
  /// <summary>
  /// Because it inherits IWebDispatch70, an implementer must supply both the properties and the
  /// Dispatch* methods.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("E6D33BE4-9FAE-D511-8D38-0050568E0E44")]
  public interface IWebDispatch : IWebDispatch70
  {
    bool DispatchEnabled() ;
    TMethodType DispatchMethodType() ;
    TMask DispatchMask() ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("144CD1DF-9FAE-D511-8D38-0050568E0E44")]
  public interface IWebDispatcherAccess
  {
    TWebRequest Request() ;
    TWebResponse Response() ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  [Guid("7664268F-9629-11D4-A4EC-00C04F6BB853")]
  public interface IWebExceptionHandler
  {
    void HandleException(Exception E, ref bool Handled) ;
  }
}
