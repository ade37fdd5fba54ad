/*
 * Descriptors for the .NET base control and its control canvas, nested as vp and vq. vp derives
 * from the platform component descriptor, stores its singleton in byp and takes its parent from
 * sw.bvw. vq derives from __n452ffb407687427663509811, stores its singleton in byq and links to
 * that class's Instance. Each static constructor builds its descriptor before forcing the matching
 * class's static constructor, and the Create methods return new objects as System.Object.
 */
namespace IWNETBaseControl {
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Security.Cryptography;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using IWNetComponent;

	// // Delphi-Style Unit "IWNETBaseControl"
	[DesignerAttribute("Torrerix.Intraweb.Design.IWControlDesigner, Torrerix.Intraweb.Design", typeof(System.ComponentModel.Design.IDesigner)), Borland.Delphi.TUnitNameAttribute("IWNETBaseControl")]
	[DefaultEvent("OnClick")]
	public partial class TIWNETBaseControl : TPlatformComponent {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class vp : TPlatformComponent.MetaTPlatformComponent {
			/// <summary>
			/// The .NET base control links to the platform component descriptor MetaTPlatformComponent.Instance, the root of
			/// this branch.
			/// </summary>
			public vp() {
				FInstanceTypeHandle = typeof(TIWNETBaseControl).TypeHandle;
				FClassParent = sw.bvw;
			}
			static vp() {
				byp = new TIWNETBaseControl.vp();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWNETBaseControl).TypeHandle);
			}
			/// <summary>
			/// The control can be built with no owner or, through the next overload, owned by a
			/// TPlatformComponent.
			/// </summary>
			public override System.Object Create() {
				System.Object s;
				s = new TIWNETBaseControl();
				return s;
			}
			public override System.Object Create(TPlatformComponent AOwner) {
				System.Object s;
				s = new TIWNETBaseControl(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWNETBaseControl"
	[Borland.Delphi.TUnitNameAttribute("IWNETBaseControl")]
	public partial class TIWControlCanvas : TCanvas {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class vq : __n452ffb407687427663509811 {
			public vq() {
				FInstanceTypeHandle = typeof(TIWControlCanvas).TypeHandle;
				FClassParent = __n452ffb407687427663509811.Instance;
			}
			static vq() {
				byq = new TIWControlCanvas.vq();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWControlCanvas).TypeHandle);
			}
			/// <summary>
			/// The canvas has only a parameterless Create, so it takes no owner.
			/// </summary>
			public override System.Object Create() {
				System.Object s;
				s = new TIWControlCanvas();
				return s;
			}
		}
	}

} // IWNETBaseControl
