/*
 * Descriptor for the WAP form class TIWFormWAP, nested as ve and derived from the base WAP form
 * descriptor. Its static constructor stores a new ve in bye and then forces TIWFormWAP's static
 * constructor. The instance constructor records the form's type handle and takes its parent from
 * vc.byc. Create and CreateNew build a form for an owner, and the second passes ADummy and c
 * through.
 */
namespace IWFormWAP {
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
	using Borland.Delphi.System;
	using IWBaseComponent;
	using IWBaseForm;
	using IWBaseInterfaces;
	using IWBaseWAPComponent;
	using IWBaseWAPForm;
	using IWModTypes;
	using IWTypes;
	using IWWapInterfaces;

	// // Delphi-Style Unit "IWFormWAP"
	[Borland.Delphi.TUnitNameAttribute("IWFormWAP")]
	public partial class TIWFormWAP : TIWBaseWAPForm, IIWWapForm, IIWWapContainer {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class ve : TIWBaseWAPForm.MetaTIWBaseWAPForm {
			/// <summary>
			/// Reading MetaTIWBaseWAPForm.Instance first runs the base WAP form's static constructor, so its descriptor
			/// exists before this link is made.
			/// </summary>
			public ve() {
				FInstanceTypeHandle = typeof(TIWFormWAP).TypeHandle;
				FClassParent = vc.byc;
			}
			static ve() {
				bye = new TIWFormWAP.ve();
				// bye is assigned before this call, so TIWFormWAP's static constructor can read
				// the descriptor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWFormWAP).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWFormWAP(AOwner);
				return s;
			}
			/// <summary>
			/// ADummy defaults to 0 and c to default(TIWBaseFormCreateMarker); neither is checked
			/// here.
			/// </summary>
			public override System.Object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 ADummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TIWBaseFormCreateMarker))] TIWBaseFormCreateMarker c) {
				System.Object s;
				s = new TIWFormWAP(AOwner, ADummy, c);
				return s;
			}
		}
	}

} // IWFormWAP
