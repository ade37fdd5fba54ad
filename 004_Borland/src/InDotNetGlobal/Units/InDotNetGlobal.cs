/*
 * Parses Internet-style date strings into Delphi TDateTime values and converts them from the
 * string's own zone offset to local time. Fetch and FetchCaseInsensitive cut tokens off the front
 * of a ref string. StrToMonth and StrToDay map tokens to 1-based positions in the key tables, and
 * ParseMonth and ParseDayOfMonth store those positions in a DateParseFrame.
 * RawStrInternetToDateTime calls these in sequence, consuming AValue and leaving the unread tail.
 * GMTToLocalDateTime reads that tail as a zone offset through GmtOffsetStrToDateTime and then
 * applies OffsetFromUTC.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace InDotNetGlobal.Units
{
  public sealed class InDotNetGlobal
  {
    /// <summary>
    /// Runs the class constructors of the Delphi System, Classes and SysUtils units before
    /// Initialize, so their state exists before any parsing call.
    /// </summary>
    static InDotNetGlobal()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      Initialize();
    }
    /// <summary>
    /// These defaults mirror Fetch's parameter defaults: a single space as delimiter, deletion of
    /// the fetched token, and case-sensitive matching.
    /// </summary>
    public const char IdFetchDelimDefault = ' ';
    public const bool IdFetchDeleteDefault = true;
    public const bool IdFetchCaseSensitiveDefault = true;
    public static readonly string[] wdays = new string[] {
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern("")};
    public static readonly string[] monthnames = new string[] {
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern("")};
    /// <summary>
    /// Twelve month keys that StrToMonth compares with the upper-cased token. A match at array
    /// index k gives month k+1.
    /// </summary>
    internal static readonly string[] monthKeys = new string[] {
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern("")};
    /// <summary>
    /// Seven day keys that StrToDay uses to detect, and then skip, a leading weekday token.
    /// </summary>
    internal static readonly string[] dayKeys = new string[] {
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern(""),
      string.Intern("")};
    /// <summary>
    /// Works like Fetch, but looks for the delimiter in upper-cased copies of both strings. It then
    /// applies that position to the original AInput, so the returned text keeps its case.
    /// </summary>
    internal static string FetchCaseInsensitive(ref string AInput, [In, DefaultParameterValue(" ")] string ADelim, [In, DefaultParameterValue(true)] bool ADelete) {
      int pos;
			// When ADelim compares equal to the interned constant, a plain Pos search is used
			// instead of the upper-cased AnsiPos search.
			if (Borland.Delphi.Units.System.CompStr(ADelim, string.Intern("")) == 0) pos = Borland.Delphi.Units.System.Pos(ADelim, AInput);
			else pos = Borland.Vcl.Units.SysUtils.AnsiPos(Borland.Vcl.Units.SysUtils.UpperCase(ADelim),Borland.Vcl.Units.SysUtils.UpperCase(AInput));
			 string result;
			// If the delimiter is absent, the whole input is the token, and with ADelete the input
			// is emptied so that repeated fetches come to an end.
			if (pos == 0)
				{
				  result = AInput;
				  if (ADelete) AInput = "";
				}
			else
				{
				  result = Borland.Delphi.Units.System.Copy(AInput, 1, (pos - 1));
				  // Copy is 1-based. Starting at pos plus the delimiter length drops the
				  // delimiter, and the maximum int length takes everything after it.
				  if (ADelete) AInput = Borland.Delphi.Units.System.Copy(AInput, (pos + (ADelim == null ? 0 : ADelim.Length)), 2147483647);
				}
			 return result;
    }
    /// <summary>
    /// Returns the text before the first ADelim in AInput. When ADelete is set, it also removes
    /// that text and the delimiter from AInput. Example: AInput "ab,cd" with "," finds pos 3,
    /// returns Copy(AInput,1,2) = "ab" and leaves "cd". If ADelim is not found, the whole input is
    /// returned.
    /// </summary>
    internal static string Fetch(ref string AInput, [In, DefaultParameterValue(" ")] string ADelim, [In, DefaultParameterValue(true)] bool ADelete, [In, DefaultParameterValue(true)] bool ACaseSensitive) {
      int pos;
			 string result;
			if (ACaseSensitive)
				{
				  if (Borland.Delphi.Units.System.CompStr(ADelim, string.Intern("")) == 0) pos = Borland.Delphi.Units.System.Pos(ADelim, AInput);
				  else pos = Borland.Vcl.Units.SysUtils.AnsiPos(ADelim,AInput);
				  if (pos == 0)
				    {
				      result = AInput;
				      if (ADelete) AInput = "";
				    }
				  else
				    {
				      result = Borland.Delphi.Units.System.Copy(AInput, 1, (pos - 1));
				      if (ADelete) AInput = Borland.Delphi.Units.System.Copy(AInput, (pos + (ADelim == null ? 0 : ADelim.Length)), 2147483647);
				    }
				}
			else result = InDotNetGlobal.FetchCaseInsensitive(ref AInput, ADelim, ADelete);
			 return result;
    }
    /// <summary>
    /// Returns the 1-based position of the upper-cased AMonth in monthKeys, or 0 when it is not
    /// there, because IndexOf returns -1. Callers treat 0 as "not a month".
    /// </summary>
    internal static byte StrToMonth([In] string AMonth) {
    byte result;
    int index = Array.IndexOf(InDotNetGlobal.monthKeys, Borland.Vcl.Units.SysUtils.UpperCase(AMonth)) + 1;
    if ((uint)index > 255) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    result = unchecked((byte)index);
    return result;
    }
    /// <summary>
    /// Does the same lookup over dayKeys: 1 to 7 for a match, 0 otherwise.
    /// </summary>
    internal static byte StrToDay([In] string ADay) {
    byte result;
    int index = Array.IndexOf(InDotNetGlobal.dayKeys, Borland.Vcl.Units.SysUtils.UpperCase(ADay)) + 1;
    if ((uint)index > 255) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    result = unchecked((byte)index);
    return result;
    }
    /// <summary>
    /// Fetches the next token using the frame's delimiter and stores it as the day. A non-numeric
    /// token defaults to 1, and a negative or over-65535 value throws. Leading spaces of the rest
    /// are then trimmed for the next step.
    /// </summary>
    internal static void ParseDayOfMonth([In] ref string AValue, [In] ref DateParseFrame ADate) {
		int day = Borland.Vcl.Units.SysUtils.StrToIntDef(InDotNetGlobal.Fetch(ref AValue, ADate.ADelim, true, true), 1);
    if ((uint)day > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    ADate.Dt = unchecked((ushort)day);
      AValue = Borland.Vcl.Units.SysUtils.TrimLeft(AValue);
    }
    /// <summary>
    /// Stores the month number of the next token, or 0 if it matches no key. A month of 0 makes
    /// EncodeDate raise in the caller, whose catch then returns 0.
    /// </summary>
    internal static void ParseMonth([In] ref string AValue, [In] ref DateParseFrame ADate) {
      ADate.Mo = InDotNetGlobal.StrToMonth(InDotNetGlobal.Fetch(ref AValue, ADate.ADelim, true, true));
      AValue = Borland.Vcl.Units.SysUtils.TrimLeft(AValue);
    }
    /// <summary>
    /// Parses the date and an optional time from AValue, consuming what it reads. On return AValue
    /// holds the unread tail, such as a zone offset. Any exception during parsing or encoding
    /// yields 0.0.
    /// </summary>
    internal static Borland.Delphi.TDateTime RawStrInternetToDateTime(ref string AValue) {
			Borland.Delphi.TDateTime result = 0.0;
			DateParseFrame date = new DateParseFrame();
			AValue = Borland.Vcl.Units.SysUtils.Trim(AValue);
			// Empty or all-space input returns 0.0 before any parsing starts.
			if (AValue == null || AValue.Length == 0) return result;
			
			try
				{
				// If the first three characters of the input match a day key, that leading token
				// is dropped before the date fields are read.
				if (InDotNetGlobal.StrToDay(Borland.Delphi.Units.System.Copy(AValue, 1, 3)) > 0)
					{
					 InDotNetGlobal.Fetch(ref AValue, string.Intern(""), true, true);
				  AValue = Borland.Vcl.Units.SysUtils.TrimLeft(AValue);
					}
				
				if ((Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(""), AValue) > 1) && (Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(""), AValue) < Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(""), AValue))) date.ADelim = string.Intern("");
				else date.ADelim = string.Intern("");
				
				// Peeks at the next token without deleting it. A month name means month-first
				// order; anything else means day-first order.
				if (InDotNetGlobal.StrToMonth(InDotNetGlobal.Fetch(ref AValue, date.ADelim, false, true)) > 0)
					{
					 InDotNetGlobal.ParseMonth(ref AValue, ref date);
					 InDotNetGlobal.ParseDayOfMonth(ref AValue, ref date);
					}
				else
					{
					 InDotNetGlobal.ParseDayOfMonth(ref AValue, ref date);
					 InDotNetGlobal.ParseMonth(ref AValue, ref date);
					}
				
				string w = InDotNetGlobal.Fetch(ref AValue, string.Intern(""), true, true);
		      // A missing or non-numeric year falls back to 1900, and that value also triggers the
		      // retry below.
		      int yearValue = Borland.Vcl.Units.SysUtils.StrToIntDef(w, 1900);
    if ((uint)yearValue > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    ushort y = unchecked((ushort)yearValue);
				
				// When the year came out as 1900, the remaining text is tried as the year instead.
				// The fetched token is then put back into AValue so the time and offset steps
				// still see it.
				if (y == 1900)
					{
					 // is 1900, may be year was not delimited
	      int restValue = Borland.Vcl.Units.SysUtils.StrToIntDef(AValue, 1900);
    if ((uint)restValue > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    y = unchecked((ushort)restValue);
					 AValue = w;
					}
				
				// Two-digit years are windowed: 0 to 79 become 2000 to 2079, and 80 to 99 become
				// 1980 to 1999. For example, 98 gives 1998 and 05 gives 2005.
				if (y < 80) y = (ushort)(y + 2000);
				else if (y < 100) y = (ushort)(y + 1900);
				
				// TDateTime counts whole days, so the time added below is a fraction of a day.
				result = Borland.Vcl.Units.SysUtils.EncodeDate(y, date.Mo, date.Dt);

				// A time is read only when a colon remains. Hour and minute are split at colons,
				// and each part defaults to 0 if it is not numeric.
				int i = Borland.Vcl.Units.SysUtils.AnsiPos(string.Intern(":"), AValue);
				if (i > 0)
					{
					 //read the time
				  w = InDotNetGlobal.Fetch(ref AValue, string.Intern(""), true, true);
			  int hourValue = Borland.Vcl.Units.SysUtils.StrToIntDef(InDotNetGlobal.Fetch(ref w, string.Intern(":"), true, true), 0);
    if ((uint)hourValue > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    ushort h = unchecked((ushort)hourValue);
			  int minuteValue = Borland.Vcl.Units.SysUtils.StrToIntDef(InDotNetGlobal.Fetch(ref w, string.Intern(":"), true, true), 0);
    if ((uint)minuteValue > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    ushort m = unchecked((ushort)minuteValue);
			  int secondValue = Borland.Vcl.Units.SysUtils.StrToIntDef(InDotNetGlobal.Fetch(ref w, string.Intern(""), true, true), 0);
    if ((uint)secondValue > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    ushort s = unchecked((ushort)secondValue);
					 
					 result = result + Borland.Vcl.Units.SysUtils.EncodeTime(h, m, s, 0);
					}

				AValue = Borland.Vcl.Units.SysUtils.TrimLeft(AValue);
				}
				catch (Exception)
				{
					result = 0.0;
				}
				
			return result;
    }
    /// <summary>
    /// Reads a numeric zone offset from the first five characters: a sign, two hour digits, then
    /// two minute digits, returned as a fraction of a day. Example: "+0130" gives
    /// EncodeTime(1,30,0,0), which is 1.5/24 of a day, and "-0130" gives its negative. Input
    /// without a leading sign, or with non-numeric digits, gives 0.0.
    /// </summary>
    internal static Borland.Delphi.TDateTime GmtOffsetStrToDateTime(string AValue) {
			Borland.Delphi.TDateTime result = 0.0;
			AValue = Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.Trim(AValue), 1, 5);
			if (AValue != null && AValue.Length > 0)
				{
				if ((AValue[0] == '+') || (AValue[0] == '-'))
				{
				try
					{
	      int hoursValue = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AValue, 2, 2));
    if ((uint)hoursValue > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    int hh = hoursValue;
	      int minutesValue = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AValue, 4, 2));
    if ((uint)minutesValue > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    int mm = minutesValue;
		  result = Borland.Vcl.Units.SysUtils.EncodeTime(unchecked((ushort)hh), unchecked((ushort)mm), 0, 0);
					if (AValue[0] == '-') result = -result;
					}
				catch (Exception)
					{
					 result = 0.0;
					}
				}
				}
			return result;
    }
    /// <summary>
    /// Returns the local zone's UTC offset at the current moment as a signed fraction of a day. The
    /// offset from GetUtcOffset is negated: for UTC+2, DTOffset is -120 and the result is +2 hours;
    /// for UTC-5, DTOffset is 300 and the result is -5 hours.
    /// </summary>
    internal static Borland.Delphi.TDateTime OffsetFromUTC() {
			int DTOffset = -(int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes;
			int hoursValue = Math.Abs(DTOffset) / 60;
    if ((uint)hoursValue > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    int H = hoursValue;
			int minutesValue = Math.Abs(DTOffset) % 60;
    if ((uint)minutesValue > 65535) { throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55(); }
    int M = minutesValue;
			Borland.Delphi.TDateTime s = Borland.Vcl.Units.SysUtils.EncodeTime(unchecked((ushort)H), unchecked((ushort)M), 0, 0);
			if (DTOffset > 0) s = 0 - s;
			return s;
    }
    /// <summary>
    /// Parses S, converts it to UTC by removing the trailing offset, then to local time by adding
    /// OffsetFromUTC. Example: a string ending in "10:00:00 +0200" gives 08:00 UTC, which becomes
    /// 09:00 on a UTC+1 machine. A tail shorter than five characters is treated as offset 0.
    /// </summary>
    public static Borland.Delphi.TDateTime GMTToLocalDateTime(string S) {
		Borland.Delphi.TDateTime r = InDotNetGlobal.RawStrInternetToDateTime(ref S);
    Borland.Delphi.TDateTime offset;
		if (S == null || S.Length < 5) offset = 0.0;
		else offset = InDotNetGlobal.GmtOffsetStrToDateTime(S);
    // Both branches subtract the offset, because adding the absolute value of a negative offset is
    // the same as subtracting it.
    if ((double)offset < 0) r = r + Math.Abs((double)offset);
		else r = r - offset;
		r = r + InDotNetGlobal.OffsetFromUTC();  
		return r;
    }
    /// <summary>
    /// Returns the parsed date and time as written, ignoring any zone offset left in the tail.
    /// </summary>
    public static Borland.Delphi.TDateTime StrInternetToDateTime(string Value) {
		Borland.Delphi.TDateTime r = InDotNetGlobal.RawStrInternetToDateTime(ref Value);
    return r; 
    }
    public static void Initialize() {
    }
  }
}
