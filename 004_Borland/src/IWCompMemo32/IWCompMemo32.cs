namespace IWCompMemo32 {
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
	using IWBaseInterfaces;
	using IWControl32;
	using IWTypes;

	// // Delphi-Style Unit "IWCompMemo32"
	public partial class TIWCustomMemo32 : TIWCustomControl32, IIWInputControl {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class vv : TIWCustomControl32.MetaTIWCustomControl32 {
			public static vv byv;
			/// <summary>
			/// The memo descends from the 32 control descriptor rf.buf, not from ew.bib, because it
			/// derives from TIWCustomControl32.
			/// </summary>
			public vv() {
				FInstanceTypeHandle = typeof(TIWCustomMemo32).TypeHandle;
				FClassParent = MetaTIWCustomControl32.Instance;
			}
			/// <summary>
			/// byv is stored before RunClassConstructor, so TIWCustomMemo32's static constructor
			/// can read the descriptor.
			/// </summary>
			static vv() {
				byv = new TIWCustomMemo32.vv();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomMemo32).TypeHandle);
			}
			public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWCustomMemo32(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWCompMemo32"
	public partial class TIWMemo32 : TIWCustomMemo32 {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class vw : TIWCustomMemo32.vv {
			public static vw byw;
			/// <summary>
			/// Reading vv.byv runs the custom memo's static constructor first, so the parent
			/// descriptor exists before this link is made.
			/// </summary>
			public vw() {
				FInstanceTypeHandle = typeof(TIWMemo32).TypeHandle;
				FClassParent = vv.byv;
			}
			static vw() {
				byw = new TIWMemo32.vw();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWMemo32).TypeHandle);
			}
			public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWMemo32(AOwner);
				return s;
			}
		}
	}

} // IWCompMemo32
