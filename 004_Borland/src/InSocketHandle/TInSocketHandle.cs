using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace InSocketHandle
{
    public delegate void TInSocketHandleEvent(TInSocketHandle AHandle);

    /// <summary>
    /// One binding of a server: the IP address and port it listens on. An empty IP or "0.0.0.0"
    /// means every interface; port 0 lets the system choose, and the chosen port is written back
    /// into Port once the server is listening.
    /// </summary>
    public partial class TInSocketHandle
    {
        public partial class MetaTInSocketHandle
        {
            public static TInSocketHandle.MetaTInSocketHandle Instance;
        }

        protected internal string FIP = "";
        protected internal ushort FPort;

        public TInSocketHandle(TCollection ACollection) : base(ACollection)
        {
            TInSocketHandles LHandles = ACollection as TInSocketHandles;
            if (LHandles != null)
                FPort = LHandles.DefaultPort;
        }

        public string IP
        {
            get { return FIP; }
            set { FIP = value ?? ""; }
        }

        public ushort Port
        {
            get { return FPort; }
            set { FPort = value; }
        }
    }

    /// <summary>
    /// The bindings of a server. A binding added takes the collection's DefaultPort, which the
    /// server keeps equal to its own DefaultPort.
    /// </summary>
    public partial class TInSocketHandles
    {
        public partial class MetaTInSocketHandles
        {
            public static TInSocketHandles.MetaTInSocketHandles Instance;
        }

        protected internal ushort FDefaultPort;

        public TInSocketHandles(Component AOwner) : base(AOwner, TInSocketHandle.MetaTInSocketHandle.Instance)
        {
        }

        public new TInSocketHandle Add()
        {
            return (TInSocketHandle)base.Add();
        }

        public new TInSocketHandle this[int Index]
        {
            get { return (TInSocketHandle)GetItem(Index); }
        }

        public ushort DefaultPort
        {
            get { return FDefaultPort; }
            set { FDefaultPort = value; }
        }
    }
}
