/*
 * Declares IWFormDsn as a sealed class with no members, so nothing in this file can be called.
 */
namespace IWFormDsn.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWBaseForm.Units;
    using IWColor.Units;
    using IWContainer.Units;
    using IWVCLBaseContainer.Units;
    using IWVCLBaseControl.Units;
    using IWVCLClasses.Units;
    using IWVCLComponent.Units;
    using SWSystem.Units;

    public sealed class IWFormDsn
    {
    }
}
