/*
 * Turns base64 text into bytes. DecodeToBytes keeps only the 64 alphabet characters, so '='
 * padding, line breaks and anything else fall away. It then pads the kept text to a multiple of
 * four and decodes it with Convert.FromBase64String. MetaClass is the class reference for this
 * type, and its Create makes a new decoder.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using InCoder;

namespace InCoderMIME
{
    /// <summary>The MIME (base64) decoder. Characters outside the base64 alphabet are skipped.</summary>
    [TUnitName("InCoderMIME")]
    public class TIdDecoderMIME : TIdDecoder
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaClass : TClassReference
        {
            public static MetaClass Instance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TIdDecoderMIME).TypeHandle;
            }

            static MetaClass()
            {
                Instance = new TIdDecoderMIME.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIdDecoderMIME).TypeHandle);
            }

            public virtual object Create()
            {
                return new TIdDecoderMIME();
            }
        }

        public TIdDecoderMIME()
        {
        }

        protected internal override byte[] DecodeToBytes(string AIn)
        {
            StringBuilder LClean = new StringBuilder(AIn.Length);
            foreach (char C in AIn)
            {
                if ((C >= 'A' && C <= 'Z') || (C >= 'a' && C <= 'z') || (C >= '0' && C <= '9') || C == '+' || C == '/')
                    LClean.Append(C);
            }
            // Padding is implied by the length; a lone trailing character carries no whole byte.
            int LRemainder = LClean.Length % 4;
            // Example: 10 kept characters leave remainder 2, so two '=' make 12 characters, which
            // decode to 7 bytes. 9 kept characters leave remainder 1, so one is dropped and 8
            // decode to 6 bytes.
            if (LRemainder == 1)
                LClean.Length = LClean.Length - 1;
            else if (LRemainder > 1)
                LClean.Append('=', 4 - LRemainder);
            return Convert.FromBase64String(LClean.ToString());
        }
    }
}
