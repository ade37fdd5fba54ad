/*
 * Makes sure a process-wide web application object exists as soon as this class is first used. The
 * static constructor clears b8f74e9fbfc871f4, forces the class constructors of the units it relies
 * on, WebBroker among them, and then calls InitializeUnit, which calls EnsureApplication.
 * EnsureApplication creates a TDotNETApplication only when WebBroker.Application is still null, so
 * an application assigned earlier is kept.
 */
using Borland.Vcl;

namespace Borland.Vcl.Units 
{
    public sealed partial class NETHandlerApp
    {
        public static y DispatchThread;
        /// <summary> <br/> <i> (Process global) </i><br/> <br/> </summary>
        public static TDotNETFactory GHandlerFactory;

        static NETHandlerApp()
        {
            b8f74e9fbfc871f4 = null;

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SyncObjs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
            // WebBroker's class constructor resets Application to null, and forcing it here makes
            // that reset happen before InitializeUnit reads and possibly sets the field.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WebBroker).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NETHandlerHTTP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BrkrConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WebReq).TypeHandle);

            /*module initializer*/
            InitializeUnit();
        }
        
        /// <summary>
        /// Calling this again has no effect once Application holds a value, because a new
        /// TDotNETApplication with a null owner is created only in the null case.
        /// </summary>
        internal static void EnsureApplication()
        {
            if (WebBroker.Application == null)
                WebBroker.Application = new TDotNETApplication(null);
        }

        /// <summary>
        /// Unit initializer.
        /// </summary>
        public static void InitializeUnit()
        {
            EnsureApplication();
        }
    }
}
