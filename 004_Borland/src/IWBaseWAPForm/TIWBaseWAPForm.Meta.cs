namespace IWBaseWAPForm {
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
	using IWBaseForm;
	using IWBaseInterfaces;
	using IWTypes;
	using IWWapInterfaces;

	// // Delphi-Style Unit "IWBaseWAPForm"
	[Borland.Delphi.TUnitNameAttribute("IWBaseWAPForm")]
	public partial class TIWBaseWAPForm : TIWBaseForm {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWBaseWAPForm : TIWBaseForm.MetaTIWBaseForm {
			public static MetaTIWBaseWAPForm Instance;
			/// <summary>
			/// WAP forms link to the base form descriptor MetaTIWBaseForm.Instance, so they share creation with every
			/// other form type.
			/// </summary>
			public MetaTIWBaseWAPForm() {
				FInstanceTypeHandle = typeof(TIWBaseWAPForm).TypeHandle;
				FClassParent = MetaTIWBaseForm.Instance;
			}
			static MetaTIWBaseWAPForm() {
				Instance = new TIWBaseWAPForm.MetaTIWBaseWAPForm();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPForm).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWBaseWAPForm(AOwner);
				return s;
			}
			/// <summary>
			/// Second form constructor: ADummy and c default to 0 and default(TIWBaseFormCreateMarker) when omitted, and
			/// both are passed on unchanged.
			/// </summary>
			public override System.Object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 ADummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TIWBaseFormCreateMarker))] TIWBaseFormCreateMarker c) {
				System.Object s;
				s = new TIWBaseWAPForm(AOwner, ADummy, c);
				return s;
			}
		}
	}

} // IWBaseWAPForm
