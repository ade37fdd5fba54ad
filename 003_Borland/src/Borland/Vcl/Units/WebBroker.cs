/*
 * Holds the process-wide web application reference and hands it out as the request handler. The
 * static constructor clears Application, runs the units it depends on, then calls the empty
 * Initialization.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace Borland.Vcl.Units
{
    public sealed partial class WebBroker
    {
        static WebBroker()
        {
            RuntimeHelpers.RunClassConstructor(typeof(WebBroker).TypeHandle);
            // Reading WebBroker.Application from another unit triggers this constructor first, so
            // this reset always comes before such a unit can assign it.
            Application = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WebReq).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BrkrConst).TypeHandle);
            Initialization();
        }


        public static THandleShutdownException HandleShutdownException;
        public static TWebApplication Application;


        internal static TWebRequestHandler WebRequestHandler()
        {
            // Returns the shared Application, typed as a TWebRequestHandler; null until something
            // assigns Application.
            TWebRequestHandler LResult = Application;
            return LResult;
        }


        public static void Initialization()
        {
        }


    }

}
