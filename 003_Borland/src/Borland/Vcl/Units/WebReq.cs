/*
 * Keeps the web context and the list of available web modules per thread, and plugs its accessors
 * into WebCntxt. The static constructor runs WebCntxt's initializer before calling Initialization.
 * Initialization fills each WebCntxt callback only if it is still null, so callbacks set earlier
 * elsewhere are kept. After that, WebCntxt.WebContext() returns whatever SetWebContext last stored
 * on the calling thread.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace Borland.Vcl.Units
{
    public sealed partial class WebReq
    {
        /// <summary>
        /// ThreadStatic: each thread has its own value, starting as null, so a context set on one
        /// thread is not seen on others.
        /// </summary>
        [ThreadStatic]
        internal static TAbstractWebContext WebContext;
        /// <summary>
        /// Also per thread, and null on any thread that has not assigned it, so lookups there find
        /// nothing.
        /// </summary>
        [ThreadStatic]
        internal static TWebModuleList AvailableWebModules;
        public static WebRequestHandlerDelegate WebRequestHandlerProc;


        static WebReq()
        {
            RuntimeHelpers.RunClassConstructor(typeof(WebReq).TypeHandle);
            WebRequestHandlerProc = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SyncObjs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
            // Must come before Initialization, because WebCntxt's initializer nulls
            // GetModuleFileNameProc and would otherwise erase the callback installed at the end.
            RuntimeHelpers.RunClassConstructor(typeof(WebCntxt).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BrkrConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WebConst).TypeHandle);
            Initialization();
        }


        internal static TAbstractWebContext GetWebContext()
        {
            TAbstractWebContext LResult = WebContext;
            return LResult;
        }


        internal static void SetWebContext(TAbstractWebContext AWebContext)
        {
            WebContext = AWebContext;
        }


        /// <summary>
        /// Asks the delegate for the handler on every call and returns null when
        /// WebRequestHandlerProc is unset.
        /// </summary>
        public static TWebRequestHandler WebRequestHandler()
        {
            TWebRequestHandler LResult;
            if (WebRequestHandlerProc != null)
            {
                LResult = WebRequestHandlerProc();
            }
            else
            {
                LResult = null;
            }
            return LResult;
        }


        /// <summary>
        /// Returns null when the calling thread has no module list. When the list exists but has no
        /// match, the name is recorded as unresolved before null is returned.
        /// </summary>
        internal static Component FindWebModuleComponent([In] string Name)
        {
            Component LResult;
            if (AvailableWebModules != null)
            {
                LResult = AvailableWebModules.FindModuleName(Name);
                if (LResult == null)
                {
                    AvailableWebModules.RecordUnresolvedName(Name);
                }
            }
            else
            {
                LResult = null;
            }
            return LResult;
        }


        /// <summary>
        /// Returns true for any name; the argument is not read.
        /// </summary>
        internal static bool IsUniqueGlobalWebComponentName([In] string Name)
        {
            bool LResult = true;
            return LResult;
        }


        /// <summary>
        /// Returns null, the default for string.
        /// </summary>
        internal static string ImplGetModuleFileName()
        {
            string LResult = default;
            return LResult;
        }


        public static void Initialization()
        {
            if (WebCntxt.GetWebContextProc == null)
            {
                WebCntxt.GetWebContextProc = new TGetWebContextProc(GetWebContext);
            }
            if (WebCntxt.SetWebContextProc == null)
            {
                WebCntxt.SetWebContextProc = new TSetWebContextProc(SetWebContext);
            }
            if (WebCntxt.GetModuleFileNameProc == null)
            {
                WebCntxt.GetModuleFileNameProc = new TFileNameCallback(ImplGetModuleFileName);
            }
        }


    }

}
