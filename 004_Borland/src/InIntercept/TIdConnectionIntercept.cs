using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace InIntercept
{
    /// <summary>
    /// Sits between a connection's IO handler and the socket: every buffer the handler sends goes
    /// through Send, every buffer it receives through Receive, before the socket (or the reader)
    /// sees it. The base class passes the buffers on unchanged; a descendant may change, delay or
    /// count them (the HTTP server's throttler delays them).
    /// </summary>
    [TUnitName("InIntercept")]
    public class TIdConnectionIntercept : Component
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTIdConnectionIntercept : TClassReference
        {
            /// <summary>The single class reference of TIdConnectionIntercept.</summary>
            public static MetaTIdConnectionIntercept Instance;

            public MetaTIdConnectionIntercept()
            {
                FInstanceTypeHandle = typeof(TIdConnectionIntercept).TypeHandle;
            }

            static MetaTIdConnectionIntercept()
            {
                Instance = new TIdConnectionIntercept.MetaTIdConnectionIntercept();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIdConnectionIntercept).TypeHandle);
            }

            public virtual object Create()
            {
                return new TIdConnectionIntercept();
            }

            public virtual object Create(Component AOwner)
            {
                return new TIdConnectionIntercept(AOwner);
            }
        }

        public TIdConnectionIntercept()
        {
        }

        public TIdConnectionIntercept(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
        }

        /// <summary>
        /// Called with each outgoing buffer before it is written to the socket; the handler writes
        /// whatever the buffer holds when this returns.
        /// </summary>
        public virtual void Send(ref byte[] ABuffer)
        {
        }

        /// <summary>
        /// Called with each buffer read from the socket before it reaches the reader.
        /// </summary>
        public virtual void Receive(ref byte[] ABuffer)
        {
        }
    }
}
