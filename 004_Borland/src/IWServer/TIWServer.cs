/*
 * Adds one string field to this part of a web dispatcher class.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace IWServer
{
    [TUnitNameAttribute("IWServer")]
    public partial class TIWServer : TCustomWebDispatcher
    {
        /// <summary>
        /// Subclasses and code in the same assembly can read and write this.
        /// </summary>
        protected internal string FLogMsg;
    }
}
