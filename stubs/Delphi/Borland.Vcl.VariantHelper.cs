// Stand-in for the Delphi for .NET Variants unit's conversion helper (Borland.Vcl.VariantHelper):
// the implicit conversions between variants (boxed values) and simple types, as the compiler calls them.
using System;
using System.Globalization;

namespace Borland.Vcl
{
    public static class VariantHelper
    {
        /// <summary>A string as a variant.</summary>
        public static object op_Implicit(string Value) { return Value; }

        /// <summary>A ShortInt as a variant.</summary>
        public static object op_Implicit(sbyte Value) { return Value; }

        /// <summary>
        /// A variant as a string: Unassigned gives ''; Null cannot be converted (InvalidCastException);
        /// numbers and dates are written with the current culture.
        /// </summary>
        public static string op_Implicit(object Value)
        {
            if (Value == null) return string.Empty;
            if (Value is DBNull) throw new InvalidCastException("Could not convert variant of type (Null) into type (String)");
            IFormattable F = Value as IFormattable;
            return F != null ? F.ToString(null, CultureInfo.CurrentCulture) : Value.ToString();
        }
    }
}
