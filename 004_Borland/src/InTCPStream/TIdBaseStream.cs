/*
 * Sends the four TStream operations (read, write, seek and set size) to abstract Id methods, so a
 * descendant implements each operation once through those. TInTCPStream adds only a field for its
 * TCP connection.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace InGlobal
{
    /// <summary>
    /// A stream whose reading, writing, seeking and sizing are done by the Id* methods a
    /// descendant supplies.
    /// </summary>
    [TUnitName("InGlobal")]
    public abstract class TIdBaseStream : TStream
    {
        protected internal abstract int IdRead(ref byte[] VBuffer, int AOffset, int ACount);

        protected internal abstract int IdWrite(byte[] ABuffer, int AOffset, int ACount);

        protected internal abstract long IdSeek(long AOffset, TSeekOrigin AOrigin);

        protected internal abstract void IdSetSize(long ASize);

        /// <summary>
        /// The buffer is passed by reference, so IdRead may swap in another array and the caller
        /// then sees that one; the count it returns is passed back unchanged.
        /// </summary>
        public override int Read(ref byte[] Buffer, int Offset, int Count)
        {
            return IdRead(ref Buffer, Offset, Count);
        }

        public override int Write(byte[] Buffer, int Offset, int Count)
        {
            return IdWrite(Buffer, Offset, Count);
        }

        public override long Seek(long Offset, TSeekOrigin Origin)
        {
            return IdSeek(Offset, Origin);
        }

        protected internal override void SetSize(long NewSize)
        {
            IdSetSize(NewSize);
        }
    }
}

namespace InTCPStream
{
    public partial class TInTCPStream
    {
        protected internal InTCPConnection.TInTCPConnection FConnection;
    }
}
