// Class reference (metaclass) of TIWFileParser, which callers name as TIWFileParser.kj and no file of the
// parts declared: the multipart file parser; it is registered as a content parser.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWNETFileParser
{
    public partial class TIWFileParser
    {
        /// <summary>
        /// Class reference for TIWFileParser: bnl holds the one instance, made before TIWFileParser's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class kj : Borland.Vcl.TAbstractContentParser.__ClassType
        {
            public static kj bnl;

            public kj()
            {
                FInstanceTypeHandle = typeof(TIWFileParser).TypeHandle;
                FClassParent = Borland.Vcl.TAbstractContentParser.__ClassType.Instance;
            }

            static kj()
            {
                bnl = new TIWFileParser.kj();
                RuntimeHelpers.RunClassConstructor(typeof(TIWFileParser).TypeHandle);
            }

            public override object Create(Borland.Vcl.TWebRequest AWebRequest)
            {
                return new TIWFileParser(AWebRequest);
            }

            // The parser takes multipart form posts; other bodies go on to the next parser.
            public override bool CanParse(Borland.Vcl.TWebRequest AWebRequest)
            {
                return Borland.Vcl.Units.SysUtils.AnsiPos("multipart/form-data", Borland.Vcl.Units.SysUtils.LowerCase(AWebRequest.ContentType)) == 1;
            }
        }
    }
}
