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
		new public partial class vt : TIWCustomControl.MetaTIWCustomControl {
			public static vt byt;
			/// <summary>
			/// The chart's descriptor has ew.bib as its parent, so charts are created through the
			/// same chain as other custom controls.
			/// </summary>
			public vt() {
				FInstanceTypeHandle = typeof(TIWCustomDynamicChart).TypeHandle;
				FClassParent = MetaTIWCustomControl.Instance;
			}
			static vt() {
				byt = new TIWCustomDynamicChart.vt();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomDynamicChart).TypeHandle);
			}
			public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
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
		new public partial class vu : TIWCustomDynamicChart.vt {
			public static vu byu;
			/// <summary>
			/// Linking to vt.byt places the concrete chart one step under the custom chart in the
			/// descriptor chain.
			/// </summary>
			public vu() {
				FInstanceTypeHandle = typeof(TIWDynamicChart).TypeHandle;
				FClassParent = vt.byt;
			}
			static vu() {
				byu = new TIWDynamicChart.vu();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicChart).TypeHandle);
			}
			public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWDynamicChart(AOwner);
				return s;
			}
		}
	}

} // IWCompDynamicChart
