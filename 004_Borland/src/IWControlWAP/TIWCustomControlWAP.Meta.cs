/*
 * Descriptor for the custom WAP control, held as a singleton in Instance. Its static constructor
 * creates that singleton and then forces TIWCustomControlWAP's static constructor. Its instance
 * constructor records the control's type handle, with MetaTIWBaseWAPControl.Instance as parent.
 * Create builds a control for an owner and returns it as System.Object.
 */
namespace IWControlWAP {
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
	using IWCompLabel;
	using IWCompMemo;
	using IWTypes;
	using IWWapInterfaces;

	// // Delphi-Style Unit "IWControlWAP"
	public partial class TIWCustomControlWAP : TIWBaseWAPControl, IIWXHTMLMPComponent {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWCustomControlWAP : TIWBaseWAPControl.MetaTIWBaseWAPControl {
			public static MetaTIWCustomControlWAP Instance;
			/// <summary>
			/// The custom WAP control links to MetaTIWBaseWAPControl.Instance, so every WAP control reached through it also
			/// inherits the base WAP control's creation.
			/// </summary>
			public MetaTIWCustomControlWAP() {
				// These lines run after the MetaTIWBaseWAPControl constructor, so they replace the
				// base control's handle and parent with this control's.
				FInstanceTypeHandle = typeof(TIWCustomControlWAP).TypeHandle;
				FClassParent = MetaTIWBaseWAPControl.Instance;
			}
			static MetaTIWCustomControlWAP() {
				Instance = new TIWCustomControlWAP.MetaTIWCustomControlWAP();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomControlWAP).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWCustomControlWAP(AOwner);
				return s;
			}
		}
	}

} // IWControlWAP
