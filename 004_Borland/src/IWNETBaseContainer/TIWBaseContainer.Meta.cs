/*
 * Descriptor for the base container, a singleton in Instance whose static constructor creates it
 * and then forces TIWBaseContainer's static constructor. It records the container's type handle
 * and links to TIWNETBaseControl.TIWNETBaseControlClassType.ClassInstance as parent. Two Create
 * overloads build a container: one with no owner and one owned by a TPlatformComponent.
 */
namespace IWNETBaseContainer {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWNetComponent;
	using IWNETBaseControl;

	// // Delphi-Style Unit "IWNETBaseContainer"
	public partial class TIWBaseContainer : TIWNETBaseControl, ILoading {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWBaseContainer : TIWNETBaseControl.TIWNETBaseControlClassType {
			public static MetaTIWBaseContainer Instance;
			public MetaTIWBaseContainer() {
				FInstanceTypeHandle = typeof(TIWBaseContainer).TypeHandle;
				FClassParent = TIWNETBaseControl.TIWNETBaseControlClassType.ClassInstance;
			}
			static MetaTIWBaseContainer() {
				Instance = new TIWBaseContainer.MetaTIWBaseContainer();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseContainer).TypeHandle);
			}
			/// <summary>
			/// Both overloads return System.Object, so callers cast the result to TIWBaseContainer.
			/// </summary>
			public override System.Object Create() {
				System.Object s;
				s = new TIWBaseContainer();
				return s;
			}
			public override System.Object Create(TPlatformComponent AOwner) {
				System.Object s;
				s = new TIWBaseContainer(AOwner);
				return s;
			}
		}
	}

} // IWNETBaseContainer
