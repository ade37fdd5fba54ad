// Class reference (metaclass) of TIWServer, which callers name as TIWServer.MetaTIWServer and no file of the
// parts declared: the server dispatcher; its class methods (Exec, Start, ServeMessage, DetermineBrowser...) take it as Self.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWServer
{
    public partial class TIWServer
    {
        /// <summary>
        /// Class reference for TIWServer: MetaTIWServer.Instance holds the one instance, made before TIWServer's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWServer : Borland.Vcl.TCustomWebDispatcher.__ClassType
        {
            public static MetaTIWServer Instance;

            public MetaTIWServer()
            {
                FInstanceTypeHandle = typeof(TIWServer).TypeHandle;
                FClassParent = Borland.Vcl.TCustomWebDispatcher.__ClassType.Instance;
            }

            static MetaTIWServer()
            {
                Instance = new TIWServer.MetaTIWServer();
                RuntimeHelpers.RunClassConstructor(typeof(TIWServer).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWServer(AOwner);
            }
        }
    }
}
