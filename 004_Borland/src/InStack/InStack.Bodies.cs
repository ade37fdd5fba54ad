/*
 * Supplies the three usual exception constructors (message only, none, and message with inner
 * exception) for four exception classes of the socket stack. Each one passes its arguments
 * straight to its base class.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace InStack
{
    public partial class EInStackError
    {
        public EInStackError([In] string AMsg) : base(AMsg)
        {
        }

        public EInStackError()
        {
        }

        public EInStackError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public partial class EIdIPVersionUnsupported
    {
        public EIdIPVersionUnsupported([In] string AMsg) : base(AMsg)
        {
        }

        public EIdIPVersionUnsupported()
        {
        }

        public EIdIPVersionUnsupported(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public partial class EIdSocketError
    {
        public EIdSocketError([In] string AMsg) : base(AMsg)
        {
        }

        public EIdSocketError()
        {
        }

        /// <summary>
        /// This form keeps the failure it wraps as InnerException; BuildException relies on it to
        /// turn a SocketException into EIdSocketError, with the error code in the message.
        /// </summary>
        public EIdSocketError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public partial class EIdNotASocket
    {
        public EIdNotASocket([In] string AMsg) : base(AMsg)
        {
        }

        public EIdNotASocket()
        {
        }

        public EIdNotASocket(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
