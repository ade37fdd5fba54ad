/*
 * Makes sure a shared web application object exists once this unit loads. The static constructor
 * runs its dependent units' initializers in a fixed order. It then calls Initialization, which
 * creates a TDotNETApplication in WebBroker.Application only if that field is still null.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Web.Hosting;


namespace Borland.Vcl.Units
{
    public sealed partial class NETHandlerApp
    {
        static NETHandlerApp()
        {
            RuntimeHelpers.RunClassConstructor(typeof(NETHandlerApp).TypeHandle);
            GApplication = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SyncObjs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
            // WebBroker's own initializer sets Application to null, so it must finish here, before
            // Initialization, or that reset would erase the object created below.
            RuntimeHelpers.RunClassConstructor(typeof(WebBroker).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NETHandlerHTTP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BrkrConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WebReq).TypeHandle);
            Initialization();
        }


        public static TThread DispatchThread;
        public static TDotNETFactory GHandlerFactory;
        public static TWebApplication GApplication;


        internal static void InitApplication()
        {
            // An application assigned earlier is kept, so repeated calls create at most one.
            if (WebBroker.Application == null)
            {
                WebBroker.Application = new TDotNETApplication(null);
            }
        }


        public static void Initialization()
        {
            InitApplication();
        }


    }

}
