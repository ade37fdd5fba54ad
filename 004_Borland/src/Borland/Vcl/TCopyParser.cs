using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    public class TCopyParser : IDisposable
    {
        /// <summary>
        /// Carries the copy flag, the accumulated result, the start of the pending span and a
        /// scratch AnsiString between TransferToToken and the static SkipBlanksInToken, which
        /// updates them by reference.
        /// </summary>
        private struct CopyState
        {
            public bool DoCopy;
            public string Result;
            public int S;
            public AnsiString Temp;
        }

        internal TStream FStream;
        internal TStream FOutStream;
        /// <summary>
        /// Absolute stream offset of FBuffer[0]; ReadBuffer adds each consumed prefix to it.
        /// </summary>
        internal int FOrigin;
        internal byte[] FBuffer;
        internal int FBufEnd;
        internal int FBufSize;
        internal int FSourcePtr;
        /// <summary>
        /// Index of the 0 sentinel that marks the end of scannable data; scanners stop there and
        /// trigger a refill.
        /// </summary>
        internal int FSourceEnd;
        internal int FTokenPtr;
        internal int FStringPtr;
        internal int FSourceLine;
        /// <summary>
        /// Real byte that the sentinel overwrote at FSourceEnd, put back before the buffer is
        /// shifted.
        /// </summary>
        internal byte FSaveChar;
        internal char FToken;
        protected internal bool Disposed_;

        internal void ReadBuffer()
        {
            // Must run before FSourcePtr is reset to 0, so that FOrigin keeps tracking the
            // absolute position of FBuffer[0].
            FOrigin = checked(FOrigin + FSourcePtr);
            // Restores the hidden byte so that the shifted tail includes it.
            FBuffer[FSourceEnd] = FSaveChar;
            int count = checked(FBufEnd - FSourcePtr);
            if (count != 0)
            {
                // Slides the unconsumed bytes [FSourcePtr, FBufEnd) to the front; for example,
                // with FSourcePtr 4000 and FBufEnd 4096, 96 bytes move to index 0.
                Array.Copy(FBuffer, FSourcePtr, FBuffer, 0, count);
            }
            FBufEnd = count;
            int free = checked(FBufSize - FBufEnd);
            byte[] data = new byte[free < 0 ? 0 : free];
            int read = FStream.Read(ref data, checked(FBufSize - FBufEnd));
            Array.Copy(data, 0, FBuffer, FBufEnd, read);
            FBufEnd = checked(FBufEnd + read);
            FSourcePtr = 0;
            FSourceEnd = FBufEnd;
            // A full buffer may end partway through a line, so the sentinel is pulled back to the
            // position LineStart gives for the last byte, and the tail is kept for the next
            // refill.
            if (FSourceEnd == FBufSize)
            {
                FSourceEnd = Borland.Vcl.Units.Classes.LineStart(FBuffer, checked(FSourceEnd - 1));
                // No usable line boundary fits in the buffer, which is reported as an error.
                if (FSourceEnd == 0 || FSourceEnd == FBufSize)
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "ResourceIdent1"));
                }
            }
            // Writes the sentinel. When the buffer is not full, FSourceEnd is below 4096, so the
            // index stays in range.
            FSaveChar = FBuffer[FSourceEnd];
            FBuffer[FSourceEnd] = 0;
        }

        /// <summary>
        /// Advances FSourcePtr past bytes up to 32, counting each LF in FSourceLine. With doCopy
        /// set, the skipped bytes are written out before each refill and once more at the end.
        /// </summary>
        internal void SkipBlanks(bool doCopy)
        {
            int start = FSourcePtr;
            while (true)
            {
                byte ch = FBuffer[FSourcePtr];
                if (ch == 0)
                {
                    if (doCopy)
                    {
                        // Flushes the skipped bytes now, because ReadBuffer shifts the buffer and
                        // would make start stale.
                        WriteOutput(start, -1);
                    }
                    ReadBuffer();
                    // Still a sentinel after the refill means the input is exhausted.
                    if (FBuffer[FSourcePtr] == 0)
                    {
                        return;
                    }
                    start = FSourcePtr;
                    continue;
                }
                if (ch == 10)
                {
                    FSourceLine = checked(FSourceLine + 1);
                }
                else if (ch > 32)
                {
                    break;
                }
                FSourcePtr = checked(FSourcePtr + 1);
            }
            if (doCopy)
            {
                WriteOutput(start, -1);
            }
        }

        /// <summary>
        /// Skips blanks, copying them only when copyBlanks is set, then reads one token. The
        /// token's text is copied only when doCopy is set. FTokenPtr marks where the token starts
        /// and FSourcePtr where it ends.
        /// </summary>
        internal char ReadToken(bool copyBlanks, bool doCopy)
        {
            SkipBlanks(copyBlanks);
            int p = FSourcePtr;
            FTokenPtr = p;
            char result;
            byte ch = FBuffer[p];
            if (ch == 10)
            {
                p = checked(p + 1);
                FSourceLine = checked(FSourceLine + 1);
                result = '\u0005';
            }
            else if ((ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z'))
            {
                byte next;
                do
                {
                    p = checked(p + 1);
                    next = FBuffer[p];
                }
                while ((next >= '0' && next <= '9') || (next >= 'A' && next <= 'Z') || next == '_' || (next >= 'a' && next <= 'z'));
                result = '\u0001';
            }
            else
            {
                result = (char)FBuffer[p];
                // At the sentinel the pointer stays put, so repeated reads keep returning '\0'.
                if (result != '\0')
                {
                    p = checked(p + 1);
                }
            }
            int start = FSourcePtr;
            FSourcePtr = p;
            if (doCopy)
            {
                WriteOutput(start, -1);
            }
            FToken = result;
            return result;
        }

        /// <summary>
        /// Collects up to length bytes starting at the current token. It stops early at a sentinel
        /// and refills while length remains and Token is not '\0'. For example, with length 5 and
        /// source "abcde fg", it returns "abcde" and leaves FSourcePtr after 'e'. Token and
        /// FTokenPtr are not re-read.
        /// </summary>
        internal string TransferTo(int length, bool doCopy)
        {
            AnsiString temp = default(AnsiString);
            int p;
            string result = "";
            do
            {
                p = FTokenPtr;
                while (length > 0 && FBuffer[p] != 0)
                {
                    p = checked(p + 1);
                    length = checked(length - 1);
                }
                if (doCopy && FOutStream != null)
                {
                    WriteOutput(FTokenPtr, checked(p - FTokenPtr));
                }
                Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, FTokenPtr, checked(p - FTokenPtr));
                result += Borland.Delphi.Units.System.AnsiStringToString(temp.Data);
                if (length > 0)
                {
                    ReadBuffer();
                }
            }
            while (length != 0 && Token != '\0');
            FSourcePtr = p;
            return result;
        }

        /// <summary>
        /// Gathers blanks and tokens after the current token until a token equal to until is read,
        /// tracking quotes so that matches inside quoted text are ignored. The matching token is
        /// left as Token and is not part of the result. For example, with until ';' and following
        /// text " := 'a;b';", the result is " := 'a;b'".
        /// </summary>
        internal string TransferToToken(char until, bool doCopy)
        {
            CopyState state = default(CopyState);
            state.DoCopy = doCopy;
            bool inDoubleQuote;
            bool inSingleQuote = false;
            inDoubleQuote = false;
            bool found = false;
            state.Result = "";
            while (!found && Token != '\0')
            {
                state.S = FSourcePtr;
                SkipBlanksInToken(ref state, this);
                // Appends the blanks still in the current buffer; SkipBlanksInToken has already
                // appended any blanks that came before a refill.
                if (state.S != FSourcePtr)
                {
                    Borland.Vcl.Units.CopyPrsr.SetString(ref state.Temp, FBuffer, state.S, checked(FSourcePtr - state.S));
                    state.Result = string.Concat(state.Result, Borland.Delphi.Units.System.AnsiStringToString(state.Temp.Data));
                }
                ReadToken(state.DoCopy, state.DoCopy);
                if (Token == '"')
                {
                    // A double quote opens or closes a double-quoted run only when no
                    // single-quoted run is open, and the same rule applies the other way round
                    // below.
                    inDoubleQuote = !(inDoubleQuote || inSingleQuote);
                }
                else if (Token == '\'')
                {
                    inSingleQuote = !(inSingleQuote || inDoubleQuote);
                }
                // A token other than a quote matches only outside quotes; a quote character
                // matches unless it lies inside the other kind of quote.
                if (Token != until || ((Token != '"' || inSingleQuote) && (Token != '\'' || inDoubleQuote) && (inDoubleQuote || inSingleQuote)))
                {
                    found = false;
                }
                else
                {
                    found = true;
                }
                if (!found)
                {
                    Borland.Vcl.Units.CopyPrsr.SetString(ref state.Temp, FBuffer, FTokenPtr, checked(FSourcePtr - FTokenPtr));
                    state.Result = string.Concat(state.Result, Borland.Delphi.Units.System.AnsiStringToString(state.Temp.Data));
                }
            }
            return state.Result;
        }

        /// <summary>
        /// Returns the text from the token start up to the first LF, CR or sentinel, then steps
        /// past a CR only, leaving an LF for the blank skipper. It then reads the next token
        /// through NextToken.
        /// </summary>
        internal string TransferToEOL(bool doCopy)
        {
            AnsiString temp = default(AnsiString);
            int p = FTokenPtr;
            while (FBuffer[p] != 0 && FBuffer[p] != 10 && FBuffer[p] != 13)
            {
                p = checked(p + 1);
            }
            Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, FTokenPtr, checked(p - FTokenPtr));
            string result = Borland.Delphi.Units.System.AnsiStringToString(temp.Data);
            if (FBuffer[p] == 13)
            {
                p = checked(p + 1);
            }
            FSourcePtr = p;
            if (doCopy)
            {
                WriteOutput(FTokenPtr, -1);
            }
            NextToken();
            return result;
        }

        /// <summary>
        /// Repeatedly appends the text from FTokenPtr to the sentinel and then reads a token, which
        /// refills the buffer. Scanning restarts at the position after that token, and the loop
        /// ends once the token read is '\0'.
        /// </summary>
        internal string TransferToEOF(bool doCopy)
        {
            string text = string.Empty;
            AnsiString temp = default(AnsiString);
            do
            {
                int p = FTokenPtr;
                while (FBuffer[p] != 0)
                {
                    p = checked(p + 1);
                }
                FSourcePtr = p;
                Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, FTokenPtr, checked(p - FTokenPtr));
                text += Borland.Delphi.Units.System.AnsiStringToString(temp.Data);
                if (doCopy)
                {
                    WriteOutput(FTokenPtr, -1);
                    NextToken();
                }
                else
                {
                    SkipToken(false);
                }
                FTokenPtr = FSourcePtr;
            }
            while (Token != '\0');
            return text;
        }

        /// <summary>
        /// Does nothing when no output stream is set. A length of -1 means "up to FSourcePtr".
        /// </summary>
        internal void WriteOutput(int start, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int length)
        {
            if (FOutStream != null)
            {
                if (length == -1)
                {
                    length = checked(FSourcePtr - start);
                }
                byte[] data = new byte[length < 0 ? 0 : length];
                Array.Copy(FBuffer, start, data, 0, length);
                FOutStream.WriteBuffer(data, length);
            }
        }

        /// <summary>
        /// Starts with an empty buffer whose sentinel sits at index 0, so the first SkipToken
        /// triggers ReadBuffer. Leading blanks are copied to the output but the first token is not.
        /// </summary>
        public TCopyParser(TStream Stream, TStream OutStream)
        {
            FStream = Stream;
            FOutStream = OutStream;
            FBuffer = new byte[4096];
            FBuffer[0] = 0;
            FBufEnd = 0;
            FBufSize = 4096;
            FSourcePtr = 0;
            FSourceEnd = 0;
            FTokenPtr = 0;
            FSourceLine = 0;
            SkipToken(true);
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Seeks the input back by the buffered bytes that follow the current token, so the
                // stream sits at the token start; for example, with FBufEnd 4096 and FTokenPtr 100
                // it seeks by -3996. Disposed_ makes this happen only once.
                FStream.Seek(checked(FTokenPtr - FBufEnd), TSeekOrigin.soCurrent);
                Disposed_ = true;
            }
        }

        public void CheckToken(char T)
        {
            if (Token != T)
            {
                // Each expected kind has its own resource message; any other character is put into
                // a format message.
                switch (T)
                {
                    case '\u0001':
                        Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "ResourceIdent2"));
                        break;
                    case '\u0002':
                        Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "ResourceIdent3"));
                        break;
                    case '\u0003':
                    case '\u0004':
                        Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "ResourceIdent4"));
                        break;
                    default:
                        ErrorFmt(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "ResourceIdent5"), new object[] { T });
                        break;
                }
            }
        }

        public void CheckTokenSymbol([System.Runtime.InteropServices.In] string S)
        {
            if (!TokenSymbolIs(S))
            {
                ErrorFmt(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "ResourceIdent6"), new object[] { S });
            }
        }

        public string CopyTo(int Length)
        {
            return TransferTo(Length, true);
        }

        public string CopyToToken(char AToken)
        {
            return TransferToToken(AToken, true);
        }

        public string CopyToEOL()
        {
            return TransferToEOL(true);
        }

        public string CopyToEOF()
        {
            return TransferToEOF(true);
        }

        public void CopyTokenToOutput()
        {
            WriteOutput(FTokenPtr, -1);
        }

        public void Error([System.Runtime.InteropServices.In] string Ident)
        {
            ErrorStr(Ident);
        }

        public void ErrorFmt([System.Runtime.InteropServices.In] string Ident, [System.Runtime.InteropServices.In] params object[] Args)
        {
            ErrorStr(Borland.Vcl.Units.SysUtils.Format(Ident, Args));
        }

        public void ErrorStr([System.Runtime.InteropServices.In] string Message)
        {
            // Every error path ends here, and the exception message includes FSourceLine.
            throw EParserError.CreateFmt(EParserError.MetaEParserError.Instance, Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "ResourceIdent7"), new object[] { Message, FSourceLine });
        }

        public char NextToken()
        {
            return ReadToken(true, true);
        }

        public char SkipToken(bool CopyBlanks)
        {
            return ReadToken(CopyBlanks, false);
        }

        public void SkipEOL()
        {
            if (Token == '\u0005')
            {
                while (FBuffer[FTokenPtr] == 10 || FBuffer[FTokenPtr] == 13)
                {
                    FTokenPtr = checked(FTokenPtr + 1);
                }
                FSourcePtr = FTokenPtr;
                if (FBuffer[FSourcePtr] != 0)
                {
                    NextToken();
                }
                else
                {
                    FToken = '\0';
                }
            }
        }

        public string SkipTo(int Length)
        {
            return TransferTo(Length, false);
        }

        public string SkipToToken(char AToken)
        {
            return TransferToToken(AToken, false);
        }

        public string SkipToEOL()
        {
            return TransferToEOL(false);
        }

        public string SkipToEOF()
        {
            return TransferToEOF(false);
        }

        public int SourcePos()
        {
            // Absolute offset of the current token; for example, with FOrigin 4000 and FTokenPtr
            // 20 it returns 4020.
            return checked(FOrigin + FTokenPtr);
        }

        /// <summary>
        /// Extends an identifier across dotted parts such as "Form1.Button1.Caption" and returns
        /// the whole dotted name. Each part after a dot must start with a letter or underscore.
        /// </summary>
        public string TokenComponentIdent()
        {
            CheckToken('\u0001');
            int p = FSourcePtr;
            while (FBuffer[p] == 46)
            {
                p = checked(p + 1);
                byte first = FBuffer[p];
                if (!((first >= 'A' && first <= 'Z') || first == '_' || (first >= 'a' && first <= 'z')))
                {
                    Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "ResourceIdent8"));
                }
                byte ch;
                do
                {
                    p = checked(p + 1);
                    ch = FBuffer[p];
                }
                while ((ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z'));
            }
            FSourcePtr = p;
            return TokenString();
        }

        [return: Borland.Delphi.Extended]
        public double TokenFloat()
        {
            return Borland.Vcl.Units.SysUtils.StrToFloat(TokenString());
        }

        public int TokenInt()
        {
            return Borland.Vcl.Units.SysUtils.StrToInt(TokenString());
        }

        /// <summary>
        /// The text runs from FTokenPtr to FSourcePtr, unless the token's one-character string
        /// equals this object's ToString(), in which case FStringPtr bounds it.
        /// </summary>
        public string TokenString()
        {
            int num;
            if (string.CompareOrdinal(FToken.ToString(), ToString()) == 0)
            {
                num = checked(FStringPtr - FTokenPtr);
            }
            else
            {
                num = checked(FSourcePtr - FTokenPtr);
            }
            AnsiString temp = default(AnsiString);
            Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, FTokenPtr, num);
            return Borland.Delphi.Units.System.AnsiStringToString(temp.Data);
        }

        public bool TokenSymbolIs([System.Runtime.InteropServices.In] string S)
        {
            // Only identifier tokens can match, and SysUtils.CompareText compares them without
            // regard to case.
            return Token == '\u0001' && Borland.Vcl.Units.SysUtils.CompareText(S, TokenString()) == 0;
        }

        [System.ComponentModel.Browsable(false)]
        public int SourceLine
        {
            get
            {
                return FSourceLine;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public char Token
        {
            get
            {
                return FToken;
            }
        }

        /// <summary>
        /// Setting this to null turns off all copying, since WriteOutput checks it on every call.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TStream OutputStream
        {
            get
            {
                return FOutStream;
            }
            set
            {
                FOutStream = value;
            }
        }

        /// <summary>
        /// Works like SkipBlanks, but before each refill it also appends the pending blanks to
        /// state.Result, because the shift would make state.S stale. Blanks in the final buffer are
        /// written out but not appended; the caller appends them.
        /// </summary>
        private static void SkipBlanksInToken([In] ref CopyState state, [In] TCopyParser parser)
        {
            while (true)
            {
                byte ch = parser.FBuffer[parser.FSourcePtr];
                if (ch == 0)
                {
                    Borland.Vcl.Units.CopyPrsr.SetString(ref state.Temp, parser.FBuffer, state.S, checked(parser.FSourcePtr - state.S));
                    state.Result = string.Concat(state.Result, Borland.Delphi.Units.System.AnsiStringToString(state.Temp.Data));
                    if (state.DoCopy)
                    {
                        parser.WriteOutput(state.S, -1);
                    }
                    parser.ReadBuffer();
                    if (parser.FBuffer[parser.FSourcePtr] == 0)
                    {
                        return;
                    }
                    state.S = parser.FSourcePtr;
                    continue;
                }
                if (ch == 10)
                {
                    parser.FSourceLine = checked(parser.FSourceLine + 1);
                }
                else if (ch > 32)
                {
                    break;
                }
                parser.FSourcePtr = checked(parser.FSourcePtr + 1);
            }
            if (state.DoCopy)
            {
                parser.WriteOutput(state.S, -1);
            }
        }
    }
}
