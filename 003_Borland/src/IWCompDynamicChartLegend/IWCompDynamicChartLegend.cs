/*
 * Renders the legend for a dynamic chart as an empty DIV named by HTMLName and holding a
 * non-breaking space. The legend emits no script of its own. A chart whose Legend points here
 * finds this DIV by name and passes it, with this control's Width, to its client-side legend.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWControl;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
namespace IWCompDynamicChartLegend
{
	[TUnitName("IWCompDynamicChartLegend")]
	public partial class TIWCustomDynamicChartLegend : IWControl.TIWCustomControl 
	{
		public TIWCustomDynamicChartLegend(System.ComponentModel.Component AOwner) : base(AOwner) 
		{
		}

		protected internal override void InitControl() 
		{
			base.InitControl();
			// The license check comes before the size setup; on failure Toss raises and the
			// defaults below are not applied.
			if (! IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laDynChart)) 
			{
				InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, "Dynamic Charts are not available in this edition of IntraWeb");
			}
			// Turns clipping on and sets a default size of 200 by 80. The chart reads Width when
			// it builds the legend script.
			this.set_Clip(true);
			base.RenderSize = true;
			base.Height = (int) 80;
			base.Width = (int) 200;
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) 
		{
			IWHTMLTag.TIWHTMLTag LDIV = new IWHTMLTag.TIWHTMLTag("DIV", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try 
			{
				LDIV.AddStringParam("NAME", base.HTMLName);
				LDIV.Contents.AddText("&nbsp;", false);
			}
			catch (Exception L__exception)
			{
				// Frees the partly built DIV, records the unwrapped exception in ExceptObject and
				// rethrows it.
				object StopException = L__exception is System.Runtime.CompilerServices.RuntimeWrappedException?((System.Runtime.CompilerServices.RuntimeWrappedException) L__exception).WrappedException:L__exception;
				Borland.Delphi.Units.System.ExceptObject = StopException;
				object TempTag = LDIV;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempTag);
				LDIV = TempTag as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			
			return LDIV;
		}

	}
	[TUnitName("IWCompDynamicChartLegend")]
	public partial class TIWDynamicChartLegend : TIWCustomDynamicChartLegend 
	{
		public TIWDynamicChartLegend(System.ComponentModel.Component AOwner) : base(AOwner) 
		{
		}
		
		/// <summary>
		/// Exposes the inherited FriendlyName; behaviour comes from the custom base class.
		/// </summary>
		[Browsable(true)]
		public string FriendlyName 
		{
			get 
			{
				return base.FriendlyName;
			}
			set 
			{ base.FriendlyName = value; }
		}
	}
}
