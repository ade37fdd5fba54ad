// Stand-in for the VCL SysUtils unit (Borland.Vcl.Units.SysUtils): string, number, date and file
// routines with Delphi semantics (1-based positions, Delphi format strings, TDateTime as days).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
    public static class SysUtils
    {
        // ---- constants and settings ----------------------------------------------------------

        public const int faReadOnly = 0x01;
        public const int faHidden = 0x02;
        public const int faSysFile = 0x04;
        public const int faVolumeID = 0x08;
        public const int faDirectory = 0x10;
        public const int faArchive = 0x20;

        public const int fmOpenRead = 0x0000;
        public const int fmShareDenyWrite = 0x0020;

        public const int MinsPerDay = 24 * 60;
        public const int SecsPerDay = MinsPerDay * 60;
        public const int MSecsPerDay = SecsPerDay * 1000;
        /// <summary>Days between 1 Jan 0001 and 30 Dec 1899 (the TDateTime zero).</summary>
        public const int DateDelta = 693594;

        public static readonly string PathDelim = Path.DirectorySeparatorChar.ToString();
        public static string HexDisplayPrefix = "$";

        /// <summary>Days of each month; [1] is a leap year.</summary>
        public static readonly ushort[][] MonthDays = new ushort[][]
        {
            new ushort[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 },
            new ushort[] { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 },
        };

        public static TSysLocale SysLocale = MakeSysLocale();

        private static TSysLocale MakeSysLocale()
        {
            // FarEast and MiddleEast stay false in this stub, whereas Delphi sets them from the
            // system metrics for double-byte and Middle East language support.
            TSysLocale L = new TSysLocale();
            L.DefaultLCID = CultureInfo.CurrentCulture.LCID;
            L.PriLangID = L.DefaultLCID & 0x3FF;
            L.SubLangID = L.DefaultLCID >> 10;
            return L;
        }

        private static TFormatSettings FDefault = TFormatSettings.FromCulture(CultureInfo.CurrentCulture);

        /// <summary>The decimal separator the conversions use (one character).</summary>
        public static string DecimalSeparator
        {
            get { return FDefault.DecimalSeparator; }
            set { FDefault.DecimalSeparator = string.IsNullOrEmpty(value) ? "." : value.Substring(0, 1); }
        }

        public static string ThousandSeparator
        {
            get { return FDefault.ThousandSeparator; }
            set { FDefault.ThousandSeparator = value ?? string.Empty; }
        }

        /// <summary>The format settings of locale LCID (the system's where LCID is unknown).</summary>
        public static void GetLocaleFormatSettings(int LCID, ref TFormatSettings FormatSettings)
        {
            CultureInfo C;
            try { C = new CultureInfo(LCID); } catch (Exception) { C = CultureInfo.CurrentCulture; }
            if (C.IsNeutralCulture)
            {
                try { C = CultureInfo.CreateSpecificCulture(C.Name); } catch (Exception) { C = CultureInfo.InvariantCulture; }
            }
            FormatSettings = TFormatSettings.FromCulture(C);
        }

        // ---- objects -------------------------------------------------------------------------

        /// <summary>Frees the object (runs its destructor) and sets the reference to nil.</summary>
        public static void FreeAndNil(ref object Obj)
        {
            object Temp = Obj;
            Obj = null;
            TObjectHelper.Free(Temp);
        }

        /// <summary>True if Instance implements the interface of type handle IID.</summary>
        public static bool Supports(object Instance, RuntimeTypeHandle IID)
        {
            if (Instance == null) return false;
            return Type.GetTypeFromHandle(IID).IsInstanceOfType(Instance);
        }

        /// <summary>True if Instance implements the interface; Intf then holds it, else its default.</summary>
        public static bool Supports<T>(object Instance, RuntimeTypeHandle IID, out T Intf)
        {
            Intf = default(T);
            if (!Supports(Instance, IID) || !(Instance is T)) return false;
            Intf = (T)Instance;
            return true;
        }

        // ---- strings -------------------------------------------------------------------------

        public static string IntToStr(int Value) { return Value.ToString(CultureInfo.InvariantCulture); }
        public static string IntToStr(long Value) { return Value.ToString(CultureInfo.InvariantCulture); }

        /// <summary>Upper-case hex of Value with at least Digits digits.</summary>
        public static string IntToHex(int Value, int Digits) { return Value.ToString("X" + global::System.Math.Max(0, Digits), CultureInfo.InvariantCulture); }

        private static bool TryParseInt64(string S, out long Value)
        {
            Value = 0;
            if (S == null) return false;
            int I = 0;
            while (I < S.Length && S[I] <= ' ') I++;
            if (I >= S.Length) return false;
            bool Neg = false;
            if (S[I] == '-' || S[I] == '+') { Neg = S[I] == '-'; I++; }
            if (I >= S.Length) return false;
            ulong Acc = 0;
            if (S[I] == '$' || ((S[I] == '0') && I + 1 < S.Length && (S[I + 1] == 'x' || S[I + 1] == 'X')))
            {
                I += S[I] == '$' ? 1 : 2;
                if (I >= S.Length) return false;
                for (; I < S.Length; I++)
                {
                    int D = HexDigit(S[I]);
                    if (D < 0 || Acc > (ulong.MaxValue >> 4)) return false;
                    Acc = (Acc << 4) | (uint)D;
                }
                Value = Neg ? -(long)Acc : (long)Acc;
                return true;
            }
            for (; I < S.Length; I++)
            {
                char C = S[I];
                if (C < '0' || C > '9') return false;
                Acc = Acc * 10 + (uint)(C - '0');
                if (Acc > (ulong)long.MaxValue + 1) return false;
            }
            if (!Neg && Acc > long.MaxValue) return false;
            Value = Neg ? (long)(0 - Acc) : (long)Acc;
            return true;
        }

        private static int HexDigit(char C)
        {
            if (C >= '0' && C <= '9') return C - '0';
            if (C >= 'a' && C <= 'f') return C - 'a' + 10;
            if (C >= 'A' && C <= 'F') return C - 'A' + 10;
            return -1;
        }

        /// <summary>Integer value of S (decimal, or hex after $ / 0x); EConvertError if it is none.</summary>
        public static int StrToInt(string S)
        {
            long V;
            if (!TryParseInt64(S, out V) || V < int.MinValue || V > int.MaxValue)
                throw new EConvertError(string.Format("'{0}' is not a valid integer value", S));
            return (int)V;
        }

        public static int StrToIntDef(string S, int Default)
        {
            long V;
            if (!TryParseInt64(S, out V) || V < int.MinValue || V > int.MaxValue) return Default;
            return (int)V;
        }

        public static long StrToInt64(string S)
        {
            long V;
            if (!TryParseInt64(S, out V)) throw new EConvertError(string.Format("'{0}' is not a valid integer value", S));
            return V;
        }

        public static long StrToInt64Def(string S, long Default)
        {
            long V;
            return TryParseInt64(S, out V) ? V : Default;
        }

        /// <summary>Floating value of S, with DecimalSeparator as the decimal point.</summary>
        public static double StrToFloat(string S)
        {
            double V;
            if (!TryStrToFloat(S, out V)) throw new EConvertError(string.Format("'{0}' is not a valid floating point value", S));
            return V;
        }

        public static bool TryStrToFloat(string S, out double Value)
        {
            Value = 0;
            if (S == null) return false;
            string T = S.Trim();
            if (T.Length == 0) return false;
            NumberFormatInfo N = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            N.NumberDecimalSeparator = DecimalSeparator;
            return double.TryParse(T, NumberStyles.Float, N, out Value);
        }

        /// <summary>Removes leading and trailing spaces and control characters.</summary>
        public static string Trim(string S)
        {
            if (string.IsNullOrEmpty(S)) return string.Empty;
            int L = 0, R = S.Length - 1;
            while (L <= R && S[L] <= ' ') L++;
            while (R >= L && S[R] <= ' ') R--;
            return S.Substring(L, R - L + 1);
        }

        public static string TrimLeft(string S)
        {
            if (string.IsNullOrEmpty(S)) return string.Empty;
            int L = 0;
            while (L < S.Length && S[L] <= ' ') L++;
            return S.Substring(L);
        }

        /// <summary>Upper case of the ASCII letters a..z only.</summary>
        public static string UpperCase(string S)
        {
            if (string.IsNullOrEmpty(S)) return string.Empty;
            char[] C = S.ToCharArray();
            for (int I = 0; I < C.Length; I++) if (C[I] >= 'a' && C[I] <= 'z') C[I] = (char)(C[I] - 32);
            return new string(C);
        }

        /// <summary>Lower case of the ASCII letters A..Z only.</summary>
        public static string LowerCase(string S)
        {
            if (string.IsNullOrEmpty(S)) return string.Empty;
            char[] C = S.ToCharArray();
            for (int I = 0; I < C.Length; I++) if (C[I] >= 'A' && C[I] <= 'Z') C[I] = (char)(C[I] + 32);
            return new string(C);
        }

        /// <summary>Comparison ignoring the case of ASCII letters.</summary>
        public static int CompareText(string S1, string S2)
        {
            return string.CompareOrdinal(UpperCase(S1), UpperCase(S2));
        }

        public static bool SameText(string S1, string S2) { return CompareText(S1, S2) == 0; }

        public static int AnsiCompareText(string S1, string S2)
        {
            return string.Compare(S1 ?? string.Empty, S2 ?? string.Empty, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase);
        }

        public static int AnsiCompareStr(string S1, string S2)
        {
            return string.Compare(S1 ?? string.Empty, S2 ?? string.Empty, CultureInfo.CurrentCulture, CompareOptions.None);
        }

        public static bool AnsiSameText(string S1, string S2) { return AnsiCompareText(S1, S2) == 0; }
        public static bool AnsiSameStr(string S1, string S2) { return AnsiCompareStr(S1, S2) == 0; }

        /// <summary>1-based position of SubStr in S, 0 if absent.</summary>
        public static int AnsiPos(string SubStr, string S)
        {
            return Borland.Delphi.Units.System.Pos(SubStr, S);
        }

        /// <summary>Replaces the first (or with rfReplaceAll every) occurrence of OldPattern.</summary>
        public static string StringReplace(string S, string OldPattern, string NewPattern, TReplaceFlags Flags)
        {
            if (string.IsNullOrEmpty(S) || string.IsNullOrEmpty(OldPattern)) return S ?? string.Empty;
            if (NewPattern == null) NewPattern = string.Empty;
            StringComparison Cmp = (Flags & TReplaceFlags.rfIgnoreCase) != 0 ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal;
            bool All = (Flags & TReplaceFlags.rfReplaceAll) != 0;
            StringBuilder B = new StringBuilder(S.Length);
            int Start = 0;
            while (Start <= S.Length)
            {
                int P = S.IndexOf(OldPattern, Start, Cmp);
                if (P < 0) break;
                B.Append(S, Start, P - Start).Append(NewPattern);
                Start = P + OldPattern.Length;
                if (!All) break;
            }
            if (Start < S.Length) B.Append(S, Start, S.Length - Start);
            return B.ToString();
        }

        // ---- Format --------------------------------------------------------------------------

        /// <summary>Delphi Format: %[index:][-][width][.prec]type with d u x e f g n m p s.</summary>
        public static string Format(string Fmt, params object[] Args)
        {
            return Format(Fmt, Args, FDefault);
        }

        public static string Format(string Fmt, object[] Args, TFormatSettings Settings)
        {
            if (Fmt == null) return string.Empty;
            if (Args == null) Args = new object[0];
            StringBuilder R = new StringBuilder();
            int ArgIndex = 0;
            int I = 0;
            while (I < Fmt.Length)
            {
                char C = Fmt[I];
                if (C != '%') { R.Append(C); I++; continue; }
                int SpecStart = I;
                I++;
                if (I < Fmt.Length && Fmt[I] == '%') { R.Append('%'); I++; continue; }
                bool Left = false;
                int Width = -1, Prec = -1;
                int N = ReadNumber(Fmt, ref I, Args, ref ArgIndex, SpecStart);
                if (I < Fmt.Length && Fmt[I] == ':')
                {
                    ArgIndex = N < 0 ? 0 : N;
                    I++;
                    N = -1;
                }
                if (N < 0)
                {
                    if (I < Fmt.Length && Fmt[I] == '-') { Left = true; I++; }
                    N = ReadNumber(Fmt, ref I, Args, ref ArgIndex, SpecStart);
                }
                Width = N;
                if (I < Fmt.Length && Fmt[I] == '.')
                {
                    I++;
                    Prec = ReadNumber(Fmt, ref I, Args, ref ArgIndex, SpecStart);
                    if (Prec < 0) Prec = 0;
                }
                if (I >= Fmt.Length) throw new EConvertError(string.Format("Format '{0}' invalid or incompatible with argument", Fmt));
                char T = char.ToLowerInvariant(Fmt[I]);
                I++;
                if (ArgIndex >= Args.Length) throw new EConvertError(string.Format("No argument for format '{0}'", Fmt.Substring(SpecStart, I - SpecStart)));
                object A = Args[ArgIndex++];
                string S = FormatOne(T, A, Prec, Settings, Fmt);
                if (Width > S.Length) S = Left ? S.PadRight(Width) : S.PadLeft(Width);
                R.Append(S);
            }
            return R.ToString();
        }

        private static int ReadNumber(string Fmt, ref int I, object[] Args, ref int ArgIndex, int SpecStart)
        {
            if (I < Fmt.Length && Fmt[I] == '*')
            {
                I++;
                if (ArgIndex >= Args.Length) throw new EConvertError("No argument for format '" + Fmt.Substring(SpecStart) + "'");
                return Convert.ToInt32(Args[ArgIndex++], CultureInfo.InvariantCulture);
            }
            int Start = I, V = 0;
            while (I < Fmt.Length && Fmt[I] >= '0' && Fmt[I] <= '9') { V = V * 10 + (Fmt[I] - '0'); I++; }
            return I == Start ? -1 : V;
        }

        private static bool IsInteger(object A)
        {
            return A is int || A is long || A is short || A is sbyte || A is byte || A is ushort || A is uint || A is ulong || A is Enum;
        }

        private static bool IsFloat(object A)
        {
            return A is double || A is float || A is decimal || A is TDateTime || IsInteger(A);
        }

        private static double ToDouble(object A)
        {
            if (A is TDateTime) return ((TDateTime)A).Value;
            return Convert.ToDouble(A, CultureInfo.InvariantCulture);
        }

        private static string FormatOne(char T, object A, int Prec, TFormatSettings Settings, string Fmt)
        {
            NumberFormatInfo N = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            N.NumberDecimalSeparator = string.IsNullOrEmpty(Settings.DecimalSeparator) ? "." : Settings.DecimalSeparator;
            N.NumberGroupSeparator = Settings.ThousandSeparator ?? ",";
            N.CurrencyDecimalSeparator = N.NumberDecimalSeparator;
            N.CurrencyGroupSeparator = N.NumberGroupSeparator;
            switch (T)
            {
                case 'd':
                case 'u':
                    {
                        if (!IsInteger(A)) throw Invalid(Fmt);
                        string S;
                        if (T == 'u' && !(A is ulong))
                        {
                            long L = Convert.ToInt64(A, CultureInfo.InvariantCulture);
                            S = (L < 0 ? (ulong)(uint)L : (ulong)L).ToString(CultureInfo.InvariantCulture);
                        }
                        else S = Convert.ToString(A is Enum ? (object)Convert.ToInt64(A) : A, CultureInfo.InvariantCulture);
                        bool Neg = S.StartsWith("-");
                        string Digits = Neg ? S.Substring(1) : S;
                        if (Prec > Digits.Length) Digits = Digits.PadLeft(Prec, '0');
                        return Neg ? "-" + Digits : Digits;
                    }
                case 'x':
                    {
                        if (!IsInteger(A)) throw Invalid(Fmt);
                        string S;
                        if (A is int || A is Enum) S = Convert.ToInt32(A).ToString("X");
                        else if (A is uint) S = ((uint)A).ToString("X");
                        else if (A is long) S = ((long)A).ToString("X");
                        else if (A is ulong) S = ((ulong)A).ToString("X");
                        else S = Convert.ToInt64(A, CultureInfo.InvariantCulture).ToString("X");
                        if (Prec > S.Length) S = S.PadLeft(Prec, '0');
                        return S;
                    }
                case 'p':
                    {
                        long V = A == null ? 0 : (A is IntPtr ? ((IntPtr)A).ToInt64() : A.GetHashCode());
                        return V.ToString("X8");
                    }
                case 's':
                    {
                        string S = A == null ? string.Empty : (A is char ? A.ToString() : Convert.ToString(A, CultureInfo.InvariantCulture));
                        if (Prec >= 0 && Prec < S.Length) S = S.Substring(0, Prec);
                        return S;
                    }
                case 'f':
                    if (!IsFloat(A)) throw Invalid(Fmt);
                    return ToDouble(A).ToString("F" + (Prec < 0 ? 2 : global::System.Math.Min(Prec, 18)), N);
                case 'n':
                    if (!IsFloat(A)) throw Invalid(Fmt);
                    return ToDouble(A).ToString("N" + (Prec < 0 ? 2 : global::System.Math.Min(Prec, 18)), N);
                case 'm':
                    {
                        if (!IsFloat(A)) throw Invalid(Fmt);
                        double V = ToDouble(A);
                        string S = global::System.Math.Abs(V).ToString("N" + (Prec < 0 ? Settings.CurrencyDecimals : global::System.Math.Min(Prec, 18)), N);
                        string Cur = Settings.CurrencyString ?? string.Empty;
                        // Only the parity of CurrencyFormat counts here: even puts the symbol
                        // first with no space, odd puts it last after a space. Delphi's four
                        // values are 0 "$1", 1 "1$", 2 "$ 1" and 3 "1 $", so 1 and 2 come out
                        // differently in this stub. NegCurrFormat is ignored here and a negative
                        // amount always gets a leading minus, whereas Delphi places the sign or
                        // parentheses by NegCurrFormat (0 gives "($1)").
                        return (V < 0 ? "-" : string.Empty) + (Settings.CurrencyFormat % 2 == 0 ? Cur + S : S + " " + Cur).Trim();
                    }
                case 'e':
                    {
                        if (!IsFloat(A)) throw Invalid(Fmt);
                        int P = Prec < 0 ? 15 : global::System.Math.Max(1, global::System.Math.Min(Prec, 18));
                        return ToDouble(A).ToString((P > 1 ? "0." + new string('0', P - 1) : "0") + "E+000", N);
                    }
                case 'g':
                    {
                        if (!IsFloat(A)) throw Invalid(Fmt);
                        int P = Prec < 0 ? 15 : global::System.Math.Max(1, global::System.Math.Min(Prec, 18));
                        return ToDouble(A).ToString("G" + P, N);
                    }
                default:
                    throw Invalid(Fmt);
            }
        }

        private static EConvertError Invalid(string Fmt)
        {
            return new EConvertError(string.Format("Format '{0}' invalid or incompatible with argument", Fmt));
        }

        public static void FmtStr(ref string Result, string Fmt, object[] Args)
        {
            Result = Format(Fmt, Args);
        }

        /// <summary>Formats Value by a Delphi float picture: 0 # . , E+ E- ; sections, quoted text.</summary>
        public static string FormatFloat(string Fmt, double Value)
        {
            if (string.IsNullOrEmpty(Fmt)) return Value.ToString("G15", CultureInfo.InvariantCulture).Replace(".", DecimalSeparator);
            // The picture characters mean the same in .NET custom formats, with "," and "." being the
            // group and decimal markers; the separators are those of the Delphi settings.
            NumberFormatInfo N = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            N.NumberDecimalSeparator = DecimalSeparator;
            N.NumberGroupSeparator = ThousandSeparator;
            // .NET custom formats take commas right before the decimal point as dividing by 1000,
            // so "0,." of 12345 gives "12" here. Delphi's FormatFloat takes a comma anywhere in
            // the picture only as a request for thousand separators.
            return Value.ToString(Fmt, N);
        }

        // ---- dates and times -----------------------------------------------------------------

        public static TDateTime Now() { return new TDateTime(DateTime.Now.ToOADate()); }
        public static TDateTime Date() { return new TDateTime(DateTime.Today.ToOADate()); }

        public static bool IsLeapYear(int Year)
        {
            return Year % 4 == 0 && (Year % 100 != 0 || Year % 400 == 0);
        }

        public static TDateTime EncodeDate(ushort Year, ushort Month, ushort Day)
        {
            if (Year < 1 || Year > 9999 || Month < 1 || Month > 12 || Day < 1 || Day > MonthDays[IsLeapYear(Year) ? 1 : 0][Month - 1])
                throw new EConvertError("Invalid argument to date encode");
            return new TDateTime(new DateTime(Year, Month, Day).ToOADate());
        }

        public static TDateTime EncodeTime(ushort Hour, ushort Min, ushort Sec, ushort MSec)
        {
            if (Hour >= 24 || Min >= 60 || Sec >= 60 || MSec >= 1000)
                throw new EConvertError("Invalid argument to time encode");
            return new TDateTime((Hour * 3600000.0 + Min * 60000.0 + Sec * 1000.0 + MSec) / MSecsPerDay);
        }

        /// <summary>Splits a TDateTime into whole days and milliseconds of the day (Delphi's rules for negative values).</summary>
        private static void Split(double D, out long Days, out long MSecs)
        {
            long Total = (long)global::System.Math.Round(D * MSecsPerDay);
            Days = Total / MSecsPerDay;
            MSecs = global::System.Math.Abs(Total % MSecsPerDay);
        }

        public static void DecodeDate(TDateTime Date, ref ushort Year, ref ushort Month, ref ushort Day)
        {
            long Days, MSecs;
            Split(Date.Value, out Days, out MSecs);
            DateTime D = new DateTime(1899, 12, 30).AddDays(Days);
            Year = (ushort)D.Year;
            Month = (ushort)D.Month;
            Day = (ushort)D.Day;
        }

        public static void DecodeTime(TDateTime Time, ref ushort Hour, ref ushort Min, ref ushort Sec, ref ushort MSec)
        {
            long Days, MSecs;
            Split(Time.Value, out Days, out MSecs);
            Hour = (ushort)(MSecs / 3600000);
            Min = (ushort)(MSecs / 60000 % 60);
            Sec = (ushort)(MSecs / 1000 % 60);
            MSec = (ushort)(MSecs % 1000);
        }

        /// <summary>Day of the week, 1 = Sunday .. 7 = Saturday.</summary>
        public static int DayOfWeek(TDateTime Date)
        {
            long Days, MSecs;
            Split(Date.Value, out Days, out MSecs);
            // 30 Dec 1899 was a Saturday (7)
            int R = (int)(((Days + 6) % 7 + 7) % 7);
            return R + 1;
        }

        public static TTimeStamp DateTimeToTimeStamp(TDateTime DateTime)
        {
            long Days, MSecs;
            Split(DateTime.Value, out Days, out MSecs);
            TTimeStamp T = new TTimeStamp();
            T.Date = (int)(Days + DateDelta);
            T.Time = (int)MSecs;
            return T;
        }

        public static long TimeStampToMSecs(TTimeStamp TimeStamp)
        {
            return (long)TimeStamp.Date * MSecsPerDay + TimeStamp.Time;
        }

        /// <summary>A DOS file date (date in the high word, time in the low word) as TDateTime.</summary>
        public static TDateTime FileDateToDateTime(int FileDate)
        {
            int Hi = (int)((uint)FileDate >> 16), Lo = FileDate & 0xFFFF;
            int Year = (Hi >> 9) + 1980, Month = (Hi >> 5) & 15, Day = Hi & 31;
            int Hour = Lo >> 11, Min = (Lo >> 5) & 63, Sec = (Lo & 31) * 2;
            try
            {
                return new TDateTime(new DateTime(Year, Month, Day, Hour, Min, Sec).ToOADate());
            }
            catch (ArgumentException)
            {
                throw new EConvertError("Invalid file date");
            }
        }

        /// <summary>A local time as a DOS file date.</summary>
        public static int DateTimeToFileDate(DateTime D)
        {
            if (D.Year < 1980) D = new DateTime(1980, 1, 1);
            int Hi = ((D.Year - 1980) << 9) | (D.Month << 5) | D.Day;
            int Lo = (D.Hour << 11) | (D.Minute << 5) | (D.Second / 2);
            return (Hi << 16) | Lo;
        }

        public static string FormatDateTime(string Fmt, TDateTime DateTime)
        {
            return FormatDateTime(Fmt, DateTime, FDefault);
        }

        /// <summary>Delphi date/time picture: c d dd ddd dddd ddddd dddddd m mm mmm mmmm yy yyyy h hh n nn s ss z zzz t tt am/pm a/p ampm / : 'text' "text".</summary>
        public static string FormatDateTime(string Fmt, TDateTime DateTime, TFormatSettings Settings)
        {
            if (Settings.LongDayNames == null) Settings = FDefault;
            StringBuilder R = new StringBuilder();
            AppendDateTime(R, string.IsNullOrEmpty(Fmt) ? "c" : Fmt, DateTime.Value, Settings, 0);
            return R.ToString();
        }

        private static void AppendDateTime(StringBuilder R, string F, double Value, TFormatSettings S, int Depth)
        {
            ushort Y = 0, Mo = 0, D = 0, H = 0, Mi = 0, Se = 0, Ms = 0;
            DecodeDate(Value, ref Y, ref Mo, ref D);
            DecodeTime(Value, ref H, ref Mi, ref Se, ref Ms);
            int Dow = DayOfWeek(Value) - 1;
            bool HourSeen = false;
            bool Use12 = HasAmPm(F);
            int I = 0;
            while (I < F.Length)
            {
                char C = F[I];
                char L = char.ToLowerInvariant(C);
                int Run = 1;
                while (I + Run < F.Length && char.ToLowerInvariant(F[I + Run]) == L) Run++;
                switch (L)
                {
                    case '"':
                    case '\'':
                        {
                            int E = F.IndexOf(C, I + 1);
                            if (E < 0) E = F.Length;
                            R.Append(F, I + 1, E - I - 1);
                            I = E + 1;
                            continue;
                        }
                    case 'c':
                        if (Depth < 2)
                        {
                            AppendDateTime(R, S.ShortDateFormat ?? "dd/mm/yyyy", Value, S, Depth + 1);
                            if (global::System.Math.Abs(Value - global::System.Math.Truncate(Value)) > 1e-12)
                            {
                                R.Append(' ');
                                AppendDateTime(R, S.LongTimeFormat ?? "hh:nn:ss", Value, S, Depth + 1);
                            }
                        }
                        I++;
                        continue;
                    case 'y':
                        R.Append(Run <= 2 ? (Y % 100).ToString("00") : Y.ToString("0000"));
                        I += Run;
                        continue;
                    case 'd':
                        if (Run == 1) R.Append(D);
                        else if (Run == 2) R.Append(D.ToString("00"));
                        else if (Run == 3) R.Append(S.ShortDayNames[Dow]);
                        else if (Run == 4) R.Append(S.LongDayNames[Dow]);
                        else if (Depth < 2) AppendDateTime(R, Run == 5 ? (S.ShortDateFormat ?? "dd/mm/yyyy") : (S.LongDateFormat ?? "dddd, mmmm d, yyyy"), Value, S, Depth + 1);
                        I += global::System.Math.Min(Run, 6);
                        continue;
                    case 'm':
                        {
                            // m right after an hour means minutes
                            bool Minutes = HourSeen && Run <= 2;
                            if (Minutes) R.Append(Run == 1 ? Mi.ToString() : Mi.ToString("00"));
                            else if (Run == 1) R.Append(Mo);
                            else if (Run == 2) R.Append(Mo.ToString("00"));
                            else if (Run == 3) R.Append(S.ShortMonthNames[Mo - 1]);
                            else R.Append(S.LongMonthNames[Mo - 1]);
                            HourSeen = false;
                            I += global::System.Math.Min(Run, 4);
                            continue;
                        }
                    case 'h':
                        {
                            int HH = H;
                            if (Use12) { HH = H % 12; if (HH == 0) HH = 12; }
                            R.Append(Run == 1 ? HH.ToString() : HH.ToString("00"));
                            HourSeen = true;
                            I += global::System.Math.Min(Run, 2);
                            continue;
                        }
                    case 'n':
                        R.Append(Run == 1 ? Mi.ToString() : Mi.ToString("00"));
                        HourSeen = false;
                        I += global::System.Math.Min(Run, 2);
                        continue;
                    case 's':
                        R.Append(Run == 1 ? Se.ToString() : Se.ToString("00"));
                        I += global::System.Math.Min(Run, 2);
                        continue;
                    case 'z':
                        R.Append(Run >= 3 ? Ms.ToString("000") : Ms.ToString());
                        I += Run >= 3 ? 3 : 1;
                        continue;
                    case 't':
                        if (Depth < 2) AppendDateTime(R, Run == 1 ? (S.ShortTimeFormat ?? "hh:nn") : (S.LongTimeFormat ?? "hh:nn:ss"), Value, S, Depth + 1);
                        I += global::System.Math.Min(Run, 2);
                        continue;
                    case 'a':
                        {
                            string Rest = F.Substring(I);
                            if (Rest.StartsWith("am/pm", StringComparison.OrdinalIgnoreCase))
                            {
                                string Src = F.Substring(I, 5);
                                string T = H < 12 ? Src.Substring(0, 2) : Src.Substring(3, 2);
                                R.Append(T);
                                I += 5;
                            }
                            else if (Rest.StartsWith("a/p", StringComparison.OrdinalIgnoreCase))
                            {
                                R.Append(H < 12 ? F[I] : F[I + 2]);
                                I += 3;
                            }
                            else if (Rest.StartsWith("ampm", StringComparison.OrdinalIgnoreCase))
                            {
                                R.Append(H < 12 ? S.TimeAMString : S.TimePMString);
                                I += 4;
                            }
                            else { R.Append(C); I++; }
                            continue;
                        }
                    case '/':
                        R.Append(S.DateSeparator ?? "/");
                        I++;
                        continue;
                    case ':':
                        R.Append(S.TimeSeparator ?? ":");
                        I++;
                        continue;
                    default:
                        R.Append(C);
                        I++;
                        continue;
                }
            }
        }

        private static bool HasAmPm(string F)
        {
            string L = F.ToLowerInvariant();
            return L.Contains("am/pm") || L.Contains("a/p") || L.Contains("ampm");
        }

        // ---- files ---------------------------------------------------------------------------

        private static bool IsDelim(char C) { return C == '\\' || C == '/'; }

        /// <summary>
        /// This stub also splits at '/', unlike Delphi on Windows, whose ExtractFileName,
        /// ExtractFilePath, ExtractFileDir and ExtractFileExt split only at '\' and ':'. So
        /// ExtractFileName("dir/a.txt") gives "a.txt" here but the whole string in Delphi.
        /// </summary>
        private static int LastDelimiter(string S, bool WithDrive)
        {
            for (int I = S.Length - 1; I >= 0; I--)
                if (IsDelim(S[I]) || (WithDrive && S[I] == ':')) return I;
            return -1;
        }

        public static bool FileExists(string FileName)
        {
            return !string.IsNullOrEmpty(FileName) && File.Exists(FileName);
        }

        public static bool DirectoryExists(string Directory)
        {
            return !string.IsNullOrEmpty(Directory) && global::System.IO.Directory.Exists(Directory);
        }

        public static bool ForceDirectories(string Dir)
        {
            if (string.IsNullOrEmpty(Dir)) throw new EInOutError("Cannot create directory");
            try { global::System.IO.Directory.CreateDirectory(Dir); return true; }
            catch (Exception) { return false; }
        }

        public static bool DeleteFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName)) return false;
                File.Delete(FileName);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>Removes a directory (with Recursive also what it holds); false if that fails.</summary>
        public static bool RemoveDir(string Dir, bool Recursive)
        {
            // Delphi's RemoveDir takes the directory alone and removes only an empty one. Here
            // Recursive set to true also deletes everything the directory holds.
            try { global::System.IO.Directory.Delete(Dir, Recursive); return true; }
            catch (Exception) { return false; }
        }

        /// <summary>The name part: what follows the last \ / or :.</summary>
        public static string ExtractFileName(string FileName)
        {
            if (FileName == null) return string.Empty;
            return FileName.Substring(LastDelimiter(FileName, true) + 1);
        }

        /// <summary>Drive and directory with the trailing delimiter.</summary>
        public static string ExtractFilePath(string FileName)
        {
            if (FileName == null) return string.Empty;
            return FileName.Substring(0, LastDelimiter(FileName, true) + 1);
        }

        /// <summary>Drive and directory without the trailing delimiter (unless it is the root).</summary>
        public static string ExtractFileDir(string FileName)
        {
            if (FileName == null) return string.Empty;
            int I = LastDelimiter(FileName, true);
            if (I > 0 && IsDelim(FileName[I]) && !(IsDelim(FileName[I - 1]) || FileName[I - 1] == ':')) I--;
            return FileName.Substring(0, I + 1);
        }

        /// <summary>"C:" or "\\server\share" of a path; empty if it has none.</summary>
        public static string ExtractFileDrive(string FileName)
        {
            if (string.IsNullOrEmpty(FileName)) return string.Empty;
            if (FileName.Length >= 2 && FileName[1] == ':') return FileName.Substring(0, 2);
            if (FileName.Length >= 2 && IsDelim(FileName[0]) && IsDelim(FileName[1]))
            {
                int N = 0, I = 2;
                while (I < FileName.Length)
                {
                    if (IsDelim(FileName[I])) { N++; if (N == 2) break; }
                    I++;
                }
                return FileName.Substring(0, I);
            }
            return string.Empty;
        }

        /// <summary>The extension with its dot; empty if the name has none.</summary>
        public static string ExtractFileExt(string FileName)
        {
            if (FileName == null) return string.Empty;
            for (int I = FileName.Length - 1; I >= 0; I--)
            {
                char C = FileName[I];
                if (C == '.') return FileName.Substring(I);
                if (IsDelim(C) || C == ':') break;
            }
            return string.Empty;
        }

        public static string ChangeFileExt(string FileName, string Extension)
        {
            if (FileName == null) FileName = string.Empty;
            string Ext = ExtractFileExt(FileName);
            return FileName.Substring(0, FileName.Length - Ext.Length) + (Extension ?? string.Empty);
        }

        public static string IncludeTrailingPathDelimiter(string S)
        {
            if (string.IsNullOrEmpty(S)) return PathDelim;
            return IsDelim(S[S.Length - 1]) ? S : S + PathDelim;
        }

        /// <summary>True if the character at 1-based Index of S is a path delimiter.</summary>
        public static bool IsPathDelimiter(string S, int Index)
        {
            return S != null && Index >= 1 && Index <= S.Length && IsDelim(S[Index - 1]);
        }

        /// <summary>First entry matching Path (a directory plus a * ? pattern) and Attr; 0 if found, else an error code.</summary>
        public static int FindFirst(string Path, int Attr, ref TSearchRec F)
        {
            F = new TSearchRec();
            string Dir = ExtractFilePath(Path);
            string Pattern = ExtractFileName(Path);
            if (Pattern.Length == 0 || Pattern == "*.*") Pattern = "*";
            F.PathOnly = Dir;
            F.Pattern = Pattern;
            F.ExcludeAttr = ~Attr & (faHidden | faSysFile | faVolumeID | faDirectory);
            string Real = Dir.Length == 0 ? "." : Dir;
            if (!global::System.IO.Directory.Exists(Real)) return 3;
            List<FileSystemInfo> Entries = new List<FileSystemInfo>();
            try
            {
                DirectoryInfo DI = new DirectoryInfo(Real);
                // .NET's GetFileSystemInfos lists no "." or ".." entries, so a search that
                // includes faDirectory never returns them. The Windows search that Delphi's
                // FindFirst uses does return them.
                foreach (FileSystemInfo E in DI.GetFileSystemInfos(Pattern)) Entries.Add(E);
            }
            catch (Exception) { return 5; }
            F.FindHandle = Entries.GetEnumerator();
            // When nothing matches, the empty list makes FindNext return 18. Delphi's FindFirst
            // instead returns the error of the failed search, which is 2 (file not found) on
            // Windows.
            return FindNext(ref F);
        }

        /// <summary>Next entry of the search; 0 if found, 18 when there are no more.</summary>
        public static int FindNext(ref TSearchRec F)
        {
            if (F.FindHandle == null) return 18;
            while (F.FindHandle.MoveNext())
            {
                FileSystemInfo E = (FileSystemInfo)F.FindHandle.Current;
                int A = 0;
                FileAttributes FA = E.Attributes;
                if ((FA & FileAttributes.ReadOnly) != 0) A |= faReadOnly;
                // Names starting with a dot count as hidden in this stub, so a search without
                // faHidden skips them. Delphi on Windows goes by the hidden attribute alone.
                if ((FA & FileAttributes.Hidden) != 0 || E.Name.StartsWith(".")) A |= faHidden;
                if ((FA & FileAttributes.System) != 0) A |= faSysFile;
                if ((FA & FileAttributes.Directory) != 0) A |= faDirectory;
                if ((FA & FileAttributes.Archive) != 0) A |= faArchive;
                if ((A & F.ExcludeAttr) != 0) continue;
                F.Attr = A;
                F.Name = E.Name;
                F.FindData = E;
                F.Size = E is FileInfo ? ((FileInfo)E).Length : 0;
                F.Time = DateTimeToFileDate(E.LastWriteTime);
                return 0;
            }
            return 18;
        }

        public static void FindClose(ref TSearchRec F)
        {
            F.FindHandle = null;
        }

        // ---- system --------------------------------------------------------------------------

        public static void Sleep(int Milliseconds) { Thread.Sleep(Milliseconds < 0 ? 0 : Milliseconds); }

        public static string GetEnvironmentVariable(string Name)
        {
            return Environment.GetEnvironmentVariable(Name ?? string.Empty) ?? string.Empty;
        }

        /// <summary>The system's text for an OS error code.</summary>
        public static string SysErrorMessage(int ErrorCode)
        {
            return new global::System.ComponentModel.Win32Exception(ErrorCode).Message;
        }
    }
}
