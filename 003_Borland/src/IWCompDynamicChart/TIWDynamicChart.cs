/*
 * Supplies the run-time class reference for TIWDynamicChart. Its single shared class type links to
 * the TIWCustomDynamicChart class type as parent and builds charts on request.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using IW.Browser;

namespace IWCompDynamicChart
{
	[Borland.Delphi.TUnitNameAttribute("IWCompDynamicChart")]
	public partial class TIWDynamicChart : TIWCustomDynamicChart
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWDynamicChartClassType : TIWCustomDynamicChart.TIWCustomDynamicChartClassType
		{
			public TIWDynamicChartClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWDynamicChart).TypeHandle;
				// The parent is the custom chart's class type, matching TIWDynamicChart's base
				// class.
				FClassParent = TIWCustomDynamicChart.TIWCustomDynamicChartClassType.ClassInstance;
			}
			
			static TIWDynamicChartClassType()
			{
				ClassInstance = new TIWDynamicChartClassType();
				// Runs TIWDynamicChart's static constructor once the class type exists.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicChart).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWDynamicChart owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWDynamicChart(AOwner);
				return Result;
			}
		}
	}
}
