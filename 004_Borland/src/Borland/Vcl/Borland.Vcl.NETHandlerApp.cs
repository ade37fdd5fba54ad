/*
 * Runs a web-broker application inside the ASP.NET request pipeline. ProcessRequest wraps the
 * HttpContext in a request object, builds a response bound to the context's HttpResponse, and
 * passes both to the inherited HandleRequest. The constructor installs HandleApplicationException
 * as the global application exception hook and stores the instance as the WebBroker Application.
 * Exceptions raised during dispatch are therefore offered to a sender implementing
 * IWebExceptionHandler before being rethrown. A nested metaclass records type information and
 * creates instances from an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using Borland.Delphi;
using _Classes = Borland.Vcl.Units.Classes;
using _WebBroker = Borland.Vcl.Units.WebBroker;
using _NETHandlerApp = Borland.Vcl.Units.NETHandlerApp;
using _System = Borland.Delphi.Units.System;

namespace Borland.Vcl {
    [TUnitName("Borland.Vcl.NETHandlerApp")]
    public partial class TDotNETApplication : TWebApplication {
        internal TDotNETResponse CreateResponse(TDotNETRequest ARequest) {
            TDotNETResponse LResponse;
            LResponse = new TDotNETResponse(ARequest);
            return LResponse;
        }
        internal void HandleApplicationException(object ASender) {
            object LException;
            bool LHandled;
            LHandled = false;
            // The handler is consulted only when the pending ExceptObject is an Exception and the
            // sender implements IWebExceptionHandler; in any other case LHandled stays false.
            if (_System.ExceptObject is Exception && ASender is IWebExceptionHandler) {
                ((IWebExceptionHandler)ASender).HandleException((Exception)(_System.ExceptObject), ref LHandled);
            }
            // If no handler set LHandled, the pending exception object is rethrown, so the failure
            // still reaches whoever called into the application.
            if (!LHandled) {
                LException = _System.ExceptObject;
                throw ((Exception)LException);
            }
        }
        public TDotNETApplication(Component AOwner) : base(AOwner) {
            // This overwrites a process-wide hook, so constructing another instance replaces the
            // handler installed by an earlier one.
            _Classes.ApplicationHandleException = new TApplicationExceptionHandler(HandleApplicationException);
            _WebBroker.Application = this;
        }
        public void ProcessRequest(HttpContext AContext) {
            TDotNETResponse LResponse;
            TDotNETRequest LRequest;
            LRequest = new TDotNETRequest(AContext);
            try {
                LResponse = CreateResponse(LRequest);
                LResponse.HTTPResponse = AContext.Response;
                try {
                    // A false result means HandleRequest did not handle the request. It is turned
                    // into an exception so the caller sees a failure rather than an empty
                    // response.
                    if (!HandleRequest(LRequest, LResponse)) {
                        throw new Exception("Unable to process request");
                    }
                    // This is reached only after a successful dispatch, so ExceptObject is cleared
                    // on the success path and left as is when an exception leaves the try block.
                    _System.ExceptObject = null;
                } finally {
                    // Cookies are sent and the response freed even when dispatch throws. The
                    // request is freed afterwards in the outer finally, so the response is
                    // released before its request.
                    LResponse.SendCookies();
                    LResponse.Free();
                }
            } finally {
                LRequest.Free();
            }
        }
        /// <summary>
        /// Forces the unit class's static constructor to run before this type is used.
        /// </summary>
        static TDotNETApplication() {
            RuntimeHelpers.RunClassConstructor(typeof(_NETHandlerApp).TypeHandle);
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTDotNETApplication : TWebApplication.MetaClass {
            public static MetaTDotNETApplication Instance;
            public MetaTDotNETApplication() {
                FInstanceTypeHandle = typeof(TDotNETApplication).TypeHandle;
                FClassParent = TWebApplication.MetaClass.aqd;
            }
            /// <summary>
            /// Creates the shared Instance first, then triggers the outer class's static
            /// initialization, so the first touch of the metaclass also initializes the application
            /// type.
            /// </summary>
            static MetaTDotNETApplication() {
                Instance = new TDotNETApplication.MetaTDotNETApplication();
                RuntimeHelpers.RunClassConstructor(typeof(TDotNETApplication).TypeHandle);
            }
            public override object Create(Component AOwner) {
                object Result;
                Result = new TDotNETApplication(AOwner);
                return Result;
            }
        }
    }
}
