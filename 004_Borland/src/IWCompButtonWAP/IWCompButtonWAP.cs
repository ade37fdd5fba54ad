namespace IWCompButtonWAP {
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

	// // Delphi-Style Unit "IWCompButtonWAP"
	public partial class TIWCustomButtonWAP : TIWCustomControlWAP, IIWSubmitControl {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWCustomButtonWAP : TIWCustomControlWAP.MetaTIWCustomControlWAP {
			public static MetaTIWCustomButtonWAP Instance;
			/// <summary>
			/// Buttons share MetaTIWCustomControlWAP.Instance as their parent with labels, since both derive straight from
			/// TIWCustomControlWAP.
			/// </summary>
			public MetaTIWCustomButtonWAP() {
				FInstanceTypeHandle = typeof(TIWCustomButtonWAP).TypeHandle;
				FClassParent = MetaTIWCustomControlWAP.Instance;
			}
			static MetaTIWCustomButtonWAP() {
				Instance = new TIWCustomButtonWAP.MetaTIWCustomButtonWAP();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomButtonWAP).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWCustomButtonWAP(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWCompButtonWAP"
	public partial class TIWButtonWAP : TIWCustomButtonWAP {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWButtonWAP : TIWCustomButtonWAP.MetaTIWCustomButtonWAP {
			public static MetaTIWButtonWAP Instance;
			/// <summary>
			/// Linking to MetaTIWCustomButtonWAP.Instance places the concrete button one step under the custom button in the
			/// descriptor chain.
			/// </summary>
			public MetaTIWButtonWAP() {
				FInstanceTypeHandle = typeof(TIWButtonWAP).TypeHandle;
				FClassParent = MetaTIWCustomButtonWAP.Instance;
			}
			/// <summary>
			/// MetaTIWButtonWAP.Instance is set before TIWButtonWAP's static constructor is forced, so the descriptor is
			/// never null when that constructor reads it.
			/// </summary>
			static MetaTIWButtonWAP() {
				Instance = new TIWButtonWAP.MetaTIWButtonWAP();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWButtonWAP).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWButtonWAP(AOwner);
				return s;
			}
		}
	}

} // IWCompButtonWAP
