using System;
using System.ComponentModel;
using Borland.Delphi;
using InIOHandler;
using InIOHandlerSocket;

namespace InTCPConnection
{
    /// <summary>
    /// One TCP connection: its IO handler does the reading and writing; Socket is the same handler
    /// seen as a socket handler.
    /// </summary>
    [TUnitName("InTCPConnection")]
    public class TInTCPConnection : Component
    {
        protected internal TInIOHandler FIOHandler;

        public TInTCPConnection(TInIOHandler AIOHandler)
        {
            FIOHandler = AIOHandler;
        }

        [Browsable(false)]
        public TInIOHandler IOHandler
        {
            get { return FIOHandler; }
        }

        [Browsable(false)]
        public TInIOHandlerSocket Socket
        {
            get { return FIOHandler as TInIOHandlerSocket; }
        }

        public bool Connected()
        {
            return FIOHandler != null && FIOHandler.Connected();
        }

        public void Disconnect()
        {
            if (FIOHandler != null)
                FIOHandler.Close();
        }
    }
}
