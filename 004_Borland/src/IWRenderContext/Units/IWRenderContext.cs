/*
 * Declares IWRenderContext as a sealed class with no members. The using directives bring in
 * rendering, HTML tag and layout units, but no code in this file uses them.
 */
namespace IWRenderContext.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using IWApplication.Units;
    using IWBaseHTMLControl.Units;
    using IWBaseInterfaces.Units;
    using IWBaseLayoutComponent.Units;
    using IWBaseRenderContext.Units;
    using IWForm.Units;
    using IWGlobal.Units;
    using IWHTML40Interfaces.Units;
    using IWHTMLTag.Units;
    using IWMarkupLanguageTag.Units;
    using IWProgressIndicator.Units;
    using IWServerControllerBase.Units;
    using IWTypes.Units;
    using IWUtils.Units;
    using IWVCLClasses.Units;
    using IWVCLComponent.Units;
    using SWSystem.Units;

    public sealed class IWRenderContext
    {
    }
}
