/*
 * Carries a connection's reads and writes directly over the TCP socket passed to the constructor
 * and held in FSocket. ReadFromSource turns a socket error or a disposed socket into a zero-byte
 * read, which callers cannot tell apart from the peer closing. WriteDirect repeats until every
 * byte has gone out. Close shuts down both directions before it closes the socket. PeerIP and Port
 * read the socket's endpoints and fall back to "" and 0 when there is no socket or no IP endpoint.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Borland.Delphi;
using InIOHandler;

namespace InIOHandlerSocket
{
    /// <summary>
    /// The IO handler of a connection carried by a TCP socket: reads and writes go straight to the
    /// socket.
    /// </summary>
    [TUnitName("InIOHandlerSocket")]
    public class TInIOHandlerSocket : TInIOHandler
    {
        protected internal Socket FSocket;

        public TInIOHandlerSocket(Socket ASocket)
        {
            FSocket = ASocket;
        }

        protected internal override int ReadFromSource(byte[] ABuffer, int AOffset, int ACount)
        {
            try
            {
                return FSocket.Receive(ABuffer, AOffset, ACount, SocketFlags.None);
            }
            catch (SocketException)
            {
                return 0;
            }
            catch (ObjectDisposedException)
            {
                return 0;
            }
        }

        protected internal override void WriteDirect(byte[] ABuffer, int AOffset, int ACount)
        {
            while (ACount > 0)
            {
                // Send may accept fewer bytes than asked, so the offset and count move on by the
                // amount sent until none are left; for 10 bytes sent as 6 and then 4, the second
                // call starts at offset 6 with count 4.
                int LSent = FSocket.Send(ABuffer, AOffset, ACount, SocketFlags.None);
                AOffset += LSent;
                ACount -= LSent;
            }
        }

        public override bool Connected()
        {
            return FSocket != null && FSocket.Connected;
        }

        public override void Close()
        {
            Socket LSocket = FSocket;
            if (LSocket == null)
                return;
            // Shutdown is tried only on a connected socket, and its socket or disposal errors are
            // swallowed so the Close below is still reached.
            try
            {
                if (LSocket.Connected)
                    LSocket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            LSocket.Close();
        }

        /// <summary>The peer's IP address, "" when unknown.</summary>
        public string PeerIP
        {
            get
            {
                IPEndPoint LEnd = FSocket == null ? null : FSocket.RemoteEndPoint as IPEndPoint;
                return LEnd == null ? "" : LEnd.Address.ToString();
            }
        }

        /// <summary>The local port the connection was accepted on.</summary>
        public int Port
        {
            get
            {
                IPEndPoint LEnd = FSocket == null ? null : FSocket.LocalEndPoint as IPEndPoint;
                return LEnd == null ? 0 : LEnd.Port;
            }
        }
    }
}
