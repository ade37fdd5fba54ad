/*
 * Supplies the run-time class reference for TIWDynamicChartLegend. One shared class type instance,
 * made in the static constructor, links to the TIWCustomDynamicChartLegend class type as parent
 * and builds legends through Create.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;

namespace IWCompDynamicChartLegend
{
	[Borland.Delphi.TUnitNameAttribute("IWCompDynamicChartLegend")]
	public partial class TIWDynamicChartLegend : TIWCustomDynamicChartLegend
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWDynamicChartLegendClassType : TIWCustomDynamicChartLegend.TIWCustomDynamicChartLegendClassType
		{
			public TIWDynamicChartLegendClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWDynamicChartLegend).TypeHandle;
				// The parent is the custom legend's class type singleton, in step with the class
				// hierarchy.
				FClassParent = TIWCustomDynamicChartLegend.TIWCustomDynamicChartLegendClassType.ClassInstance;
			}
			
			static TIWDynamicChartLegendClassType()
			{
				ClassInstance = new TIWDynamicChartLegendClassType();
				// Runs TIWDynamicChartLegend's static constructor right after its class type
				// exists.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicChartLegend).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWDynamicChartLegend owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWDynamicChartLegend(AOwner);
				return Result;
			}
		}
	}
}
