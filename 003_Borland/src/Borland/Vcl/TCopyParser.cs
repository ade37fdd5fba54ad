/*
 * Splits text read from a stream into tokens and can echo the bytes it consumes to a second output
 * stream, so callers can copy some regions verbatim and skip others. Input is read in blocks into
 * a fixed buffer, and ReadBuffer refills it when a scan loop reaches the zero byte placed at
 * FSourceEnd. SkipToNextToken is the single tokenizer under the paired Copy and Skip methods, with
 * DoCopy deciding whether UpdateOutStream writes what was passed over. The constructor reads the
 * first token, and Dispose seeks the input back to the current token.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;

namespace Borland.Vcl 
{
	/// <summary>
	/// Delphi Pascal declaration: TCopyParser = class(TObject)
	/// </summary>
	[TUnitName("Borland.Vcl.CopyPrsr")]
	public class TCopyParser : IDisposable
	{
		internal TStream FStream;
		internal TStream FOutStream;
		/// <summary>
		/// Stream offset of buffer index 0; ReadBuffer adds the FSourcePtr bytes it discards, so
		/// SourcePos can return FOrigin + FTokenPtr.
		/// </summary>
		internal int FOrigin;
		/// <summary>
		/// FBufPtr ends the bytes read so far, FBufEnd is the capacity, FSourcePtr is the scan
		/// position, FSourceEnd holds the zero sentinel and FTokenPtr marks the start of the
		/// current token.
		/// </summary>
		internal byte[] FBuffer;
		internal int FBufPtr;
		internal int FBufEnd;
		internal int FSourcePtr;
		internal int FSourceEnd;
		internal int FTokenPtr;
		internal int FStringPtr;
		internal int FSourceLine;
		/// <summary>
		/// Byte overwritten by the sentinel at FSourceEnd; ReadBuffer puts it back before moving
		/// data.
		/// </summary>
		internal byte FSaveChar;
		/// <summary>
		/// Current token code: 1 for identifiers, the byte itself for anything else, or zero at end
		/// of input.
		/// </summary>
		internal char FToken;
		protected internal bool Disposed_;

		/// <summary>
		/// Moves the unscanned bytes to the front, fills the rest from the stream and re-marks the
		/// scannable end. Example: FSourcePtr 3000 with FBufPtr 4096 moves 1096 bytes to index 0,
		/// requests 3000 more and adds 3000 to FOrigin.
		/// </summary>
		internal void ReadBuffer()
		{
			FOrigin = FOrigin + FSourcePtr;
			FBuffer[FSourceEnd] = FSaveChar;
			int count = FBufPtr - FSourcePtr;
			if (count != 0)
				Array.Copy(FBuffer, FSourcePtr, FBuffer, 0, count);
			FBufPtr = count;

			int size = FBufEnd - FBufPtr;
			byte[] data = new byte[size < 0 ? 0 : size];
			int read = FStream.Read(ref data, FBufEnd - FBufPtr);
			Array.Copy(data, 0, FBuffer, FBufPtr, read);
			FBufPtr = FBufPtr + read;
			FSourcePtr = 0;
			FSourceEnd = FBufPtr;
			// With a full buffer the scannable area is cut back to the index LineStart returns,
			// leaving the remainder for the next refill; a result of 0 or the full size is
			// reported as a line that is too long.
			if (FSourceEnd == FBufEnd)
			{
				FSourceEnd = Borland.Vcl.Units.Classes.LineStart(FBuffer, FSourceEnd - 1);
				if (FSourceEnd == 0 || FSourceEnd == FBufEnd)
					Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SLineTooLong"));
			}
			// The displaced byte is saved and replaced with zero so every scan loop stops here.
			FSaveChar = FBuffer[FSourceEnd];
			FBuffer[FSourceEnd] = 0;
		}

		/// <summary>
		/// Advances past bytes up to 32, counting line feeds in FSourceLine, and writes the skipped
		/// bytes to the output when DoCopy is set.
		/// </summary>
		internal void SkipBlanks(bool DoCopy)
		{
			int start = FSourcePtr;
			while (true)
			{
				byte b = FBuffer[FSourcePtr];
				if (b == 0)
				{
					// Flushes before refilling because ReadBuffer shifts the buffer and
					// invalidates start; a zero after the refill means the stream is exhausted.
					if (DoCopy)
						UpdateOutStream(start);
					ReadBuffer();
					if (FBuffer[FSourcePtr] == 0)
						return;
					start = FSourcePtr;
					continue;
				}
				if (b == 10)
					FSourceLine = FSourceLine + 1;
				else if (b > 32)
					break;
				FSourcePtr = FSourcePtr + 1;
			}
			if (DoCopy)
				UpdateOutStream(start);
		}

		/// <summary>
		/// After blanks (copied when CopyBlanks), scans one token from FTokenPtr: a letter or
		/// underscore followed by letters, digits or underscores gives code 1, and any other byte
		/// is returned as itself. Example: "  Foo1+" gives 1 with FTokenPtr at F and FSourcePtr at
		/// the plus sign.
		/// </summary>
		internal char SkipToNextToken(bool CopyBlanks, bool DoCopy)
		{
			SkipBlanks(CopyBlanks);
			int p = FSourcePtr;
			FTokenPtr = p;
			char result;
			byte ch = FBuffer[p];
			if (ch == 10)
			{
				p = p + 1;
				FSourceLine = FSourceLine + 1;
				result = '\u0005';
			}
			else if ((ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z'))
			{
				p = p + 1;
				while (true)
				{
					byte next = FBuffer[p];
					if (!((next >= '0' && next <= '9') || (next >= 'A' && next <= 'Z') || next == '_' || (next >= 'a' && next <= 'z')))
						break;
					p = p + 1;
				}
				result = '\u0001';
			}
			else
			{
				result = (char)FBuffer[p];
				// A zero token does not advance, so repeated calls at end of input keep returning
				// zero.
				if (result != '\0')
					p = p + 1;
			}
			int start = FSourcePtr;
			FSourcePtr = p;
			if (DoCopy)
				UpdateOutStream(start);
			FToken = result;
			return result;
		}

		/// <summary>
		/// Takes Length bytes starting at the current token, writing them out when DoCopy is set
		/// and refilling if the sentinel comes first; FSourcePtr ends after the last byte taken.
		/// </summary>
		internal string CopySkipTo(int Length, bool DoCopy)
		{
			AnsiString temp = default(AnsiString);
			int p;
			string result = "";
			do
			{
				p = FTokenPtr;
				while (Length > 0 && FBuffer[p] != 0)
				{
					p = p + 1;
					Length = Length - 1;
				}
				if (DoCopy && FOutStream != null)
					UpdateOutStream(FTokenPtr, p - FTokenPtr);
				Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, FTokenPtr, p - FTokenPtr);
				result += Borland.Delphi.Units.System.AnsiStringToString(temp.Data);
				if (Length > 0)
					ReadBuffer();
			} while (Length != 0 && Token != '\0');
			FSourcePtr = p;
			return result;
		}

		/// <summary>
		/// Collects text, blanks included, until AToken appears outside quotes; the matching token
		/// is passed over but not added. Example: with AToken ';' on a ';' ; the quoted semicolon
		/// is collected and the second one ends the search.
		/// </summary>
		internal string CopySkipToToken(char AToken, bool DoCopy)
		{
			AnsiString temp = default(AnsiString);
			bool inSingleQuote = false;
			bool inDoubleQuote = false;
			bool found = false;
			string result = "";
			while (!found && Token != '\0')
			{
				int start = FSourcePtr;
				// CollectBlanks appends the blank runs flushed at refills; the tail after the last
				// refill is appended here.
				CollectBlanks(ref start, ref result, DoCopy);
				if (start != FSourcePtr)
				{
					Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, start, FSourcePtr - start);
					result = string.Concat(result, Borland.Delphi.Units.System.AnsiStringToString(temp.Data));
				}
				SkipToNextToken(DoCopy, DoCopy);
				if (Token == '"')
					inDoubleQuote = !(inDoubleQuote || inSingleQuote);
				else if (Token == '\'')
					inSingleQuote = !(inSingleQuote || inDoubleQuote);

				// A quote character being searched for also matches while its own kind is open, so
				// an opening quote ends the search.
				found = Token == AToken &&
					(!(inDoubleQuote || inSingleQuote) || (Token == '"' && !inSingleQuote) || (Token == '\'' && !inDoubleQuote));
				if (!found)
				{
					Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, FTokenPtr, FSourcePtr - FTokenPtr);
					result = string.Concat(result, Borland.Delphi.Units.System.AnsiStringToString(temp.Data));
				}
			}
			return result;
		}

		/// <summary>
		/// Returns text from the token start to the next CR, LF or zero, without the terminator; a
		/// CR is also passed, so CRLF leaves FSourcePtr on the LF.
		/// </summary>
		internal string CopySkipToEOL(bool DoCopy)
		{
			AnsiString temp = default(AnsiString);
			int p = FTokenPtr;
			while (true)
			{
				byte ch = FBuffer[p];
				if (ch == 0 || ch == 10 || ch == 13)
					break;
				p = p + 1;
			}
			Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, FTokenPtr, p - FTokenPtr);
			string result = Borland.Delphi.Units.System.AnsiStringToString(temp.Data);
			if (FBuffer[p] == 13)
				p = p + 1;
			FSourcePtr = p;
			if (DoCopy)
				UpdateOutStream(FTokenPtr);
			NextToken();
			return result;
		}

		/// <summary>
		/// Takes each buffer's contents from FTokenPtr to the sentinel, then advances a token,
		/// which refills; the loop ends once the token is zero.
		/// </summary>
		internal string CopySkipToEOF(bool DoCopy)
		{
			string result = "";
			AnsiString temp = default(AnsiString);
			do
			{
				int p = FTokenPtr;
				while (FBuffer[p] != 0)
					p = p + 1;
				FSourcePtr = p;
				Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, FTokenPtr, p - FTokenPtr);
				result += Borland.Delphi.Units.System.AnsiStringToString(temp.Data);
				if (DoCopy)
				{
					UpdateOutStream(FTokenPtr);
					NextToken();
				}
				else
				{
					SkipToken(false);
				}
				FTokenPtr = FSourcePtr;
			} while (Token != '\0');
			return result;
		}

		/// <summary>
		/// Writes ALength bytes from StartPos, or by default (-1) the bytes from StartPos up to
		/// FSourcePtr; does nothing without an output stream.
		/// </summary>
		internal void UpdateOutStream(int StartPos, int ALength = -1)
		{
			if (FOutStream != null)
			{
				if (ALength == -1)
					ALength = FSourcePtr - StartPos;
				byte[] data = new byte[ALength < 0 ? 0 : ALength];
				Array.Copy(FBuffer, StartPos, data, 0, ALength);
				FOutStream.WriteBuffer(data, ALength);
			}
		}

		/// <summary>
		/// The buffer starts as a lone zero sentinel, so the first SkipToken triggers the first
		/// ReadBuffer; leading blanks are copied but the first token is not.
		/// </summary>
		public TCopyParser(TStream Stream, TStream OutStream)
		{
			FStream = Stream;
			FOutStream = OutStream;
			FBuffer = new byte[4096];
			FBuffer[0] = 0;
			FBufPtr = 0;
			FBufEnd = 4096;
			FSourcePtr = 0;
			FSourceEnd = 0;
			FTokenPtr = 0;
			FSourceLine = 0;
			SkipToken(true);
		}

		/// <summary>
		/// Seeks back by the bytes read but not consumed, so the stream resumes at the current
		/// token. Example: FBufPtr 100 and FTokenPtr 40 seek back 60. Later calls do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FStream.Seek((long)(FTokenPtr - FBufPtr), TSeekOrigin.soCurrent);
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Codes 1, 2 and 3 or 4 produce the identifier, string and number messages; any other
		/// expected value is named as a character.
		/// </summary>
		public void CheckToken(char T)
		{
			if (Token != T)
			{
				switch (T)
				{
					case '\u0001':
						Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SIdentifierExpected"));
						break;
					case '\u0002':
						Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SStringExpected"));
						break;
					case '\u0003':
					case '\u0004':
						Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SNumberExpected"));
						break;
					default:
						ErrorFmt(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SCharExpected"), T);
						break;
				}
			}
		}

		public void CheckTokenSymbol(string S)
		{
			if (!TokenSymbolIs(S))
				ErrorFmt(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SSymbolExpected"), S);
		}

		public string CopyTo(int Length)
		{
			return CopySkipTo(Length, true);
		}

		public string CopyToToken(char AToken)
		{
			return CopySkipToToken(AToken, true);
		}

		public string CopyToEOL()
		{
			return CopySkipToEOL(true);
		}

		public string CopyToEOF()
		{
			return CopySkipToEOF(true);
		}

		public void CopyTokenToOutput()
		{
			UpdateOutStream(FTokenPtr);
		}

		public void Error(string Ident)
		{
			ErrorStr(Ident);
		}

		public void ErrorFmt(string Ident, params object[] Args)
		{
			ErrorStr(Borland.Vcl.Units.SysUtils.Format(Ident, Args));
		}

		/// <summary>
		/// Error and ErrorFmt end here, throwing EParserError with the message and FSourceLine.
		/// </summary>
		public void ErrorStr(string Message)
		{
			string format = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SParseError");
			throw new EParserError(Borland.Vcl.Units.SysUtils.Format(format, new object[] { Message, FSourceLine }));
		}

		public char NextToken()
		{
			return SkipToNextToken(true, true);
		}

		public char SkipToken(bool CopyBlanks)
		{
			return SkipToNextToken(CopyBlanks, false);
		}

		/// <summary>
		/// For token code 5, skips the run of CR and LF bytes from the token start, then reads the
		/// next token or sets the token to zero if the sentinel follows.
		/// </summary>
		public void SkipEOL()
		{
			if (Token == '\u0005')
			{
				while (FBuffer[FTokenPtr] == 10 || FBuffer[FTokenPtr] == 13)
					FTokenPtr = FTokenPtr + 1;
				FSourcePtr = FTokenPtr;
				if (FBuffer[FSourcePtr] != 0)
					NextToken();
				else
					FToken = '\0';
			}
		}

		public string SkipTo(int Length)
		{
			return CopySkipTo(Length, false);
		}

		public string SkipToToken(char AToken)
		{
			return CopySkipToToken(AToken, false);
		}

		public string SkipToEOL()
		{
			return CopySkipToEOL(false);
		}

		public string SkipToEOF()
		{
			return CopySkipToEOF(false);
		}

		/// <summary>
		/// Example: after refills that discarded 3000 bytes, a token at buffer index 5 is at stream
		/// offset 3005.
		/// </summary>
		public int SourcePos()
		{
			return FOrigin + FTokenPtr;
		}

		/// <summary>
		/// Extends an identifier token over following .Name parts, so Form1.Button1 returns both,
		/// and errors when a dot is not followed by a letter or underscore.
		/// </summary>
		public string TokenComponentIdent()
		{
			CheckToken('\u0001');
			int p = FSourcePtr;
			while (FBuffer[p] == '.')
			{
				p = p + 1;
				byte ch = FBuffer[p];
				if (!((ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z')))
					Error(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.RTLConsts), "Borland.Vcl.RTLConsts:SIdentifierExpected"));
				byte next;
				do
				{
					p = p + 1;
					next = FBuffer[p];
				} while ((next >= '0' && next <= '9') || (next >= 'A' && next <= 'Z') || next == '_' || (next >= 'a' && next <= 'z'));
			}
			FSourcePtr = p;
			return TokenString();
		}

		public double TokenFloat()
		{
			return Borland.Vcl.Units.SysUtils.StrToFloat(TokenString());
		}

		public int TokenInt()
		{
			return Borland.Vcl.Units.SysUtils.StrToInt(TokenString());
		}

		/// <summary>
		/// Text runs from FTokenPtr to FStringPtr when the comparison matches, otherwise to
		/// FSourcePtr, the end of the token just scanned.
		/// </summary>
		public string TokenString()
		{
			int length;
			if (string.CompareOrdinal(FToken.ToString(), ToString()) == 0)
				length = FStringPtr - FTokenPtr;
			else
				length = FSourcePtr - FTokenPtr;
			AnsiString temp = default(AnsiString);
			Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, FTokenPtr, length);
			return Borland.Delphi.Units.System.AnsiStringToString(temp.Data);
		}

		/// <summary>
		/// True only for an identifier token whose text equals S ignoring case.
		/// </summary>
		public bool TokenSymbolIs(string S)
		{
			return Token == '\u0001' && Borland.Vcl.Units.SysUtils.CompareText(S, TokenString()) == 0;
		}

		[Browsable(false)]
		public int SourceLine
		{
			get { return FSourceLine; }
		}

		[Browsable(false)]
		public char Token
		{
			get { return FToken; }
		}

		/// <summary>
		/// May be replaced or set to null mid-parse; UpdateOutStream checks it before each write.
		/// </summary>
		[Browsable(false)]
		public TStream OutputStream
		{
			get { return FOutStream; }
			set { FOutStream = value; }
		}

		/// <summary>
		/// Same scan as SkipBlanks, but appends each blank run to result before refilling; on
		/// return, start marks the tail the caller still has to append.
		/// </summary>
		private void CollectBlanks(ref int start, ref string result, bool doCopy)
		{
			AnsiString temp = default(AnsiString);
			while (true)
			{
				byte b = FBuffer[FSourcePtr];
				if (b == 0)
				{
					Borland.Vcl.Units.CopyPrsr.SetString(ref temp, FBuffer, start, FSourcePtr - start);
					result = string.Concat(result, Borland.Delphi.Units.System.AnsiStringToString(temp.Data));
					if (doCopy)
						UpdateOutStream(start);
					ReadBuffer();
					if (FBuffer[FSourcePtr] == 0)
						return;
					start = FSourcePtr;
					continue;
				}
				if (b == 10)
					FSourceLine = FSourceLine + 1;
				else if (b > 32)
					break;
				FSourcePtr = FSourcePtr + 1;
			}
			if (doCopy)
				UpdateOutStream(start);
		}
	}
}
