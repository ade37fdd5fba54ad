/*
 * Declares the optional parts of a URI both as single values and as bit flags for a set of them,
 * plus an empty URI class and the exception type for this unit.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using InException;

namespace InURI
{
    /// <summary>The optional parts of a URI.</summary>
    public enum TInURIOptionalFields : byte { ofAuthInfo, ofBookmark }

    /// <summary>
    /// Each flag is the bit for the same-named value of TInURIOptionalFields (position n gives 1
    /// shl n), so ofAuthInfo | ofBookmark is 3.
    /// </summary>
    [Flags]
    public enum TInURIOptionalFieldsSet : byte { ofAuthInfo = 1, ofBookmark = 2 }

    /// <summary>A URI taken apart.</summary>
    [TUnitName("InURI")]
    public class TInURI
    {
    }

    [TUnitName("InURI")]
    public class EInURIException : EInException
    {
        public EInURIException([In] string AMsg) : base(AMsg)
        {
        }

        public EInURIException()
        {
        }

        public EInURIException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
