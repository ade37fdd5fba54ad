// The error-code constructors of EIdSocketError and EIdNotASocket, which their class references
// (EIdSocketError.cn, EIdNotASocket.cm in IWServer/IWServerForAspNet40.Meta.cs) call and no file of
// the parts declared, and the type of their third parameter, EIdSocketErrorCreateErrorMarker,
// which no file declares either.
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace InStack
{
    /// <summary>
    /// The marker that picks the error-code (CreateError) constructor; the callers name no value
    /// but the default, 0.
    /// </summary>
    [TUnitName("InStack")]
    public enum EIdSocketErrorCreateErrorMarker : byte { }

    public partial class EIdSocketError
    {
        /// <summary>The socket error code the exception was raised with.</summary>
        internal int FLastError;

        public EIdSocketError([In] int AErr, [In] string AMsg, [In] EIdSocketErrorCreateErrorMarker AKind) : this(AMsg)
        {
            FLastError = AErr;
        }
    }

    public partial class EIdNotASocket
    {
        public EIdNotASocket([In] int AErr, [In] string AMsg, [In] EIdSocketErrorCreateErrorMarker AKind) : base(AErr, AMsg, AKind)
        {
        }
    }
}
