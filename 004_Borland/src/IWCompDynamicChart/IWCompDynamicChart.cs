/*
 * Descriptors for the custom dynamic chart control and the concrete chart that derives from it.
 * Each keeps a singleton in Instance, built by its static constructor, which then forces the chart
 * class's own static constructor. The custom chart descriptor links to
 * MetaTIWCustomControl.Instance and the concrete one links to the custom chart descriptor. Create
 * on each returns a new chart for the given owner as System.Object.
 */
namespace IWCompDynamicChart {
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

	// // Delphi-Style Unit "IWCompDynamicChart"
	public partial class TIWCustomDynamicChart : TIWCustomControl {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWCustomDynamicChart : TIWCustomControl.MetaTIWCustomControl {
			public static MetaTIWCustomDynamicChart Instance;
			public MetaTIWCustomDynamicChart() {
				FInstanceTypeHandle = typeof(TIWCustomDynamicChart).TypeHandle;
				FClassParent = MetaTIWCustomControl.Instance;
			}
			static MetaTIWCustomDynamicChart() {
				Instance = new TIWCustomDynamicChart.MetaTIWCustomDynamicChart();
				// Instance is assigned before this call, so TIWCustomDynamicChart's static
				// constructor can already read its descriptor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomDynamicChart).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWCustomDynamicChart(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWCompDynamicChart"
	public partial class TIWDynamicChart : TIWCustomDynamicChart {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWDynamicChart : TIWCustomDynamicChart.MetaTIWCustomDynamicChart {
			public static MetaTIWDynamicChart Instance;
			/// <summary>
			/// Linking to MetaTIWCustomDynamicChart.Instance places the concrete chart one step under the custom chart in the
			/// descriptor chain.
			/// </summary>
			public MetaTIWDynamicChart() {
				// The base MetaTIWCustomDynamicChart constructor runs first and stores
				// TIWCustomDynamicChart's handle and MetaTIWCustomControl.Instance; these
				// assignments replace both.
				FInstanceTypeHandle = typeof(TIWDynamicChart).TypeHandle;
				FClassParent = MetaTIWCustomDynamicChart.Instance;
			}
			static MetaTIWDynamicChart() {
				Instance = new TIWDynamicChart.MetaTIWDynamicChart();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicChart).TypeHandle);
			}
			/// <summary>
			/// Creates the concrete chart rather than the custom base, although both descriptors
			/// share the same Create signature.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWDynamicChart(AOwner);
				return s;
			}
		}
	}

} // IWCompDynamicChart
