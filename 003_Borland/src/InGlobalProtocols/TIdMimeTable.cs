/*
 * Disposable MIME table whose constructor takes AutoFill, true by default, and has an empty body.
 */
using System;

using Borland.Delphi;

namespace InGlobalProtocols
{
    [TUnitNameAttribute("InGlobalProtocols")]
    public partial class TIdMimeTable : IDisposable
    {
        public TIdMimeTable(bool AutoFill = true)
        {
        }
    }
}
