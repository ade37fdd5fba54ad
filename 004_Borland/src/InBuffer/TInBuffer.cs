/*
 * Sets up a byte buffer whose state is a byte array that starts empty, a removal callback, and a
 * growth step that defaults to 2048. There is one constructor per setting. Each constructor sets
 * only its own field, so the others keep their defaults. Dispose drops the held bytes by putting
 * an empty array in their place. The file also declares two exceptions derived from EInException,
 * one for too much data and one for too little, each with message, no-argument and
 * message-plus-inner constructors.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using InException;

namespace InBuffer
{
    public partial class TInBuffer
    {
        public new partial class MetaTInBuffer
        {
            /// <summary>The single class reference of TInBuffer.</summary>
            public static TInBuffer.MetaTInBuffer Instance;
        }

        /// <summary>The bytes held, and what is told when bytes are taken out.</summary>
        protected internal byte[] FBytes = new byte[0];
        protected internal TInBufferBytesRemoved FOnBytesRemoved;
        /// <summary>
        /// Only the int constructor changes this value.
        /// </summary>
        protected internal int FGrowthFactor = 2048;

        public TInBuffer()
        {
        }

        public TInBuffer(TInBufferBytesRemoved AOnBytesRemoved)
        {
            FOnBytesRemoved = AOnBytesRemoved;
        }

        public TInBuffer(int AGrowthFactor)
        {
            FGrowthFactor = AGrowthFactor;
        }

        /// <summary>Holds the first ALength bytes of ABytes (all of them when ALength is negative).</summary>
        public TInBuffer([In] byte[] ABytes, [In] int ALength = -1)
        {
            // When ABytes is null, FBytes stays the empty array.
            if (ABytes != null)
            {
                // Clamps the length. For a 10-byte array, an ALength of -1 or 15 keeps all 10
                // bytes, 4 keeps the first 4, and 0 gives an empty buffer.
                if (ALength < 0 || ALength > ABytes.Length)
                    ALength = ABytes.Length;
                FBytes = new byte[ALength];
                // Copies into a new array, so later changes to the caller's array do not reach the
                // buffer.
                Buffer.BlockCopy(ABytes, 0, FBytes, 0, ALength);
            }
        }

        public virtual void Dispose()
        {
            // Uses an empty array rather than null, so FBytes is never left null.
            FBytes = new byte[0];
        }
    }

    public partial class EIdTooMuchDataInBuffer : InException.EInException
    {
        public new partial class du
        {
            /// <summary>The single class reference of EIdTooMuchDataInBuffer.</summary>
            public static EIdTooMuchDataInBuffer.du ana;
        }

        /// <summary>
        /// Carries the given message to the EInException base.
        /// </summary>
        public EIdTooMuchDataInBuffer([In] string AMsg) : base(AMsg)
        {
        }

        public EIdTooMuchDataInBuffer()
        {
        }

        public EIdTooMuchDataInBuffer(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public partial class EIdNotEnoughDataInBuffer : InException.EInException
    {
        public new partial class dv
        {
            /// <summary>The single class reference of EIdNotEnoughDataInBuffer.</summary>
            public static EIdNotEnoughDataInBuffer.dv anb;
        }

        /// <summary>
        /// Carries the given message to the EInException base.
        /// </summary>
        public EIdNotEnoughDataInBuffer([In] string AMsg) : base(AMsg)
        {
        }

        public EIdNotEnoughDataInBuffer()
        {
        }

        public EIdNotEnoughDataInBuffer(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
