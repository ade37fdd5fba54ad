/*
 * Descriptors for the custom dynamic chart legend and for the concrete legend built on it. Each
 * descriptor is a singleton stored in Instance by its static constructor, which then forces the
 * legend class's static constructor. The instance constructors record the legend type handle and a
 * parent link, which gives the chain concrete legend, custom legend,
 * MetaTIWCustomControl.Instance. Create returns a new legend for an owner, typed as System.Object.
 */
namespace IWCompDynamicChartLegend {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWBaseForm;
	using IWBaseHTMLInterfaces;
	using IWBaseInterfaces;
	using IWControl;
	using IWHTML32Interfaces;
	using IWHTMLContainer;
	using IWHTMLControls;
	using IWTypes;

	// // Delphi-Style Unit "IWCompDynamicChartLegend"
	public partial class TIWCustomDynamicChartLegend : TIWCustomControl {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWCustomDynamicChartLegend : TIWCustomControl.MetaTIWCustomControl {
			/// <summary>
			/// Hides MetaTIWCustomControl.Instance; MetaTIWDynamicChartLegend in turn hides this
			/// field with its own.
			/// </summary>
			public static MetaTIWCustomDynamicChartLegend Instance;
			public MetaTIWCustomDynamicChartLegend() {
				// Base constructors run before this body, so these are the values left in place
				// for this descriptor.
				FInstanceTypeHandle = typeof(TIWCustomDynamicChartLegend).TypeHandle;
				FClassParent = MetaTIWCustomControl.Instance;
			}
			/// <summary>
			/// MetaTIWCustomDynamicChartLegend.Instance is assigned before the instance class's static constructor is forced, so that
			/// constructor never reads a null descriptor.
			/// </summary>
			static MetaTIWCustomDynamicChartLegend() {
				Instance = new TIWCustomDynamicChartLegend.MetaTIWCustomDynamicChartLegend();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomDynamicChartLegend).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWCustomDynamicChartLegend(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWCompDynamicChartLegend"
	public partial class TIWDynamicChartLegend : TIWCustomDynamicChartLegend {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWDynamicChartLegend : TIWCustomDynamicChartLegend.MetaTIWCustomDynamicChartLegend {
			public static MetaTIWDynamicChartLegend Instance;
			/// <summary>
			/// Reading MetaTIWCustomDynamicChartLegend.Instance first runs the custom legend's static constructor, so this descriptor
			/// links to a ready parent.
			/// </summary>
			public MetaTIWDynamicChartLegend() {
				// Replaces the custom legend's handle and parent, which the base
				// MetaTIWCustomDynamicChartLegend constructor stored just before this body runs.
				FInstanceTypeHandle = typeof(TIWDynamicChartLegend).TypeHandle;
				FClassParent = MetaTIWCustomDynamicChartLegend.Instance;
			}
			static MetaTIWDynamicChartLegend() {
				Instance = new TIWDynamicChartLegend.MetaTIWDynamicChartLegend();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicChartLegend).TypeHandle);
			}
			/// <summary>
			/// Returns a TIWDynamicChartLegend; the caller casts the System.Object result.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWDynamicChartLegend(AOwner);
				return s;
			}
		}
	}

} // IWCompDynamicChartLegend
