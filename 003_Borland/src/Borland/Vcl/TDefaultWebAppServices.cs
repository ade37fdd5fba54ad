/*
 * Routes one web request to a dispatcher found among a list of web modules. A host calls
 * InitContext to store the module list, request and response, then HandleRequest, which goes
 * through InvokeDispatcher to RequestHandler. On first use, GetRequestHandler runs
 * FindRequestHandler, which asks FindWebDispatcher for the dispatcher component and keeps the
 * resulting handler in FRequestHandler. The handler gets the stored request and response, and its
 * boolean result is passed back unchanged. FinishContext does nothing here.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Security.Principal;

    [TUnitName("Borland.Vcl.HTTPApp")]
    public partial class TDefaultWebAppServices : IWebAppServices
    {

        /// <summary>
        /// Set lazily by GetRequestHandler and never cleared by InitContext, so a handler found
        /// once is reused for every later context given to this instance.
        /// </summary>
        internal IWebRequestHandler FRequestHandler;
        internal TWebRequest FRequest;
        internal TAbstractWebModuleList FWebModules;
        internal TWebResponse FResponse;
        /// <summary>
        /// Scans modules in list order and returns the first module that is a TCustomWebDispatcher
        /// or, failing that, the first such component it owns. For modules [A, B] where only B's
        /// third component is a dispatcher, the result is that component. It returns null for an
        /// empty list or when no dispatcher exists.
        /// </summary>
        internal Component FindWebDispatcher()
        {
            Component result = default(Component);
            int i;
            int j;
            result = null;
            var lLastModule = WebModules.ItemCount - 1;
            for (i = 0; i <= lLastModule; ++i)
            {
                Component lModule = WebModules[i] as Component;
                if (lModule is TCustomWebDispatcher)
                {
                    result = lModule;
                }
                else
                {
                    var lLastComponent = TComponentHelper.get_ComponentCount(lModule) - 1;
                    for (j = 0; j <= lLastComponent; ++j)
                    {
                        if (TComponentHelper.get_Components(lModule, j) is TCustomWebDispatcher)
                        {
                            result = TComponentHelper.get_Components(lModule, j) as Component;
                            break;
                        }
                    }
                }
                // Stopping here means an earlier module always wins over a later one, even if the
                // later one is itself a dispatcher.
                if (result != default(Component))
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Only stores the three references without checking them. Request, Response and WebModules
        /// return whatever this stored, so this must run before HandleRequest.
        /// </summary>
        protected internal void InitContext(TAbstractWebModuleList WebModuleList, TWebRequest Request, TWebResponse Response)
        {
            FRequest = Request;
            FResponse = Response;
            FWebModules = WebModuleList;
        }
        /// <summary>
        /// The interface members forward unchanged to the protected internal methods of the same
        /// name.
        /// </summary>
        void IWebAppServices.InitContext(TAbstractWebModuleList WebModuleList, TWebRequest Request, TWebResponse Response)
        {
            InitContext(WebModuleList, Request, Response);
        }

        protected internal void FinishContext()
        {
        }
        void IWebAppServices.FinishContext()
        {
            FinishContext();
        }

        protected internal bool HandleRequest()
        {
            bool result = default(bool);
            result = InvokeDispatcher();
            return result;
        }
        bool IWebAppServices.HandleRequest()
        {
            return HandleRequest();
        }

        /// <summary>
        /// Returns the dispatcher object itself rather than the interface obtained from Supports,
        /// or null when no dispatcher is found. A dispatcher lacking IWebExceptionHandler triggers
        /// the assertion.
        /// </summary>
        protected internal object get_ExceptionHandler()
        {
            object result = FindWebDispatcher();
            if (result != null)
            {
                object lHandler;
                if (!SysUtils.Supports(result, typeof(IWebExceptionHandler).TypeHandle, out lHandler))
                {
                    Borland.Delphi.Units.System._Assert("Expect support for IWebExceptionHandler", "W:\\Build\\LibD2007\\WebBroker\\Borland.Vcl.HTTPApp.pas", 2258);
                }
            }
            return result;
        }

        /// <summary>
        /// Reading RequestHandler may run the dispatcher search. When no handler results, it throws
        /// EWebBrokerException with a resource message. Otherwise the handler's return value
        /// becomes the result of HandleRequest.
        /// </summary>
        protected internal bool InvokeDispatcher()
        {
            bool result = default(bool);
            if (RequestHandler != null)
            {
                result = RequestHandler.HandleRequest(Request, Response);
            }
            else
            {
                throw new EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(BrkrConst), BrkrConst.sNoDispatcherComponent));
            }
            return result;
        }

        /// <summary>
        /// Virtual, so a subclass can supply the handler another way. This version asks the found
        /// dispatcher for IWebRequestHandler and returns null when there is no dispatcher.
        /// </summary>
        protected internal virtual IWebRequestHandler FindRequestHandler()
        {
            IWebRequestHandler result = null;
            Component lModule = default(Component);
            lModule = FindWebDispatcher();
            if (lModule != null)
            {
                object lHandler;
                bool lSupported = SysUtils.Supports((object)lModule, typeof(IWebRequestHandler).TypeHandle, out lHandler);
                // The cast runs before the check, so a dispatcher without the interface leaves
                // result null.
                result = lHandler as IWebRequestHandler;
                if (!lSupported)
                {
                    Borland.Delphi.Units.System._Assert("Expect support for IWebRequestHandler", "W:\\Build\\LibD2007\\WebBroker\\Borland.Vcl.HTTPApp.pas", 2191);
                }
            }
            return result;
        }

        protected internal IWebRequestHandler GetRequestHandler()
        {
            IWebRequestHandler result = default(IWebRequestHandler);
            // A null result is not cached, so each access repeats the module search until a
            // handler is found.
            if (FRequestHandler == null)
            {
                FRequestHandler = FindRequestHandler();
            }
            result = FRequestHandler;
            return result;
        }

        protected internal TWebRequest Request
        {
            get
            {
                TWebRequest result = default(TWebRequest);
                result = FRequest;
                return result;
            }
        }

        protected internal TWebResponse Response
        {
            get
            {
                TWebResponse result = default(TWebResponse);
                result = FResponse;
                return result;
            }
        }

        protected internal TAbstractWebModuleList WebModules
        {
            get
            {
                TAbstractWebModuleList result = default(TAbstractWebModuleList);
                result = FWebModules;
                return result;
            }
        }

        protected internal IWebRequestHandler RequestHandler
        {
            get
            {
                IWebRequestHandler result = default(IWebRequestHandler);
                result = GetRequestHandler();
                return result;
            }
        }

        /// <summary>
        /// These members forward to TObjectHelper; in the static ones, Self is the class reference
        /// being asked about.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);

        public TClass ClassType() => TObjectHelper.ClassType(this);

		[TMethod(MethodKind.Static)] public static string ClassName(TClass Self) => TObjectHelper.ClassName(Self);

		[TMethod(MethodKind.Static)] public static bool ClassNameIs(TClass Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

		[TMethod(MethodKind.Static)] public static TClass ClassParent(TClass Self) => TObjectHelper.ClassParent(Self);

		[TMethod(MethodKind.Static)] public static System.Type ClassInfo(TClass Self) => TObjectHelper.ClassInfo(Self);

		[TMethod(MethodKind.Static)] public static bool InheritsFrom(TClass Self, TClass AClass) => TObjectHelper.InheritsFrom(Self, AClass);

		[TMethod(MethodKind.Static)] public static MemberInfo MethodAddress(TClass Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

		[TMethod(MethodKind.Static)] public static string MethodName(TClass Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// Makes the HTTPApp unit's type initializer run before this class is first used.
        /// </summary>
        static TDefaultWebAppServices()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
        }
    }
}
