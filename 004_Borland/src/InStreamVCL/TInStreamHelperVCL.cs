using System;
using Borland.Delphi;

namespace InStreamVCL
{
    /// <summary>Stream helper of the VCL stream unit.</summary>
    [TUnitName("InStreamVCL")]
    public class TInStreamHelperVCL
    {
    }
}
