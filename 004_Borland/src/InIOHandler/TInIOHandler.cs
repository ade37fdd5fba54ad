using System;
using System.ComponentModel;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using InIntercept;

namespace InIOHandler
{
    /// <summary>
    /// Reads and writes a connection's bytes. Reads are buffered, so ReadLn and ReadBytes can be
    /// mixed; every write goes through the intercept (if any) before it reaches the transport.
    /// Descendants supply the transport (ReadFromSource, WriteDirect, Close, Connected).
    /// </summary>
    [TUnitName("InIOHandler")]
    public abstract class TInIOHandler : Component
    {
        protected internal TIdConnectionIntercept FIntercept;
        /// <summary>Bytes read from the transport and not yet handed out.</summary>
        protected internal byte[] FInputBuffer = new byte[0];
        protected internal int FInputStart;
        protected internal int FInputEnd;

        protected TInIOHandler()
        {
        }

        /// <summary>
        /// Reads what the transport has (waiting for at least one byte); returns the count read,
        /// 0 when the peer closed the connection.
        /// </summary>
        protected internal abstract int ReadFromSource(byte[] ABuffer, int AOffset, int ACount);

        protected internal abstract void WriteDirect(byte[] ABuffer, int AOffset, int ACount);

        public abstract bool Connected();

        public abstract void Close();

        [Browsable(false)]
        public TIdConnectionIntercept Intercept
        {
            get { return FIntercept; }
            set { FIntercept = value; }
        }

        /// <summary>
        /// Fills the input buffer with one more read from the transport; false when the peer has
        /// closed the connection.
        /// </summary>
        protected internal bool FillInputBuffer()
        {
            byte[] LChunk = new byte[8192];
            int LRead = ReadFromSource(LChunk, 0, LChunk.Length);
            if (LRead <= 0)
                return false;
            if (LRead < LChunk.Length)
                Array.Resize(ref LChunk, LRead);
            if (FIntercept != null)
                FIntercept.Receive(ref LChunk);
            int LLen = LChunk == null ? 0 : LChunk.Length;
            int LHave = FInputEnd - FInputStart;
            byte[] LNew = new byte[LHave + LLen];
            Buffer.BlockCopy(FInputBuffer, FInputStart, LNew, 0, LHave);
            if (LLen > 0)
                Buffer.BlockCopy(LChunk, 0, LNew, LHave, LLen);
            FInputBuffer = LNew;
            FInputStart = 0;
            FInputEnd = LNew.Length;
            return true;
        }

        /// <summary>
        /// Reads one line ended by LF (a CR before it is dropped), as 8-bit characters. Throws
        /// EIdConnClosedGracefully when the peer closes before any byte of the line arrives; a last
        /// line without an end is returned as it is.
        /// </summary>
        public string ReadLn()
        {
            while (true)
            {
                for (int i = FInputStart; i < FInputEnd; i++)
                {
                    if (FInputBuffer[i] == 10)
                    {
                        int LLen = i - FInputStart;
                        if (LLen > 0 && FInputBuffer[i - 1] == 13)
                            LLen--;
                        string LResult = Encoding.GetEncoding(28591).GetString(FInputBuffer, FInputStart, LLen);
                        FInputStart = i + 1;
                        return LResult;
                    }
                }
                if (!FillInputBuffer())
                {
                    if (FInputEnd > FInputStart)
                    {
                        string LResult = Encoding.GetEncoding(28591).GetString(FInputBuffer, FInputStart, FInputEnd - FInputStart);
                        FInputStart = FInputEnd;
                        return LResult;
                    }
                    throw new InException.EIdConnClosedGracefully("Connection Closed Gracefully.");
                }
            }
        }

        /// <summary>
        /// Reads exactly AByteCount bytes into VBuffer (appended to its end when AAppend is true,
        /// else replacing it). A negative count reads until the peer closes the connection.
        /// </summary>
        public void ReadBytes(ref byte[] VBuffer, int AByteCount, bool AAppend = true)
        {
            if (AByteCount < 0)
            {
                while (FillInputBuffer())
                {
                }
                AByteCount = FInputEnd - FInputStart;
            }
            while (FInputEnd - FInputStart < AByteCount)
            {
                if (!FillInputBuffer())
                    throw new InException.EIdConnClosedGracefully("Connection Closed Gracefully.");
            }
            int LOld = (AAppend && VBuffer != null) ? VBuffer.Length : 0;
            byte[] LResult = new byte[LOld + AByteCount];
            if (LOld > 0)
                Buffer.BlockCopy(VBuffer, 0, LResult, 0, LOld);
            Buffer.BlockCopy(FInputBuffer, FInputStart, LResult, LOld, AByteCount);
            FInputStart += AByteCount;
            VBuffer = LResult;
        }

        /// <summary>
        /// Writes ALength bytes of ABuffer from AOffset (all that follow AOffset when ALength is
        /// negative), through the intercept.
        /// </summary>
        public void Write(byte[] ABuffer, int ALength = -1, int AOffset = 0)
        {
            if (ABuffer == null)
                return;
            if (ALength < 0)
                ALength = ABuffer.Length - AOffset;
            if (ALength <= 0)
                return;
            byte[] LBuffer = new byte[ALength];
            Buffer.BlockCopy(ABuffer, AOffset, LBuffer, 0, ALength);
            if (FIntercept != null)
                FIntercept.Send(ref LBuffer);
            if (LBuffer != null && LBuffer.Length > 0)
                WriteDirect(LBuffer, 0, LBuffer.Length);
        }

        /// <summary>Writes the string as 8-bit characters.</summary>
        public void Write(string AOut)
        {
            if (!string.IsNullOrEmpty(AOut))
                Write(Encoding.GetEncoding(28591).GetBytes(AOut));
        }

        /// <summary>Writes ASize bytes of the stream from its current position (all that remain when ASize is 0 or less).</summary>
        public void Write(TStream AStream, long ASize = 0)
        {
            if (AStream == null)
                return;
            if (ASize <= 0)
                ASize = AStream.Size - AStream.Position;
            byte[] LChunk = new byte[32768];
            while (ASize > 0)
            {
                int LWant = (int)Math.Min(ASize, LChunk.Length);
                int LRead = AStream.Read(ref LChunk, 0, LWant);
                if (LRead <= 0)
                    break;
                Write(LChunk, LRead, 0);
                ASize -= LRead;
            }
        }
    }
}
