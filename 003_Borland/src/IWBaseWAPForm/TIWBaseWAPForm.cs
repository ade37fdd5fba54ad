/*
 * Provides a WAP form base that sets a default web color during initialisation. After the base
 * post-render step, it passes each component's rendered tag to that component's DoWAPTag hook.
 */
namespace IWBaseWAPForm {

public partial class TIWBaseWAPForm: IWBaseForm.TIWBaseForm
{
  protected internal override void InitControl()
  {
    base.InitControl();
    // Runs after base.InitControl, so this color replaces any color set there.
    WebColor = IWColor.Units.IWColor.fromTColor((Borland.Vcl.TColor) (16777215));
  }
  protected internal override void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
  {
    base.RenderComponents(AContainerContext, APageContext);
  }
  protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag DoPostRenderProcessing(IWMarkupLanguageTag.TIWMarkupLanguageTag ATag, IWBaseRenderContext.TIWBaseComponentContext AComponentContext, System.ComponentModel.Component AComponent)
  {
    IWMarkupLanguageTag.TIWMarkupLanguageTag _ = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
    _ = base.DoPostRenderProcessing(ATag, AComponentContext, AComponent);
    // The tag is cast with "as", so a non-WAP tag arrives as null. The component is treated as a
    // WAP component. The tag returned is the base result, unchanged here.
    IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(AComponent).DoWAPTag(ATag as IWWapTag.TIWWAPTag);
    return _;
  }
  public TIWBaseWAPForm(System.ComponentModel.Component AOwner): base(AOwner)
  {
  }
  [Borland.Delphi.TIdentifierAttribute("CreateNew")]
  public TIWBaseWAPForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int ADummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(((IWBaseForm.TIWBaseForm.MetaTIWBaseForm) (0)))] IWBaseForm.TIWBaseForm.MetaTIWBaseForm AMetaClass): base(AOwner, ADummy, AMetaClass)
  {
  }
}

}
