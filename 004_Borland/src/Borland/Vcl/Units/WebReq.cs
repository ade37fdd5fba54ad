/*
 * Keeps a per-thread web context and module list and wires its accessors into WebCntxt's
 * process-wide delegates. The static constructor clears WebRequestHandlerProc, forces the
 * dependent class constructors, WebCntxt's among them, and then runs InitializeUnit.
 * InitializeUnit installs GetWebContext, SetWebContext and GetModuleFileName only into WebCntxt
 * delegates that are still null. Because the fields are thread-static, WebCntxt.WebContext returns
 * only the context that the calling thread set.
 */
using Borland.Vcl;
using System;
using System.Threading;
using System.ComponentModel;
using System.Web.UI;
using System.Web.SessionState;
using System.Web;
using System.Runtime.InteropServices;

namespace Borland.Vcl.Units 
{
    public sealed partial class WebReq
    {
        /// <summary> <br/> <i> (Thread global) </i><br/> <br/> </summary>
        [ThreadStatic()]
        internal static TAbstractWebContext webContext;
        /// <summary> <br/> <i> (Thread global) </i><br/> <br/> </summary>
        [ThreadStatic()]
        internal static TWebModuleList webModules;

        static WebReq()
        {
            WebRequestHandlerProc = null;

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SyncObjs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
            // WebCntxt's class constructor has to run before InitializeUnit reads and fills its
            // delegate fields.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WebCntxt).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BrkrConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WebConst).TypeHandle);

            /*module initializer*/
            InitializeUnit();
        }

        /// <summary>
        /// Reads the thread-static field, so each thread sees only what it stored through
        /// SetWebContext, and a thread that never stored one gets null.
        /// </summary>
        internal static TAbstractWebContext GetWebContext()
        {
            TAbstractWebContext Result;
            Result = webContext;
            return Result;
        }

        /// <summary>
        /// Replaces only the calling thread's context, and passing null clears it for that thread.
        /// </summary>
        internal static void SetWebContext(TAbstractWebContext context)
        {
            webContext = context;
        }

        /// <summary>
        /// Returns the web request handler supplied by the assigned WebRequestHandlerProc delegate.
        /// </summary>
        /// <returns>Returns the handler returned by the WebRequestHandlerProc delegate, null if no delegate has been assigned.</returns>
        public static TWebRequestHandler WebRequestHandler()
        {
            TWebRequestHandler Result;
            // With no delegate assigned, the result is null and no handler is looked up.
            if (!object.Equals(WebRequestHandlerProc, null))
                Result =  WebRequestHandlerProc();
            else
                Result = null;

            return Result;
        }

        /// <summary>
        /// Looks moduleName up in this thread's module list. On a miss it passes the name to the
        /// list's cbd4761b6119ba23 method and still returns null. When this thread has no list, it
        /// returns null without calling either method.
        /// </summary>
        internal static System.ComponentModel.Component FindWebModule(
            [In()] string moduleName)
        {
            System.ComponentModel.Component Result;
            if (!object.Equals(webModules, null))
            {
                Result = webModules.FindModuleName(moduleName);
                if (Result == null)
                    webModules.cbd4761b6119ba23(moduleName);
            }
            else Result = null;
            return Result;
        }

        /// <summary>
        /// The path is ignored and true is returned for every input.
        /// </summary>
        internal static bool CanDispatch(
            [In()] string path)
        {
            bool Result;
            Result = true;
            return Result;
        }

        /// <summary>
        /// Returns null, so WebCntxt.GetModuleFileNameProc yields null while this method is the
        /// installed delegate.
        /// </summary>
        internal static string GetModuleFileName()
        {
            string Result;
            Result = null;
            return Result;
        }

        /// <summary>
        /// Unit initializer.
        /// </summary>
        public static void InitializeUnit()
        {
            // Each assignment is guarded so that a delegate installed earlier stays in place. For
            // example, if GetWebContextProc already holds another delegate, only SetWebContextProc
            // and GetModuleFileNameProc are filled here.
            if (object.Equals(Borland.Vcl.Units.WebCntxt.GetWebContextProc, null))
                Borland.Vcl.Units.WebCntxt.GetWebContextProc =             new TGetWebContextProc(GetWebContext);
            if (object.Equals(Borland.Vcl.Units.WebCntxt.SetWebContextProc, null))
                Borland.Vcl.Units.WebCntxt.SetWebContextProc =             new TSetWebContextProc(SetWebContext);
            if (object.Equals(Borland.Vcl.Units.WebCntxt.GetModuleFileNameProc, null))
                Borland.Vcl.Units.WebCntxt.GetModuleFileNameProc =             new i(GetModuleFileName);
        }
    }
}
