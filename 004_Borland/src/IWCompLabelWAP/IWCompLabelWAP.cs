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
		new public partial class MetaTIWCustomLabelWAP : TIWCustomControlWAP.MetaTIWCustomControlWAP {
			public static MetaTIWCustomLabelWAP Instance;
			/// <summary>
			/// Labels descend from the custom WAP control descriptor MetaTIWCustomControlWAP.Instance, the same parent the
			/// WAP buttons use.
			/// </summary>
			public MetaTIWCustomLabelWAP() {
				FInstanceTypeHandle = typeof(TIWCustomLabelWAP).TypeHandle;
				FClassParent = MetaTIWCustomControlWAP.Instance;
			}
			/// <summary>
			/// MetaTIWCustomLabelWAP.Instance is stored before the instance class is initialized, so code in that class's
			/// static constructor can already reach the descriptor.
			/// </summary>
			static MetaTIWCustomLabelWAP() {
				Instance = new TIWCustomLabelWAP.MetaTIWCustomLabelWAP();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomLabelWAP).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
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
		new public partial class MetaTIWLabelWAP : TIWCustomLabelWAP.MetaTIWCustomLabelWAP {
			public static MetaTIWLabelWAP Instance;
			/// <summary>
			/// Reading MetaTIWCustomLabelWAP.Instance first runs the custom label's static constructor, so the parent
			/// descriptor is ready before this one refers to it.
			/// </summary>
			public MetaTIWLabelWAP() {
				FInstanceTypeHandle = typeof(TIWLabelWAP).TypeHandle;
				FClassParent = MetaTIWCustomLabelWAP.Instance;
			}
			static MetaTIWLabelWAP() {
				Instance = new TIWLabelWAP.MetaTIWLabelWAP();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWLabelWAP).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWLabelWAP(AOwner);
				return s;
			}
		}
	}

} // IWCompLabelWAP
