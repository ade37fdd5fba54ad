/*
 * Holds the process-wide Application request handler and a shutdown exception handler field. The
 * static constructor resets Application to null before forcing the dependent units' class
 * constructors. GetRequestHandler hands back whatever Application holds at the time of the call,
 * which NETHandlerApp fills with a TDotNETApplication.
 */
using Borland.Vcl;

namespace Borland.Vcl.Units 
{
    public sealed partial class WebBroker
    {
        /// <summary> <br/> <i> (Process global) </i><br/> <br/> </summary>
        public static THandleShutdownException HandleShutdownException;

        static WebBroker()
        {
            // Application starts as null here, so it stays null until another unit, such as
            // NETHandlerApp, assigns it.
            Application = null;

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WebReq).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BrkrConst).TypeHandle);

            /*module initializer*/
            InitializeUnit();
        }

        /// <summary>
        /// Returns Application typed as TWebRequestHandler. It returns null when no application has
        /// been assigned yet.
        /// </summary>
        internal static TWebRequestHandler GetRequestHandler()
        {
            TWebRequestHandler Result;
            Result = Application;
            return Result;
        }

        /// <summary>
        /// Unit initializer.
        /// </summary>
        public static void InitializeUnit()
        {
        }
    }
}
