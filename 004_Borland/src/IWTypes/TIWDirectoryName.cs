/*
 * Declares a directory name as a distinct alias of string, reporting string as its implementation
 * type.
 */
using System;
using Borland.Delphi;

namespace IWTypes
{
    [TAliasAttribute(typeof(string))]
    public class TIWDirectoryName : TUniqueTypeModifier
    {
        public static Type GetImplType()
        {
            Type result = typeof(string);
            return result;
        }
    }
}
