/*
 * Provides HTTP helper routines: URL and HTML encoding and decoding, parsing date text into a
 * TDateTime, splitting header text into fields, status-code reason phrases, slash translation in
 * paths, and a lazily built list of content parser classes. The static constructor fills the month
 * and weekday tables. It forces the class constructors of the units this one depends on, then
 * registers Finalization to free the parser list at exit. ParseDate, GetMonth and GetTime share
 * one ParseDateContext passed by ref. The string routines build results through CharAt, SetChar
 * and SetLength, which emulate 1-based, resizable strings.
 */
using System;

namespace Borland.Vcl.Units
{
	public sealed partial class HTTPApp
	{
		public const string sDateFormat = @"""%s"", dd ""%s"" yyyy hh:mm:ss";
		public const byte MAX_STRINGS = 12;
		public const byte MAX_INTEGERS = 1;
		public const byte MAX_DATETIMES = 3;
		/// <summary>
		/// Created on the first ContentParsers call; Finalization frees it and sets it to null, so
		/// a later ContentParsers call would build a fresh, empty list.
		/// </summary>
		internal static TClassList FContentParsers;

		/// <summary>
		/// Indexed by month number minus one; used by the GetMonth lookup and by MonthStr.
		/// </summary>
		internal static readonly string [] Months;
		/// <summary>
		/// Indexed by SysUtils.DayOfWeek minus one, so a DayOfWeek result of 1 maps to "Sun".
		/// </summary>
		internal static readonly string [] DaysOfWeek;

		/// <summary>
		/// Passed by ref so that GetMonth and GetTime update the caller's copy; a Month of 13 means
		/// no month name has been matched yet.
		/// </summary>
		internal struct ParseDateContext
		{
			public int Month;
			public int Hour;
			public int Minute;
			public int Sec;
			public Borland.Vcl.TParser Parser;
		}

		/// <summary>
		/// Carries the StripQuotes flag of ExtractHeaderFields into DoStripQuotes.
		/// </summary>
		internal struct HeaderFieldsContext
		{
			public bool StripQuotes;
		}

		static HTTPApp()
		{
Months = new String [] {"Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"};
DaysOfWeek = new String [] {"Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat"};

			// Running the dependent units' class constructors first ensures their static state,
			// such as resource strings and SysUtils routines, is initialised before this unit's
			// methods use it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Masks).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WebConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BrkrConst).TypeHandle);

			Borland.Delphi.Units.System.AddExitProc(Finalization);
		}

		/// <summary>
		/// Returns the same list on every call after the first, creating it only while the field is
		/// null.
		/// </summary>
		internal static TClassList ContentParsers()
		{
			TClassList result;
			if ((FContentParsers == null))
				FContentParsers = new TClassList();
			result = FContentParsers;
			return result;
		}

		/// <summary>
		/// Appends the class to the shared list, so list order is registration order.
		/// </summary>
		public static void RegisterContentParser(TAbstractContentParser.__ClassType AClass)
		{
			ContentParsers().Add(AClass);
		}

		/// <summary>
		/// Applies three filters in turn: the dispatcher must be enabled, its method type must be
		/// mtAny or equal the request's, and its mask must match InternalPathInfo; only then does
		/// it call DispatchRequest and return that result, otherwise false.
		/// </summary>
		internal static bool DispatchHandler(object Sender, IWebDispatch Dispatch, TWebRequest Request, TWebResponse Response, bool DoDefault)
		{
			bool result;
			result = false;
			if (Dispatch.Enabled)
			{
				if ((Dispatch.MethodType == TMethodType.mtAny || Dispatch.MethodType == Request.MethodType))
				{
					if (Dispatch.Mask.Matches(Request.InternalPathInfo))
						result = Dispatch.DispatchRequest(Sender, Request, Response);
				}
			}
			return result;
		}

		/// <summary>
		/// Delegates to HttpUtility.UrlEncode, which writes spaces as '+' and other unsafe
		/// characters as %XX escapes.
		/// </summary>
		public static string HTTPEncode(string AStr)
		{
			string result;
			result = System.Web.HttpUtility.UrlEncode(AStr);
			return result;
		}

		/// <summary>
		/// Delegates to HttpUtility.UrlDecode, which turns '+' into a space and %XX escapes back
		/// into characters.
		/// </summary>
		public static string HTTPDecode(string AStr)
		{
			string result;
			result = System.Web.HttpUtility.UrlDecode(AStr);
			return result;
		}

		/// <summary>
		/// Escapes only &amp;, &lt;, &gt; and "; every other character, including the apostrophe,
		/// is copied as is. The result starts at the input's length and SetChar pads it when the
		/// entities make the text longer. DestIdx is the 1-based write position; null input gives
		/// "".
		/// </summary>
		public static string HTMLEncode(string AStr)
		{
			string result;
			int DestIdx, I, Len;
			result = SetLength("", ((AStr == null) ? 0 : AStr.Length));
			DestIdx = 1;
			Len = ((AStr == null) ? 0 : AStr.Length);
			I = 1;

			// The do-while runs only for a non-empty input, so an empty or null string goes
			// straight to the final SetLength with length 0.
			if ((Len >= I))
				do
				{
					switch (AStr[I - 1])
					{
						case '&':
							SetChar(ref result, DestIdx - 1, '&');
							SetChar(ref result, DestIdx + 1 - 1, 'a');
							SetChar(ref result, DestIdx + 2 - 1, 'm');
							SetChar(ref result, DestIdx + 3 - 1, 'p');
							SetChar(ref result, DestIdx + 4 - 1, ';');
							// Adding 4 here and 1 after the switch moves DestIdx past the five
							// characters of "&amp;".
							DestIdx = (DestIdx + 4);
							break;
						case '<':
						case '>':
							if ((AStr[I - 1] == '<'))
							{
								SetChar(ref result, DestIdx - 1, '&');
								SetChar(ref result, DestIdx + 1 - 1, 'l');
								SetChar(ref result, DestIdx + 2 - 1, 't');
								SetChar(ref result, DestIdx + 3 - 1, ';');
							}
							else
							{
								SetChar(ref result, DestIdx - 1, '&');
								SetChar(ref result, DestIdx + 1 - 1, 'g');
								SetChar(ref result, DestIdx + 2 - 1, 't');
								SetChar(ref result, DestIdx + 3 - 1, ';');
							}
							// Adding 3 here and 1 after the switch moves past the four characters
							// of "&lt;" or "&gt;".
							DestIdx = (DestIdx + 3);
							break;
						case '"':
							SetChar(ref result, DestIdx - 1, '&');
							SetChar(ref result, DestIdx + 1 - 1, 'q');
							SetChar(ref result, DestIdx + 2 - 1, 'u');
							SetChar(ref result, DestIdx + 3 - 1, 'o');
							SetChar(ref result, DestIdx + 4 - 1, 't');
							SetChar(ref result, DestIdx + 5 - 1, ';');
							DestIdx = (DestIdx + 5);
							break;
						default:
							SetChar(ref result, DestIdx - 1, AStr[I - 1]);
							break;
					}
					DestIdx = (DestIdx + 1);
					I = (I + 1);
				} while (I <= Len);
			// DestIdx points one past the last written character, so the length is DestIdx - 1;
			// "a<b" gives "a&lt;b", length 6.
			result = SetLength(result, DestIdx - 1);
			return result;
		}

		/// <summary>
		/// Reads AStr through CharAt with a 1-based index, so the loop ends at the string's end,
		/// where CharAt returns '\0'. It recognises &amp;amp;, &amp;lt;, &amp;gt;, &amp;quot;
		/// (letters after the first compared case-insensitively) and decimal &amp;#n;, writing one
		/// character per entity. Any other character after '&amp;' raises EConvertError.
		/// </summary>
		public static string HTMLDecode(string AStr)
		{
			string result;
			int DestIdx, I, P;
			result = SetLength("", ((AStr == null) ? 0 : AStr.Length));
			I = 1;
			DestIdx = 1;

			try
			{
				while (!((CharAt(AStr, I) == '\0'))) {
					switch (AStr[I - 1])
					{
						case '&':
							I = (I + 1);
							switch (CharAt(AStr, I))
							{
								case 'a':
									if ((string.Compare(CharAt(AStr, I + 1).ToString() + CharAt(AStr, I + 2).ToString() + CharAt(AStr, I + 3).ToString(), "mp;", System.StringComparison.OrdinalIgnoreCase) == 0))
									{
										I = (I + 3);
										SetChar(ref result, DestIdx - 1, '&');
									}
									break;
								case 'l':
								case 'g':
									if ((string.Compare(CharAt(AStr, I + 1).ToString() + CharAt(AStr, I + 2).ToString(), "t;", System.StringComparison.OrdinalIgnoreCase) == 0))
									{
										if ((AStr[I - 1] == 'l'))
											SetChar(ref result, DestIdx - 1, '<');
										else
											SetChar(ref result, DestIdx - 1, '>');
										// The comparison above already matched ';' at I + 2, so
										// the scan below stops at once.
										I = (I + 2);
										{
											while (!(((CharAt(AStr, I) == ';') || (CharAt(AStr, I) == '\0'))))
											{
												I = (I + 1);
											}
										}
									}
									break;
								case 'q':
									if ((string.Compare(CharAt(AStr, I + 1).ToString() + CharAt(AStr, I + 2).ToString() + CharAt(AStr, I + 3).ToString() + CharAt(AStr, I + 4).ToString(), "uot;", System.StringComparison.OrdinalIgnoreCase) == 0))
									{
										I = (I + 4);
										SetChar(ref result, DestIdx - 1, '"');
									}
									break;
								case '#':
									P = I;
									P = (P + 1);
									{
										while (!(((CharAt(AStr, I) == ';') || (CharAt(AStr, I) == '\0'))))
										{
											I = (I + 1);
										}
									}
									int Value;
									string TempVar = AStr.Substring(P - 1, (I - P));
									// A failed parse leaves Value at 0, so "&#x41;" or "&#;"
									// yields a '\0' character rather than an error.
									int.TryParse(TempVar, out Value);
									SetChar(ref result, DestIdx - 1, (char)Value);
									break;
								default:
									// Reports the '&' together with the character after it and the
									// position I. The catch below replaces this exception with one
									// built the same way.
									throw new Borland.Vcl.EConvertError(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(WebConst), @"Borland.Vcl.WebConst:sInvalidHTMLEncodedChar"), new object [] {CharAt(AStr, I - 1).ToString() + CharAt(AStr, I).ToString(), I}));
							}
							break;
						default:
							SetChar(ref result, DestIdx - 1, AStr[I - 1]);
							break;
					}
					DestIdx = (DestIdx + 1);
					I = (I + 1);
				}
			}
			catch (Borland.Vcl.EConvertError)
			{
				throw new Borland.Vcl.EConvertError(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(WebConst), @"Borland.Vcl.WebConst:sInvalidHTMLEncodedChar"), new object [] {CharAt(AStr, I - 1).ToString() + CharAt(AStr, I).ToString(), I}));
			}
			// Trims the buffer to the characters actually written, since entities shrink the text.
			result = SetLength(result, DestIdx - 1);
			return result;
		}

		/// <summary>
		/// Searches only while Month is still 13. After a match, later calls return false and leave
		/// Month unchanged. A match sets Month to 1..12 and returns true; no match leaves 13 and
		/// returns false.
		/// </summary>
		internal static bool GetMonth(ref ParseDateContext c)
		{
			bool b;
			if ((c.Month < 13))
				b = false;
			else
			{
				c.Month = 1;

				while (((c.Month < 13) && (!(c.Parser.TokenSymbolIs(Months[c.Month - 1])))))
				{
					c.Month = (c.Month + 1);
				}
				b = c.Month < 13;
			}
			return b;
		}

		/// <summary>
		/// Reads hour, minute and second as integer tokens, each optionally followed by a ':'
		/// token, and leaves the parser on the token after the seconds. The checked casts throw
		/// OverflowException for values outside int.
		/// </summary>
		internal static void GetTime(ref ParseDateContext c)
		{
			c.Hour = checked((int)c.Parser.TokenInt());
			c.Parser.NextToken();
			if ((c.Parser.Token == ':'))
				c.Parser.NextToken();
			c.Minute = checked((int)c.Parser.TokenInt());
			c.Parser.NextToken();
			if ((c.Parser.Token == ':'))
				c.Parser.NextToken();
			c.Sec = checked((int)c.Parser.TokenInt());
			c.Parser.NextToken();
		}

		/// <summary>
		/// Accepts two layouts. If a month name follows the weekday, fields are read as month, day,
		/// time, year. Otherwise they are read as day, month, year and time, with optional '-'
		/// tokens between the date parts. Tokens after the last field are not read. The parser and
		/// the stream are freed in nested finally blocks even when parsing throws.
		/// </summary>
		public static Borland.Delphi.TDateTime ParseDate(string DateStr)
		{
			Borland.Delphi.TDateTime result = default(Borland.Delphi.TDateTime);
			ParseDateContext c = new ParseDateContext();
			c.Month = 13;
			Borland.Vcl.TStringStream s = new Borland.Vcl.TStringStream(DateStr);

			try
			{
				c.Parser = new Borland.Vcl.TParser(s, null);

				try
				{
					// The first token (the weekday name) is skipped; Month stays 13 until GetMonth finds it.
					c.Parser.NextToken();
					if ((c.Parser.Token == ':'))
						c.Parser.NextToken();
					c.Parser.NextToken();
					// A comma after the weekday is dropped so that GetMonth sees the next field.
					if ((c.Parser.Token == ','))
						c.Parser.NextToken();
					int Day, Year;
					if ((GetMonth(ref c)))
					{
						c.Parser.NextToken();
						Day = checked((int)c.Parser.TokenInt());
						c.Parser.NextToken();
						GetTime(ref c);
						Year = checked((int)c.Parser.TokenInt());
					}
					else
					{
						Day = checked((int)c.Parser.TokenInt());
						c.Parser.NextToken();
						if ((c.Parser.Token == '-'))
							c.Parser.NextToken();
						// If no month name is found here, Month stays 13 and the EncodeDate call
						// below rejects the date.
						GetMonth(ref c);
						c.Parser.NextToken();
						if ((c.Parser.Token == '-'))
							c.Parser.NextToken();
						Year = checked((int)c.Parser.TokenInt());
						// Two-digit years are taken as 1900-based: 94 becomes 1994.
						if ((Year < 100))
							Year = checked(Year + 1900);
						c.Parser.NextToken();
						GetTime(ref c);
					}

					// The checked ushort casts throw on negative values; EncodeDate and EncodeTime
					// reject out-of-range fields such as day 32 or hour 25.
					result = (Borland.Delphi.TDateTime)(SysUtils.EncodeDate(checked((ushort)Year), checked((ushort)c.Month), checked((ushort)Day)) + SysUtils.EncodeTime(checked((ushort)c.Hour), checked((ushort)c.Minute), checked((ushort)c.Sec), 0));
				}
				finally
				{
					Borland.Delphi.TObjectHelper.Free(c.Parser);
				}
			}
			finally
			{
				s.Free();
			}
			return result;
		}

		/// <summary>
		/// When StripQuotes is set, scans from the last character to the first. The first quote met
		/// opens a run and is removed, and the next quote of the same kind closes it and is also
		/// removed. A quote of the other kind inside a run is kept, so b="x'y" becomes b=x'y.
		/// Scanning backwards means removals never shift the characters still to be visited.
		/// </summary>
		internal static string DoStripQuotes(ref HeaderFieldsContext c, string S)
		{
			string result;
			int I;
			bool QuoteOn;
			char Quote;
			result = S;
			QuoteOn = false;
			Quote = '\0';
			if ((c.StripQuotes))
			{
				I = ((result == null) ? 0 : result.Length);

				if ((I >= 1))
					do
					{
						byte C = (byte)result[I - 1];
						if ((((C == (byte)'"') || (C == (byte)'\'')) ))
						{
							if ((QuoteOn && (Quote == result[I - 1])))
							{
								result = result.Remove(I - 1, 1);
								QuoteOn = false;
							}
							else
								if ((!(QuoteOn)))
								{
									Quote = result[I - 1];
									QuoteOn = true;
									result = result.Remove(I - 1, 1);
								}
						}
						I = (I - 1);
					} while (!((I == 0)));
			}
			return result;
		}

		/// <summary>
		/// Splits Content into fields at the Separators and adds each non-empty field to Strings.
		/// Characters of WhiteSpace at the start of a field are skipped; a separator inside a
		/// quoted run ('"' or '\'') does not split. With Decode each field is URL-decoded
		/// (HTTPDecode), and with StripQuotes its quotes are removed (DoStripQuotes).
		/// For example ";" and " " split "a=1; b=\"x;y\"" into "a=1" and "b=\"x;y\"".
		/// </summary>
		public static void ExtractHeaderFields(byte[] Separators, byte[] WhiteSpace, string Content, TStrings Strings, bool Decode, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool StripQuotes/*= False*/)
		{
			// Built before the empty check so DoStripQuotes always receives the caller's flag.
			HeaderFieldsContext c = new HeaderFieldsContext();
			c.StripQuotes = StripQuotes;
			if (string.IsNullOrEmpty(Content))
				return;
			int I = 0;
			int Len = Content.Length;
			while (I < Len)
			{
				// Leading white space of the field.
				while (I < Len && Content[I] < 256 && Array.IndexOf(WhiteSpace, (byte)Content[I]) >= 0)
					I = I + 1;
				int Head = I;
				bool InQuote = false;
				char QuoteChar = '\0';
				while (I < Len)
				{
					char C = Content[I];
					if (InQuote)
					{
						if (C == QuoteChar)
							InQuote = false;
					}
					else if (C == '"' || C == '\'')
					{
						InQuote = true;
						QuoteChar = C;
					}
					else if (C < 256 && Array.IndexOf(Separators, (byte)C) >= 0)
						break;
					I = I + 1;
				}
				// An empty field, such as the one between two adjacent separators, is not added,
				// so "a;;b" yields only "a" and "b".
				if (I > Head)
				{
					string S = Content.Substring(Head, I - Head);
					if (Decode)
						S = HTTPDecode(S);
					// Runs after decoding, so quotes that arrived as %22 are stripped as well.
					S = DoStripQuotes(ref c, S);
					Strings.Add(S);
				}
				// Steps over the separator that ended the field.
				I = I + 1;
			}
		}

		/// <summary>
		/// Same as ExtractHeaderFields with Decode always true, so every field is URL-decoded.
		/// </summary>
		public static void ExtractHTTPFields(byte[] Separators, byte[] WhiteSpace, string Content, TStrings Strings, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool StripQuotes/*= False*/)
		{
			ExtractHeaderFields(Separators, WhiteSpace, Content, Strings, true, StripQuotes);
		}

		/// <summary>
		/// Maps a status code to its reason phrase; a code without a case gives "" rather than an
		/// exception.
		/// </summary>
		public static string StatusString(int StatusCode)
		{
			string result;

			switch (StatusCode)
			{
				case 100:
					result = @"Continue";
					break;
				case 101:
					result = @"Switching Protocols";
					break;
				case 200:
					result = @"OK";
					break;
				case 201:
					result = @"Created";
					break;
				case 202:
					result = @"Accepted";
					break;
				case 203:
					result = @"Non-Authoritative Information";
					break;
				case 204:
					result = @"No Content";
					break;
				case 205:
					result = @"Reset Content";
					break;
				case 206:
					result = @"Partial Content";
					break;
				case 300:
					result = @"Multiple Choices";
					break;
				case 301:
					result = @"Moved Permanently";
					break;
				case 302:
					result = @"Moved Temporarily";
					break;
				case 303:
					result = @"See Other";
					break;
				case 304:
					result = @"Not Modified";
					break;
				case 305:
					result = @"Use Proxy";
					break;
				case 400:
					result = @"Bad Request";
					break;
				case 401:
					result = @"Unauthorized";
					break;
				case 402:
					result = @"Payment Required";
					break;
				case 403:
					result = @"Forbidden";
					break;
				case 404:
					result = @"Not Found";
					break;
				case 405:
					result = @"Method Not Allowed";
					break;
				case 406:
					result = @"None Acceptable";
					break;
				case 407:
					result = @"Proxy Authentication Required";
					break;
				case 408:
					result = @"Request Timeout";
					break;
				case 409:
					result = @"Conflict";
					break;
				case 410:
					result = @"Gone";
					break;
				case 411:
					result = @"Length Required";
					break;
				case 412:
					result = @"Unless True";
					break;
				case 500:
					result = @"Internal Server Error";
					break;
				case 501:
					result = @"Not Implemented";
					break;
				case 502:
					result = @"Bad Gateway";
					break;
				case 503:
					result = @"Service Unavailable";
					break;
				case 504:
					result = @"Gateway Timeout";
					break;
				default:
					result = @"";
					break;
			}

			return result;
		}

		/// <summary>
		/// Replaces every FromChar with ToChar through SetChar; a null Str skips the loop and is
		/// returned as null.
		/// </summary>
		internal static string TranslateChar(string Str, char FromChar, char ToChar)
		{
			string result;
			int I, J;
			result = Str;

			for (I = 1, J = (result == null) ? 0 : result.Length ; I <= J ; I++ ) {
				if ((result[I - 1] == FromChar))
					SetChar(ref result, I - 1, ToChar);
			}
			return result;
		}

		public static string UnixPathToDosPath(string Path)
		{
			string result;
			result = TranslateChar(Path, '/', '\\');
			return result;
		}

		public static string DosPathToUnixPath(string Path)
		{
			string result;
			result = TranslateChar(Path, '\\', '/');
			return result;
		}

		/// <summary>
		/// DecodeDate yields M in 1..12, which selects the month's entry by M - 1.
		/// </summary>
		public static string MonthStr(Borland.Delphi.TDateTime DateTime)
		{
			string result;
			ushort M = 0, D = 0, Y = 0;
			SysUtils.DecodeDate(DateTime, ref Y, ref M, ref D);
			result = Months[M - 1];
			return result;
		}

		public static string DayOfWeekStr(Borland.Delphi.TDateTime DateTime)
		{
			string result;
			result = DaysOfWeek[SysUtils.DayOfWeek(DateTime) - 1];
			return result;
		}

		/// <summary>
		/// FreeAndNil takes a ref object, so the field is copied into Obj; after the call Obj is
		/// null and the field is set to null too.
		/// </summary>
		public static void Finalization()
		{
			object Obj;
			Obj = FContentParsers;
			SysUtils.FreeAndNil(ref Obj);
			FContentParsers = Obj as TClassList;
		}

		/// <summary>
		/// A 1-based read that returns '\0' for a null string or an index outside 1..Length, so
		/// HTMLDecode can look several characters ahead without index exceptions.
		/// </summary>
		static char CharAt(string S, int Index)
		{
			if (S == null || Index < 1 || Index > S.Length)
				return '\0';
			return S[Index - 1];
		}

		/// <summary>
		/// Index is 0-based. If it lies beyond the end, the string is first padded with spaces;
		/// every call builds a new string.
		/// </summary>
		static void SetChar(ref string S, int Index, char C)
		{
			if (S == null)
				S = string.Empty;
			if (Index >= S.Length)
				S = S.PadRight(Index + 1);
			S = S.Substring(0, Index) + C + S.Substring(Index + 1);
		}

		/// <summary>
		/// Pads with spaces to grow or cuts to shrink; null is treated as the empty string.
		/// </summary>
		static string SetLength(string S, int Length)
		{
			if (S == null)
				S = string.Empty;
			if (Length > S.Length)
				return S.PadRight(Length);
			return S.Substring(0, Length);
		}
	}
}
