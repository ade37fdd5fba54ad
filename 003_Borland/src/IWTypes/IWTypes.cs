/*
 * Declares shared IWTypes: TIWBrowserType pairs a browser with its subtype in sequential layout.
 * TIWDirectoryName is marked by TAlias as an alias of string, and its GetImplType also reports
 * string.
 */
namespace IWTypes
{
    using Borland.Delphi;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TUnitName("IWTypes")]
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct TIWBrowserType
    {
        public TIWBrowser Browser;
        public TIWBrowserSubtype SubType;
        static TIWBrowserType()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
        }
    }

    [TAlias(typeof(string))]
    public class TIWDirectoryName : TUniqueTypeModifier
    {
        public static Type GetImplType()
        {
            Type result = default(Type);
            result = typeof(string);
            return result;
        }
    }
}
