/*
 * Presents a TCP connection as a stream. Reads and writes go straight to the connection's IO
 * handler, while seeking always returns 0 and setting the size does nothing.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using InGlobal;
using InTCPConnection;

namespace InTCPStream
{
	[TUnitNameAttribute("InTCPStream")]
	public partial class TInTCPStream : TIdBaseStream
	{
        protected internal override int IdRead(ref byte[] VBuffer, int AOffset, int ACount)
        {
            if (AOffset != 0)
            {
                InGlobal.Units.InGlobal.ToDo();
            }
            // Asks the handler for exactly ACount bytes, and reports ACount as the number read
            // instead of a count taken from the handler.
            this.Connection.IOHandler.ReadBytes(ref VBuffer, ACount, false);
            int num = ACount;
            return num;
        }

        protected internal override int IdWrite([In] byte[] ABuffer, int AOffset, int ACount)
        {
            // The handler takes the count before the offset; the full ACount is always reported as
            // written.
            this.Connection.IOHandler.Write(ABuffer, ACount, AOffset);
            int num = ACount;
            return num;
        }

        protected internal override long IdSeek([In] long AOffset, TSeekOrigin AOrigin)
        {
            long num = 0L;
            return num;
        }

        protected internal override void IdSetSize(long ASize)
        {
        }

        /// <summary>
        /// The connection is fixed at construction, because Connection has no setter.
        /// </summary>
        public TInTCPStream(TInTCPConnection AConnection)
        {
            this.FConnection = AConnection;
        }

        [Browsable(false)]
        public TInTCPConnection Connection
        {
            get
            {
                TInTCPConnection FConnection = this.FConnection;
                return FConnection;
            }
        }

        static TInTCPStream()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InTCPStream.Units.InTCPStream).TypeHandle);
        }
    }
}
