/*
 * Declares the web-layer contracts that request handling works against. One interface covers an
 * end user's rights checks and login state, and two others handle exceptions and requests.
 * Delegates and enums cover module lifecycle, HTTP method matching and getting or setting the web
 * context. Handlers receive a TWebRequest and TWebResponse pair and report back through return
 * values or ref flags.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Borland.Vcl {
    /// <summary>
    /// The Guid fixes the COM identity of the interface, so changing it stops existing
    /// implementations and interface queries from matching.
    /// </summary>
    [Guid("2dbbd12d-3c07-4f7e-bd11-b3a4e1e287cd")]
    public interface IWebEndUser {
    bool HasExecuteRights(string ARights);
    bool HasViewRights(string ARights);
    bool HasModifyRights(string ARights);
    /// <summary>
    /// BrowsableAttribute(false) hides the property from designer property grids and has no effect
    /// at run time.
    /// </summary>
    [BrowsableAttribute(false)]
    string DisplayName { get; }
    [BrowsableAttribute(false)]
    bool LoggedIn { get; }
    [BrowsableAttribute(false)]
    System.ComponentModel.Component LogoutAction { get; }
    [BrowsableAttribute(false)]
    System.ComponentModel.Component LoginFormAction { get; }
    [BrowsableAttribute(false)]
    System.ComponentModel.Component EndUserAdapter { get; }
    void LogIn([Variant()] object UserID);
    bool ProduceLoginPage();
    }
    [Guid("7664268f-9629-11d4-a4ec-00c04f6bb853")]
    public interface IWebExceptionHandler {
    /// <summary>
    /// Handled is passed by reference so the handler can write its decision back into the caller's
    /// variable.
    /// </summary>
    void HandleException(System.Exception E, ref bool Handled);
    }
    [Guid("6fccb05f-8fe0-11d4-a4e5-00c04f6bb853")]
    public interface IWebRequestHandler {
    bool HandleRequest(Borland.Vcl.TWebRequest Request, Borland.Vcl.TWebResponse Response);
    }
    public enum TFindPageOption : byte {
        fpPublished,
        fpLoginRequired,
    }
    /// <summary>
    /// This is the flags form of TFindPageOption: each value is 1 shifted left by the matching
    /// ordinal, so fpPublished with fpLoginRequired gives 1 | 2 = 3.
    /// </summary>
    [Serializable]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TFindPageOption))]
    [FlagsAttribute()]
    public enum TFindPageOptions : byte {
        fpPublished = 1,
        fpLoginRequired = 2,
    }
    public delegate Borland.Vcl.TAbstractWebContext TGetWebContextProc();
    public delegate Borland.Vcl.IWebEndUser TGetWebEndUserProc();
    public delegate void THTTPMethodEvent(object Sender, Borland.Vcl.TWebRequest Request, Borland.Vcl.TWebResponse Response, ref bool Handled);
    public delegate void THandleShutdownException(System.Exception E);
    public enum TMethodType : byte {
        mtAny,
        mtGet,
        mtPut,
        mtPost,
        mtHead,
    }
    public delegate void TModuleAddedProc(System.ComponentModel.Component AWebModule);
    public enum TRequestNotification : byte {
        rnActivateModule,
        rnDeactivateModule,
        rnCreateModule,
        rnFreeModule,
        rnStartRequest,
        rnFinishRequest,
    }
    public delegate void TServerExceptionEvent(System.Exception E, Borland.Vcl.TWebResponse wr);
    public delegate void TSetWebContextProc(Borland.Vcl.TAbstractWebContext AWebContext);
    public delegate void TWebExceptionEvent(object Sender, System.Exception E, ref bool Handled);
    public enum TWebModuleCacheMode : byte {
        caCache,
        caDestroy,
    }
    public enum TWebModuleCreateMode : byte {
        crOnDemand,
        crAlways,
    }
}
