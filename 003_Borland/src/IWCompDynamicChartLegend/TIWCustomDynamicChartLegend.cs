/*
 * Supplies the run-time class reference for TIWCustomDynamicChartLegend, which derives from
 * TIWCustomControl. A nested class type keeps one shared instance, built in its static
 * constructor, that records the legend's type handle and names the TIWCustomControl class type as
 * parent. Create builds a legend for a given owner.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using IWControl;
using IWBaseInterfaces;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;
using IWHTMLControls;
using System.Security;
using IWCompDynamicChart;

namespace IWCompDynamicChartLegend
{
	[Borland.Delphi.TUnitNameAttribute("IWCompDynamicChartLegend")]
	public partial class TIWCustomDynamicChartLegend : TIWCustomControl
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWCustomDynamicChartLegendClassType : TIWCustomControl.TIWCustomControlClassType
		{
			public TIWCustomDynamicChartLegendClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomDynamicChartLegend).TypeHandle;
				// The parent link uses TIWCustomControl's class type, so FClassParent matches the
				// legend's base class.
				FClassParent = TIWCustomControl.TIWCustomControlClassType.ClassInstance;
			}
			
			static TIWCustomDynamicChartLegendClassType()
			{
				ClassInstance = new TIWCustomDynamicChartLegendClassType();
				// Makes sure the legend type's static constructor has run before legends are built
				// through this class type.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomDynamicChartLegend).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWCustomDynamicChartLegend owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWCustomDynamicChartLegend(AOwner);
				return Result;
			}
		}
	}
}
