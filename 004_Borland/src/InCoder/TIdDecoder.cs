using System;
using System.ComponentModel;
using System.Text;
using Borland.Delphi;

namespace InCoder
{
    /// <summary>Base of the decoders: turns encoded text back into the bytes it stands for.</summary>
    [TUnitName("InCoder")]
    public abstract class TIdDecoder : Component
    {
        /// <summary>The bytes AIn stands for.</summary>
        protected internal abstract byte[] DecodeToBytes(string AIn);

        /// <summary>
        /// Decodes AIn with a decoder of the class Self (a class reference of a TIdDecoder
        /// descendant); the bytes are returned as 8-bit characters.
        /// </summary>
        [TMethod(MethodKind.Static)]
        public static string DecodeString(TClass Self, string AIn)
        {
            TIdDecoder LDecoder = (TIdDecoder)Activator.CreateInstance(Self.InstanceType);
            try
            {
                byte[] LBytes = LDecoder.DecodeToBytes(AIn ?? "");
                return Encoding.GetEncoding(28591).GetString(LBytes);
            }
            finally
            {
                LDecoder.Dispose();
            }
        }
    }
}
