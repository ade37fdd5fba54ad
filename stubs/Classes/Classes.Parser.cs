// Stand-in for the VCL Classes unit's TParser (Borland.Vcl): a tokenizer over the text of a stream.
namespace Borland.Vcl
{
    using System;
    using System.IO;
    using System.Text;

    /// <summary>Called on a parse error; setting Handled stops the exception.</summary>
    public delegate void TParserErrorEvent(object Sender, string Message, ref bool Handled);

    /// <summary>
    /// Splits the text of a stream into tokens. Token is the kind of the current token: #0 at the end,
    /// #1 a symbol (letter or '_' then letters, digits, '_'), #2 a quoted string, #3 an integer (digits,
    /// with a '-' directly before them), #4 a number with a fraction; any other character is a token of
    /// its own and Token is that character. Blanks and line breaks separate tokens.
    /// </summary>
    public class TParser : IDisposable
    {
        const char toEOF = (char)0;
        const char toSymbol = (char)1;
        const char toString = (char)2;
        const char toInteger = (char)3;
        const char toFloat = (char)4;

        readonly string FText;
        readonly TParserErrorEvent FOnError;
        int FPos;
        int FTokenStart;
        int FSourceLine = 1;
        char FToken;
        string FTokenString = string.Empty;

        public TParser(TStream Stream, TParserErrorEvent OnError)
        {
            FOnError = OnError;
            StringBuilder B = new StringBuilder();
            if (Stream != null)
            {
                byte[] Buf = new byte[4096];
                int N;
                while ((N = Stream.Read(ref Buf, 0, Buf.Length)) > 0) B.Append(Encoding.Default.GetString(Buf, 0, N));
            }
            FText = B.ToString();
            NextToken();
        }

        public char Token { get { return FToken; } }

        /// <summary>The current token as an integer (EConvertError if it is not one).</summary>
        public long TokenInt() { return Borland.Vcl.Units.SysUtils.StrToInt64(FTokenString); }

        /// <summary>True if the current token is the symbol S (case-insensitive).</summary>
        public bool TokenSymbolIs(string S)
        {
            return FToken == toSymbol && string.Equals(S, FTokenString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Moves to the next token and returns its kind.</summary>
        public char NextToken()
        {
            while (FPos < FText.Length && (FText[FPos] <= ' '))
            {
                if (FText[FPos] == '\n') FSourceLine++;
                FPos++;
            }
            FTokenStart = FPos;
            if (FPos >= FText.Length)
            {
                FToken = toEOF;
                FTokenString = string.Empty;
                return FToken;
            }
            char C = FText[FPos];
            if (char.IsLetter(C) || C == '_')
            {
                while (FPos < FText.Length && (char.IsLetterOrDigit(FText[FPos]) || FText[FPos] == '_')) FPos++;
                FToken = toSymbol;
            }
            else if (char.IsDigit(C) || (C == '-' && FPos + 1 < FText.Length && char.IsDigit(FText[FPos + 1])))
            {
                FPos++;
                while (FPos < FText.Length && char.IsDigit(FText[FPos])) FPos++;
                FToken = toInteger;
                if (FPos + 1 < FText.Length && FText[FPos] == '.' && char.IsDigit(FText[FPos + 1]))
                {
                    FPos++;
                    while (FPos < FText.Length && char.IsDigit(FText[FPos])) FPos++;
                    FToken = toFloat;
                }
            }
            else if (C == '\'')
            {
                StringBuilder B = new StringBuilder();
                FPos++;
                while (true)
                {
                    if (FPos >= FText.Length) { Error("Unterminated string"); break; }
                    if (FText[FPos] == '\'')
                    {
                        if (FPos + 1 < FText.Length && FText[FPos + 1] == '\'') { B.Append('\''); FPos += 2; continue; }
                        FPos++;
                        break;
                    }
                    B.Append(FText[FPos++]);
                }
                FToken = toString;
                FTokenString = B.ToString();
                return FToken;
            }
            else
            {
                FPos++;
                FToken = C;
            }
            FTokenString = FText.Substring(FTokenStart, FPos - FTokenStart);
            return FToken;
        }

        void Error(string Message)
        {
            bool Handled = false;
            if (FOnError != null) FOnError(this, Message, ref Handled);
            if (!Handled) throw new EParserError(Message + " on line " + FSourceLine);
        }

        public void Dispose() { }
    }

    public class EParserError : Exception
    {
        /// <summary>Class reference of EParserError.</summary>
        [CLSCompliant(false)]
        public class MetaEParserError : Borland.Delphi.TClassReference
        {
            public static MetaEParserError Instance = new MetaEParserError();
            public MetaEParserError() { FInstanceTypeHandle = typeof(EParserError).TypeHandle; }
        }

        public EParserError(string Msg) : base(Msg) { }

        /// <summary>An exception of the class Self stands for, the message formatted by SysUtils.Format.</summary>
        public static Exception CreateFmt(MetaEParserError Self, string Msg, object[] Args)
        {
            return Borland.Delphi.ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
    }
}
