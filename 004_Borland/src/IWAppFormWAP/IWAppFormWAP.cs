/*
 * Descriptor objects for the WAP application form and for the message form derived from it, each a
 * singleton in a static Instance field. A descriptor's static constructor builds that singleton
 * and then forces the form class's own static constructor. Its instance constructor records the
 * form's type handle and a parent descriptor, which gives the chain message form, app form,
 * TIWFormWAP's class type. Create and CreateNew build a new form for a given owner and return it
 * as System.Object, so callers must cast the result.
 */
namespace IWAppFormWAP {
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
	using IWBaseWAPComponent;
	using IWBaseWAPForm;
	using IWFormWAP;
	using IWTypes;
	using IWWapInterfaces;

	// // Delphi-Style Unit "IWAppFormWAP"
	[Borland.Delphi.TUnitNameAttribute("IWAppFormWAP")]
	public partial class TIWAppFormWAP : TIWFormWAP {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWAppFormWAP : TIWFormWAP.TIWFormWAPClassType {
			/// <summary>
			/// Singleton descriptor; this field hides the parent descriptor's Instance, so each
			/// level of the chain keeps its own.
			/// </summary>
			public static MetaTIWAppFormWAP Instance;
			public MetaTIWAppFormWAP() {
				// Runs after the base descriptor constructor, so these two assignments replace
				// whatever type handle and parent it stored.
				FInstanceTypeHandle = typeof(TIWAppFormWAP).TypeHandle;
				FClassParent = TIWFormWAP.TIWFormWAPClassType.ClassInstance;
			}
			static MetaTIWAppFormWAP() {
				Instance = new TIWAppFormWAP.MetaTIWAppFormWAP();
				// Instance is assigned before this call, so the form class's static constructor
				// can already reach the descriptor; RunClassConstructor does nothing if that
				// constructor has already run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWAppFormWAP).TypeHandle);
			}
			/// <summary>
			/// Returns MetaTIWAppFormWAP.Instance, the app form's own descriptor, whatever derived descriptor it is called
			/// on; TIWShowMessageWAP's descriptor therefore also reports MetaTIWAppFormWAP.Instance.
			/// </summary>
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(TClassReference))]
			protected internal override Borland.Delphi.TClassReference EndFormClassType() {
				Borland.Delphi.TClassReference result = Instance;
				return result;
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWAppFormWAP(AOwner);
				return s;
			}
			/// <summary>
			/// ADummy and c are not examined here; when omitted they arrive as 0 and
			/// default(TIWBaseFormCreateMarker) and go to the form constructor unchanged.
			/// </summary>
			public override System.Object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 ADummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TIWBaseFormCreateMarker))] TIWBaseFormCreateMarker c) {
				System.Object s;
				s = new TIWAppFormWAP(AOwner, ADummy, c);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWAppFormWAP"
	[Borland.Delphi.TUnitNameAttribute("IWAppFormWAP")]
	public partial class TIWShowMessageWAP : TIWAppFormWAP, IIWMessageForm {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWShowMessageWAP : TIWAppFormWAP.MetaTIWAppFormWAP {
			/// <summary>
			/// Hides MetaTIWAppFormWAP.Instance; inside this class the bare name means the message
			/// form descriptor, while the qualified name reaches the parent.
			/// </summary>
			public static MetaTIWShowMessageWAP Instance;
			/// <summary>
			/// Linking to MetaTIWAppFormWAP.Instance forces the app form descriptor to exist first, and places the
			/// message form under it in the chain.
			/// </summary>
			public MetaTIWShowMessageWAP() {
				FInstanceTypeHandle = typeof(TIWShowMessageWAP).TypeHandle;
				FClassParent = MetaTIWAppFormWAP.Instance;
			}
			static MetaTIWShowMessageWAP() {
				Instance = new TIWShowMessageWAP.MetaTIWShowMessageWAP();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWShowMessageWAP).TypeHandle);
			}
			/// <summary>
			/// Both factory methods return a TIWShowMessageWAP, which is also a TIWAppFormWAP and
			/// an IIWMessageForm.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWShowMessageWAP(AOwner);
				return s;
			}
			public override System.Object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 ADummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TIWBaseFormCreateMarker))] TIWBaseFormCreateMarker c) {
				System.Object s;
				s = new TIWShowMessageWAP(AOwner, ADummy, c);
				return s;
			}
		}
	}

} // IWAppFormWAP
