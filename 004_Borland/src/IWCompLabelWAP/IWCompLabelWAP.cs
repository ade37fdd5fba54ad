namespace IWCompLabelWAP {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.SessionState;
	using Borland.Delphi;
	using IWBaseComponent;
	using IWBaseControl;
	using IWBaseForm;
	using IWBaseInterfaces;
	using IWBaseWAPControl;
	using IWControlWAP;
	using IWTypes;
	using IWWapInterfaces;

	// // Delphi-Style Unit "IWCompLabelWAP"
	public partial class TIWCustomLabelWAP : TIWCustomControlWAP {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class vi : TIWCustomControlWAP.vh {
			public static vi byi;
			/// <summary>
			/// Labels descend from the custom WAP control descriptor vh.byh, the same parent the
			/// WAP buttons use.
			/// </summary>
			public vi() {
				FInstanceTypeHandle = typeof(TIWCustomLabelWAP).TypeHandle;
				FClassParent = vh.byh;
			}
			/// <summary>
			/// byi is stored before the instance class is initialized, so code in that class's
			/// static constructor can already reach the descriptor.
			/// </summary>
			static vi() {
				byi = new TIWCustomLabelWAP.vi();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomLabelWAP).TypeHandle);
			}
			public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWCustomLabelWAP(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWCompLabelWAP"
	public partial class TIWLabelWAP : TIWCustomLabelWAP {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class vj : TIWCustomLabelWAP.vi {
			public static vj byj;
			/// <summary>
			/// Reading vi.byi first runs the custom label's static constructor, so the parent
			/// descriptor is ready before this one refers to it.
			/// </summary>
			public vj() {
				FInstanceTypeHandle = typeof(TIWLabelWAP).TypeHandle;
				FClassParent = vi.byi;
			}
			static vj() {
				byj = new TIWLabelWAP.vj();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWLabelWAP).TypeHandle);
			}
			public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWLabelWAP(AOwner);
				return s;
			}
		}
	}

} // IWCompLabelWAP
