/*
 * Gives an IntraWeb form its base WAP behaviour: a white background, and a hook that hands each
 * rendered component tag back to that component's DoWAPTag. DoWAPTag is reached through the
 * component's IIWBaseWAPComponent interface.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseForm;
using IWBaseRenderContext;
using IWApplication;
using IWColor;
using IWBaseWAPInterfaces;
using IWBaseWAPInterfaces.Units;
using IWWapTag;
using IWMarkupLanguageTag;

namespace IWBaseWAPForm
{
	public partial class TIWBaseWAPForm : TIWBaseForm
	{
		protected internal override void InitControl()
		{
			base.InitControl();
			// Sets the default page background after the inherited initialisation has run.
			WebColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clWhite);
		}
		
		
		protected internal override void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			base.RenderComponents(AContainerContext, APageContext);
		}
		
		
		/// <summary>
		/// Returns the tag produced by the inherited processing, but DoWAPTag receives the original
		/// ATag, converted with "as", so a tag that is not a TIWWAPTag arrives as null.
		/// </summary>
		protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag DoPostRenderProcessing(IWMarkupLanguageTag.TIWMarkupLanguageTag ATag, IWBaseRenderContext.TIWBaseComponentContext AComponentContext, System.ComponentModel.Component AComponent)
		{
			IWMarkupLanguageTag.TIWMarkupLanguageTag Result;
			Result = base.DoPostRenderProcessing(ATag, AComponentContext, AComponent);
			IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(AComponent).DoWAPTag((object)(ATag) as IWWapTag.TIWWAPTag);
			return Result;
		}
		static TIWBaseWAPForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPForm.Units.IWBaseWAPForm).TypeHandle);
		}
		
		
		public TIWBaseWAPForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		/// <summary>
		/// The CreateNew constructor; ADummy and ANewParam are passed unchanged to the base form
		/// constructor.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TIWBaseWAPForm(System.ComponentModel.Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker ANewParam) : base(AOwner, ADummy, ANewParam)
		{
		}
	}
}
