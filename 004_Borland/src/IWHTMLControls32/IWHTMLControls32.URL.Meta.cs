/*
 * Descriptors for the custom URL link control and the concrete URL control, nested as uj and uk.
 * uj derives from the link base descriptor uh and takes its parent from uh.bxh. uk derives from uj
 * and takes its parent from uj.bxj. Each static constructor stores its new descriptor and then
 * forces the matching control class's static constructor, and Create returns a new control for an
 * owner as System.Object.
 */
namespace IWHTMLControls32 {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;

	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using IWBaseForm;
	using IWControl32;
	using IWHTML32Interfaces;
	using IWHTMLControls;
	using IWModTypes;
	using IWTypes;

	// // Delphi-Style Unit "IWHTMLControls32"
	[Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
	public partial class TIWCustomURL32 : TIWLinkBase32 {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class uj : TIWLinkBase32.uh {
			public uj() {
				FInstanceTypeHandle = typeof(TIWCustomURL32).TypeHandle;
				FClassParent = uh.bxh;
			}
			static uj() {
				bxj = new TIWCustomURL32.uj();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomURL32).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWCustomURL32(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWHTMLControls32"
	[Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
	public partial class TIWURL32 : TIWCustomURL32 {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class uk : TIWCustomURL32.uj {
			public uk() {
				FInstanceTypeHandle = typeof(TIWURL32).TypeHandle;
				// uj.bxj is the custom URL descriptor that uj's static constructor stores.
				FClassParent = uj.bxj;
			}
			static uk() {
				bxk = new TIWURL32.uk();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWURL32).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWURL32(AOwner);
				return s;
			}
		}
	}

} // IWHTMLControls32
