/*
 * Descriptor for the WAP component implementation class, kept as a singleton in Instance. The
 * static constructor creates that singleton and then forces TIWBaseWAPComponentImplementation's
 * own static constructor. The instance constructor records the type handle and links to
 * MetaTIWBaseComponentImplementation.Instance as parent. Create builds an implementation for a
 * given component rather than for an owner.
 */
namespace IWBaseWAPComponent {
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
	using IWBaseHTMLInterfaces;
	using IWBaseInterfaces;
	using IWBaseWAPForm;
	using IWTypes;
	using IWWapInterfaces;

	// // Delphi-Style Unit "IWBaseWAPComponent"
	[Borland.Delphi.TUnitNameAttribute("IWBaseWAPComponent")]
	public partial class TIWBaseWAPComponentImplementation : TIWBaseComponentImplementation {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWBaseWAPComponentImplementation : TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation {
			public static MetaTIWBaseWAPComponentImplementation Instance;
			/// <summary>
			/// The WAP component implementation hangs under the base implementation descriptor
			/// MetaTIWBaseComponentImplementation.Instance, so both share one creation path.
			/// </summary>
			public MetaTIWBaseWAPComponentImplementation() {
				FInstanceTypeHandle = typeof(TIWBaseWAPComponentImplementation).TypeHandle;
				FClassParent = MetaTIWBaseComponentImplementation.Instance;
			}
			static MetaTIWBaseWAPComponentImplementation() {
				Instance = new TIWBaseWAPComponentImplementation.MetaTIWBaseWAPComponentImplementation();
				// Instance is set before this call, so the implementation class's static
				// constructor sees a non-null descriptor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPComponentImplementation).TypeHandle);
			}
			/// <summary>
			/// The result is typed System.Object; callers cast it to the implementation type.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AComponent) {
				System.Object s;
				s = new TIWBaseWAPComponentImplementation(AComponent);
				return s;
			}
		}
}

} // IWBaseWAPComponent
