// Stand-in for the types of the VCL SysUtils unit (namespace Borland.Vcl): the exception
// classes, TReplaceFlags, TSearchRec, TFormatSettings, TTimeStamp, TSysLocale, the TFileName marker.
using System;
using System.Globalization;

namespace Borland.Vcl
{
    /// <summary>The silent exception: raised to abandon an operation without an error message.</summary>
    [Serializable]
    public class EAbort : Exception
    {
        public EAbort() : base("Operation aborted") { }
        public EAbort(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EConvertError : Exception
    {
        public EConvertError() { }
        public EConvertError(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EIntError : Exception
    {
        public EIntError() { }
        public EIntError(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class ERangeError : EIntError
    {
        public ERangeError() : base("Range check error") { }
        public ERangeError(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EAssertionFailed : Exception
    {
        public EAssertionFailed() { }
        public EAssertionFailed(string Msg) : base(Msg) { }
    }

    [Serializable]
    public class EInOutError : Exception
    {
        public int ErrorCode;
        public EInOutError() { }
        public EInOutError(string Msg) : base(Msg) { }
        public EInOutError(string Msg, int AErrorCode) : base(Msg) { ErrorCode = AErrorCode; }
    }

    /// <summary>Options of StringReplace (a Delphi set: one bit each).</summary>
    [Flags]
    public enum TReplaceFlags
    {
        rfReplaceAll = 1,
        rfIgnoreCase = 2,
    }

    /// <summary>A found file of FindFirst/FindNext.</summary>
    public struct TSearchRec
    {
        /// <summary>Modification time as a DOS file date (see FileDateToDateTime).</summary>
        public int Time;
        public long Size;
        public int Attr;
        public string Name;
        public int ExcludeAttr;
        public System.IO.FileSystemInfo FindData;
        /// <summary>The remaining entries of the search.</summary>
        public System.Collections.IEnumerator FindHandle;
        public string PathOnly;
        public string Pattern;
    }

    /// <summary>Locale formats for the routines that take them.</summary>
    public struct TFormatSettings
    {
        public string CurrencyString;
        public byte CurrencyFormat;
        public byte NegCurrFormat;
        public string ThousandSeparator;
        public string DecimalSeparator;
        public byte CurrencyDecimals;
        public string DateSeparator;
        public string TimeSeparator;
        public string ListSeparator;
        public string ShortDateFormat;
        public string LongDateFormat;
        public string TimeAMString;
        public string TimePMString;
        public string ShortTimeFormat;
        public string LongTimeFormat;
        /// <summary>12 names, January first.</summary>
        public string[] ShortMonthNames;
        public string[] LongMonthNames;
        /// <summary>7 names, Sunday first.</summary>
        public string[] ShortDayNames;
        public string[] LongDayNames;
        public ushort TwoDigitYearCenturyWindow;

        /// <summary>Makes the arrays (the compiled code calls this on a new record).</summary>
        public void __Initialize__()
        {
            ShortMonthNames = new string[12];
            LongMonthNames = new string[12];
            ShortDayNames = new string[7];
            LongDayNames = new string[7];
        }

        /// <summary>The settings of a .NET culture.</summary>
        public static TFormatSettings FromCulture(CultureInfo C)
        {
            TFormatSettings S = new TFormatSettings();
            S.__Initialize__();
            DateTimeFormatInfo D = C.DateTimeFormat;
            NumberFormatInfo N = C.NumberFormat;
            S.CurrencyString = N.CurrencySymbol;
            S.CurrencyFormat = (byte)N.CurrencyPositivePattern;
            S.NegCurrFormat = (byte)N.CurrencyNegativePattern;
            S.ThousandSeparator = N.NumberGroupSeparator;
            S.DecimalSeparator = N.NumberDecimalSeparator;
            S.CurrencyDecimals = (byte)N.CurrencyDecimalDigits;
            S.DateSeparator = D.DateSeparator;
            S.TimeSeparator = D.TimeSeparator;
            S.ListSeparator = C.TextInfo.ListSeparator;
            S.ShortDateFormat = DotNetToDelphiDate(D.ShortDatePattern);
            S.LongDateFormat = DotNetToDelphiDate(D.LongDatePattern);
            S.TimeAMString = D.AMDesignator;
            S.TimePMString = D.PMDesignator;
            S.ShortTimeFormat = DotNetToDelphiDate(D.ShortTimePattern);
            S.LongTimeFormat = DotNetToDelphiDate(D.LongTimePattern);
            for (int I = 0; I < 12; I++)
            {
                S.ShortMonthNames[I] = D.AbbreviatedMonthNames[I];
                S.LongMonthNames[I] = D.MonthNames[I];
            }
            for (int I = 0; I < 7; I++)
            {
                S.ShortDayNames[I] = D.AbbreviatedDayNames[I];
                S.LongDayNames[I] = D.DayNames[I];
            }
            S.TwoDigitYearCenturyWindow = 50;
            return S;
        }

        private static string DotNetToDelphiDate(string P)
        {
            // minutes are "nn" in Delphi; "tt" is the am/pm marker
            return P.Replace("mm", "nn").Replace("tt", "ampm").Replace("MM", "mm").Replace("M", "m").Replace("H", "h");
        }
    }

    /// <summary>A date as days since 1 Jan 0001 (+1) and a time as milliseconds since midnight.</summary>
    public struct TTimeStamp
    {
        public int Time;
        public int Date;
    }

    /// <summary>Locale information of the system.</summary>
    public struct TSysLocale
    {
        public int DefaultLCID;
        public int PriLangID;
        public int SubLangID;
        public bool FarEast;
        public bool MiddleEast;
    }

    /// <summary>Marks a string property as a file name ("type TFileName = type string").</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class TFileNameAttribute : Borland.Delphi.TUniqueTypeModifier
    {
        public TFileNameAttribute() { }
    }
}
