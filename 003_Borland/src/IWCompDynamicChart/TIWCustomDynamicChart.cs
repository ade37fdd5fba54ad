/*
 * Supplies the run-time class reference for TIWCustomDynamicChart, which derives from
 * TIWCustomControl. A nested class type keeps one shared instance, made in its static constructor,
 * that records the chart's type handle and points to the TIWCustomControl class type as parent.
 * Create builds an owned chart.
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
using IWTypes;
using IWHTMLTag;
using System.Security;

namespace IWCompDynamicChart
{
	[Borland.Delphi.TUnitNameAttribute("IWCompDynamicChart")]
	public partial class TIWCustomDynamicChart : TIWCustomControl
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWCustomDynamicChartClassType : TIWCustomControl.TIWCustomControlClassType
		{
			public TIWCustomDynamicChartClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomDynamicChart).TypeHandle;
				// Parent link to TIWCustomControl's class type singleton, so walking FClassParent
				// mirrors the inheritance.
				FClassParent = TIWCustomControl.TIWCustomControlClassType.ClassInstance;
			}
			
			static TIWCustomDynamicChartClassType()
			{
				ClassInstance = new TIWCustomDynamicChartClassType();
				// Forces TIWCustomDynamicChart's static constructor to run after the class type
				// singleton is assigned.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomDynamicChart).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new chart owned by AOwner as a plain object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWCustomDynamicChart(AOwner);
				return Result;
			}
		}
	}
}
