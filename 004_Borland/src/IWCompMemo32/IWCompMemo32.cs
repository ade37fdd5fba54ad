/*
 * Descriptors for the memo input control and its concrete subclass. Each descriptor is created
 * once by its static constructor and kept in Instance, after which the memo class's static
 * constructor is forced. The custom memo descriptor links to MetaTIWCustomControl32.Instance, and
 * the concrete memo descriptor links to the custom one. Create on either returns a new memo for an
 * owner as System.Object.
 */
namespace IWCompMemo32 {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWBaseForm;
	using IWBaseInterfaces;
	using IWControl32;
	using IWTypes;

	// // Delphi-Style Unit "IWCompMemo32"
	public partial class TIWCustomMemo32 : TIWCustomControl32, IIWInputControl {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWCustomMemo32 : TIWCustomControl32.MetaTIWCustomControl32 {
			public static MetaTIWCustomMemo32 Instance;
			public MetaTIWCustomMemo32() {
				// Base constructors run first, so these assignments set the memo's own handle and
				// parent last, and those are the values kept.
				FInstanceTypeHandle = typeof(TIWCustomMemo32).TypeHandle;
				FClassParent = MetaTIWCustomControl32.Instance;
			}
			/// <summary>
			/// MetaTIWCustomMemo32.Instance is stored before RunClassConstructor, so TIWCustomMemo32's static constructor
			/// can read the descriptor.
			/// </summary>
			static MetaTIWCustomMemo32() {
				Instance = new TIWCustomMemo32.MetaTIWCustomMemo32();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomMemo32).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWCustomMemo32(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWCompMemo32"
	public partial class TIWMemo32 : TIWCustomMemo32 {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class MetaTIWMemo32 : TIWCustomMemo32.MetaTIWCustomMemo32 {
			public static MetaTIWMemo32 Instance;
			/// <summary>
			/// Reading MetaTIWCustomMemo32.Instance runs the custom memo's static constructor first, so the parent
			/// descriptor exists before this link is made.
			/// </summary>
			public MetaTIWMemo32() {
				// The base MetaTIWCustomMemo32 constructor has already stored TIWCustomMemo32's
				// handle and parent; both are replaced here.
				FInstanceTypeHandle = typeof(TIWMemo32).TypeHandle;
				FClassParent = MetaTIWCustomMemo32.Instance;
			}
			static MetaTIWMemo32() {
				Instance = new TIWMemo32.MetaTIWMemo32();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWMemo32).TypeHandle);
			}
			/// <summary>
			/// Creates a TIWMemo32, which still implements IIWInputControl through TIWCustomMemo32.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWMemo32(AOwner);
				return s;
			}
		}
	}

} // IWCompMemo32
