/*
 * Holds a single public cache directory string, empty by default.
 */
using Borland.Delphi;

namespace IWServerControllerBase
{
    [TUnitNameAttribute("IWServerControllerBase")]
    public class TSafePlace
    {
        #region Fields
        public string FCacheDir = "";
        #endregion
    }
}
