/*
 * Forces static initialization of the runtime, Classes, global, TCP connection, SysUtils and IO
 * handler units, in that order, then calls the empty Initialize.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
namespace InTCPStream.Units {
    public sealed class InTCPStream {
        static InTCPStream() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InTCPConnection.Units.InTCPConnection).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InIOHandler.Units.InIOHandler).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Private nested class that holds a single TInTCPStream reference in FStream.
        /// </summary>
        private class TCPStreamReference {
            private TInTCPStream FStream;
        }
        public static void Initialize() {
        }
    }
}
