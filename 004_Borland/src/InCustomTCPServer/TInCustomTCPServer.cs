/*
 * Runs a threaded TCP server. Setting Active to true calls Startup, which opens one TcpListener
 * per binding and gives each a background thread running ListenLoop. Each accepted socket gets its
 * own background thread in ServeConnection, which wraps it in a context and calls DoConnect. It
 * then repeats DoExecute while the server is active, the peer is connected and DoExecute returns
 * true. FListeners and FContexts are shared by these threads and touched only under FLock, so
 * Shutdown can stop every listener and disconnect every open connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Borland.Delphi;
using Borland.Vcl;
using InContext;
using InIOHandlerSocket;
using InSocketHandle;
using InTCPConnection;

namespace InCustomTCPServer
{
    public delegate void TIdServerThreadEvent(TInContext AContext);

    /// <summary>
    /// A TCP server: while Active it listens on each of its Bindings (on DefaultPort on every
    /// interface when there are none) and serves every accepted connection on a thread of its own:
    /// OnConnect, then DoExecute as long as it asks for more and the peer stays connected, then the
    /// connection is closed.
    /// </summary>
    [TUnitName("InCustomTCPServer")]
    public class TInCustomTCPServer : Component
    {
        protected internal TInSocketHandles FBindings;
        protected internal ushort FDefaultPort;
        protected internal bool FActive;
        protected internal TIdServerThreadEvent FOnConnect;
        protected internal readonly List<TcpListener> FListeners = new List<TcpListener>();
        protected internal readonly List<TInContext> FContexts = new List<TInContext>();
        protected internal readonly object FLock = new object();

        public TInCustomTCPServer()
        {
            InitComponent();
        }

        public TInCustomTCPServer(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            InitComponent();
        }

        protected internal virtual void InitComponent()
        {
            FBindings = new TInSocketHandles(this);
        }

        [Browsable(false)]
        public bool Active
        {
            get { return FActive; }
            set
            {
                // Setting the current value again does nothing.
                if (value == FActive)
                    return;
                if (value)
                    Startup();
                else
                    Shutdown();
            }
        }

        public TInSocketHandles Bindings
        {
            get { return FBindings; }
        }

        public ushort DefaultPort
        {
            get { return FDefaultPort; }
            set
            {
                FDefaultPort = value;
                FBindings.DefaultPort = value;
            }
        }

        public TIdServerThreadEvent get_OnConnect()
        {
            return FOnConnect;
        }

        public void set_OnConnect(TIdServerThreadEvent Value)
        {
            FOnConnect = Value;
        }

        /// <summary>
        /// Opens a listener on every binding. If one cannot be opened, those already open are
        /// closed again and the socket error is raised as EIdCouldNotBindSocket.
        /// </summary>
        protected internal virtual void Startup()
        {
            // With no bindings one is added, so the server still listens when none were set up.
            if (FBindings.Count == 0)
                FBindings.Add();
            try
            {
                for (int i = 0; i < FBindings.Count; i++)
                {
                    TInSocketHandle LBinding = FBindings[i];
                    IPAddress LAddress = (LBinding.IP == "" || LBinding.IP == "0.0.0.0") ? IPAddress.Any : IPAddress.Parse(LBinding.IP);
                    TcpListener LListener = new TcpListener(LAddress, LBinding.Port);
                    try
                    {
                        LListener.Start();
                    }
                    catch (SocketException E)
                    {
                        // Only socket errors become EIdCouldNotBindSocket; the outer catch then
                        // closes listeners opened for earlier bindings.
                        throw new InException.EIdCouldNotBindSocket(string.Format("Could not bind socket. Address and port are already in use. ({0}:{1}: {2})", LAddress, LBinding.Port, E.Message));
                    }
                    lock (FLock)
                        FListeners.Add(LListener);
                    // The actual port is written back, so a binding on port 0 ends up holding the
                    // port the system picked.
                    LBinding.Port = (ushort)((IPEndPoint)LListener.LocalEndpoint).Port;
                    Thread LThread = new Thread(ListenLoop);
                    LThread.IsBackground = true;
                    LThread.Name = "Listener " + LAddress + ":" + LBinding.Port;
                    LThread.Start(LListener);
                }
                // Active turns true only after every listener has started.
                FActive = true;
            }
            catch
            {
                Shutdown();
                throw;
            }
        }

        /// <summary>Stops listening and closes every connection still open.</summary>
        protected internal virtual void Shutdown()
        {
            // Cleared first, so each serving loop stops after its current DoExecute.
            FActive = false;
            TcpListener[] LListeners;
            TInContext[] LContexts;
            // Both lists are copied under the lock and acted on outside it, so the finally blocks
            // in ServeConnection, which take the same lock, are not held up while connections
            // close.
            lock (FLock)
            {
                LListeners = FListeners.ToArray();
                FListeners.Clear();
                LContexts = FContexts.ToArray();
            }
            foreach (TcpListener LListener in LListeners)
                LListener.Stop();
            foreach (TInContext LContext in LContexts)
                LContext.Connection.Disconnect();
        }

        private void ListenLoop(object AListener)
        {
            TcpListener LListener = (TcpListener)AListener;
            // Runs until Stop makes AcceptSocket throw one of the caught exceptions, which ends
            // this thread.
            while (true)
            {
                Socket LSocket;
                try
                {
                    LSocket = LListener.AcceptSocket();
                }
                catch (SocketException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                catch (InvalidOperationException)
                {
                    break;
                }
                Thread LThread = new Thread(ServeConnection);
                LThread.IsBackground = true;
                LThread.Start(LSocket);
            }
        }

        private void ServeConnection(object ASocket)
        {
            Socket LSocket = (Socket)ASocket;
            // Each connection gets its own IO handler, connection and context; registering the
            // context lets Shutdown reach it.
            TInContext LContext = new TInContext(new TInTCPConnection(new TInIOHandlerSocket(LSocket)));
            lock (FLock)
                FContexts.Add(LContext);
            try
            {
                DoConnect(LContext);
                while (FActive && LContext.Connection.Connected())
                {
                    if (!DoExecute(LContext))
                        break;
                }
            }
            catch (Exception)
            {
                // A failure on one connection ends that connection only.
            }
            finally
            {
                // Removed and disconnected however serving ended: normally, by an exception, or
                // through Shutdown.
                lock (FLock)
                    FContexts.Remove(LContext);
                LContext.Connection.Disconnect();
            }
        }

        protected internal virtual void DoConnect(TInContext AContext)
        {
            if (FOnConnect != null)
                FOnConnect(AContext);
        }

        /// <summary>Serves the connection once; false ends it.</summary>
        protected internal virtual bool DoExecute(TInContext AContext)
        {
            // With this base result a connection gets DoConnect and is then closed.
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing an active server shuts it down first.
            if (disposing && FActive)
                Shutdown();
            base.Dispose(disposing);
        }
    }
}
