/*
 * Holds replaceable callbacks for getting and setting the current web context, the end user and
 * the module file name. WebContext reads the context through the getter. Only
 * GetModuleFileNameProc is reset here; WebReq fills in the callbacks that are still null.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace Borland.Vcl.Units
{
    public sealed class WebCntxt
    {
        static WebCntxt()
        {
            RuntimeHelpers.RunClassConstructor(typeof(WebCntxt).TypeHandle);
            // WebReq triggers this initializer before its own Initialization, so this reset cannot
            // erase the callback WebReq installs.
            GetModuleFileNameProc = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
            Initialization();
        }


        public static TGetWebContextProc GetWebContextProc;


        public static TSetWebContextProc SetWebContextProc;


        public static TGetWebEndUserProc GetWebEndUserProc;


        public static TFileNameCallback GetModuleFileNameProc;


        public static TAbstractWebContext WebContext()
        {
            TAbstractWebContext LResult;
            // With no getter installed, the context is reported as null instead of raising an
            // error.
            if (GetWebContextProc != null)
            {
                LResult = GetWebContextProc();
            }
            else
            {
                LResult = null;
            }
            return LResult;
        }


        public static void Initialization()
        {
        }


    }

}
