/*
 * Descriptors for two WAP types: the control implementation, which sits under the WAP component
 * implementation descriptor, and the WAP control itself, which sits under
 * MetaTIWBaseControl.Instance. Each descriptor is a singleton built by its static constructor,
 * which then forces the matching class's static constructor. The instance constructors overwrite
 * the type handle and parent set by the base descriptor. Create returns a new object for a
 * component or owner, typed as System.Object.
 */
namespace IWBaseWAPControl {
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
	using IWBaseHTMLInterfaces;
	using IWBaseInterfaces;
	using IWBaseWAPComponent;
	using IWBaseWAPForm;
	using IWBaseWAPInterfaces;
	using IWCompLabel;
	using IWTypes;
	using IWWapInterfaces;

	// // Delphi-Style Unit "IWBaseWAPControl"
	[Borland.Delphi.TUnitNameAttribute("IWBaseWAPControl")]
	public partial class TIWBaseWAPControlImplementation : TIWBaseWAPComponentImplementation {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWBaseWAPControlImplementation : TIWBaseWAPComponentImplementation.MetaTIWBaseWAPComponentImplementation {
			/// <summary>
			/// Hides the parent descriptor's Instance, so each descriptor level keeps its own
			/// singleton.
			/// </summary>
			public static MetaTIWBaseWAPControlImplementation Instance;
			/// <summary>
			/// Reading MetaTIWBaseWAPComponentImplementation.Instance forces the WAP component descriptor to exist first, so the control
			/// implementation links to a ready parent.
			/// </summary>
			public MetaTIWBaseWAPControlImplementation() {
				// Runs after MetaTIWBaseWAPComponentImplementation's constructor has stored that
				// class's handle and parent, so these two lines replace them with the control
				// implementation's values.
				FInstanceTypeHandle = typeof(TIWBaseWAPControlImplementation).TypeHandle;
				FClassParent = MetaTIWBaseWAPComponentImplementation.Instance;
			}
			static MetaTIWBaseWAPControlImplementation() {
				Instance = new TIWBaseWAPControlImplementation.MetaTIWBaseWAPControlImplementation();
				// Forcing the class initializer here sets up TIWBaseWAPControlImplementation as
				// soon as its descriptor is first touched.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPControlImplementation).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AComponent) {
				System.Object s;
				s = new TIWBaseWAPControlImplementation(AComponent);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWBaseWAPControl"
	[Borland.Delphi.TUnitNameAttribute("IWBaseWAPControl")]
	public partial class TIWBaseWAPControl : TIWBaseControl, IIWBaseWAPComponent, IIWBaseWAPControl {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWBaseWAPControl : TIWBaseControl.MetaTIWBaseControl {
			public static MetaTIWBaseWAPControl Instance;
			/// <summary>
			/// Unlike the implementation descriptor above, this one takes its parent link from
			/// MetaTIWBaseControl.Instance.
			/// </summary>
			public MetaTIWBaseWAPControl() {
				FInstanceTypeHandle = typeof(TIWBaseWAPControl).TypeHandle;
				FClassParent = MetaTIWBaseControl.Instance;
			}
			/// <summary>
			/// MetaTIWBaseWAPControl.Instance is set before the static constructor of TIWBaseWAPControl is forced, so that
			/// constructor can read the descriptor.
			/// </summary>
			static MetaTIWBaseWAPControl() {
				Instance = new TIWBaseWAPControl.MetaTIWBaseWAPControl();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPControl).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWBaseWAPControl(AOwner);
				return s;
			}
		}
	}

} // IWBaseWAPControl
