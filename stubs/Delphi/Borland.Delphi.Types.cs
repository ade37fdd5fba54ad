// Stand-in for the Delphi for .NET runtime value types (Borland.Delphi): TDateTime, AnsiString, LongBool.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Borland.Delphi
{
    /// <summary>
    /// A date and time as a Delphi double: whole days since 30 Dec 1899 plus the fraction of the day.
    /// Converts freely to and from double.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct TDateTime : IComparable, IFormattable
    {
        public double Value;

        public TDateTime(double AValue) { Value = AValue; }

        public static implicit operator double(TDateTime D) { return D.Value; }
        public static implicit operator TDateTime(double D) { return new TDateTime(D); }

        public static TDateTime FromDateTime(DateTime D) { return new TDateTime(D.ToOADate()); }
        /// <summary>A .NET date-time as a Delphi date-time (days since 1899-12-30, the same count as an OLE date).</summary>
        public static implicit operator TDateTime(DateTime D) { return FromDateTime(D); }
        public DateTime ToDateTime() { return DateTime.FromOADate(Value); }

        public int CompareTo(object obj)
        {
            if (obj is TDateTime) return Value.CompareTo(((TDateTime)obj).Value);
            if (obj is double) return Value.CompareTo((double)obj);
            return 1;
        }

        public override bool Equals(object obj)
        {
            if (obj is TDateTime) return Value == ((TDateTime)obj).Value;
            if (obj is double) return Value == (double)obj;
            return false;
        }

        public override int GetHashCode() { return Value.GetHashCode(); }

        public override string ToString()
        {
            try { return ToDateTime().ToString(); } catch (ArgumentException) { return Value.ToString(); }
        }

        public string ToString(string format, IFormatProvider provider)
        {
            try { return ToDateTime().ToString(format, provider); } catch (ArgumentException) { return Value.ToString(provider); }
        }
    }

    /// <summary>A byte string (one byte a character, in the ANSI code page of System.AnsiEncoding), the Delphi AnsiString. Data holds the bytes.</summary>
    [Serializable]
    public struct AnsiString
    {
        public byte[] Data;

        public AnsiString(byte[] AData) { Data = AData; }

        public static implicit operator string(AnsiString S)
        {
            return Borland.Delphi.Units.System.AnsiStringToString(S.Data);
        }

        public static implicit operator AnsiString(string S)
        {
            return new AnsiString(Borland.Delphi.Units.System.StringToAnsiString(S));
        }

        public override string ToString() { return (string)this; }
    }

    /// <summary>A 32-bit Windows BOOL: zero is false, anything else true.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct LongBool
    {
        public int Value;

        public LongBool(bool B) { Value = B ? -1 : 0; }

        public static implicit operator bool(LongBool B) { return B.Value != 0; }
        public static implicit operator LongBool(bool B) { return new LongBool(B); }
        public static bool operator true(LongBool B) { return B.Value != 0; }
        public static bool operator false(LongBool B) { return B.Value == 0; }

        public override string ToString() { return ((bool)this).ToString(); }
    }
}
