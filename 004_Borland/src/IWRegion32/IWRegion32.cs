/*
 * Descriptors for the custom region container and the concrete region, nested as ul and um. ul
 * derives from the HTML container descriptor el and takes el.bhq as parent. um derives from ul and
 * takes ul.bxl, the value ul's static constructor stores. Each static constructor stores its
 * descriptor in bxl or bxm and then forces the region class's static constructor, and Create
 * returns a new region for an owner as System.Object.
 */
namespace IWRegion32 {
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
	using IWHTMLContainer;
	using IWHTMLControls;
	using IWModTypes;
	using IWTypes;

	// // Delphi-Style Unit "IWRegion32"
	[Borland.Delphi.TUnitNameAttribute("IWRegion32")]
	public partial class TIWCustomRegion32 : TIWHTMLContainer, IIWHTML32Container {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class ul : TIWHTMLContainer.el {
			public ul() {
				FInstanceTypeHandle = typeof(TIWCustomRegion32).TypeHandle;
				FClassParent = el.bhq;
			}
			static ul() {
				bxl = new TIWCustomRegion32.ul();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRegion32).TypeHandle);
			}
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWCustomRegion32(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWRegion32"
	[Borland.Delphi.TUnitNameAttribute("IWRegion32")]
	public partial class TIWRegion32 : TIWCustomRegion32 {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class um : TIWCustomRegion32.ul {
			public um() {
				FInstanceTypeHandle = typeof(TIWRegion32).TypeHandle;
				FClassParent = ul.bxl;
			}
			static um() {
				bxm = new TIWRegion32.um();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWRegion32).TypeHandle);
			}
			/// <summary>
			/// Returns a TIWRegion32, which is also a TIWCustomRegion32 and so an
			/// IIWHTML32Container.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWRegion32(AOwner);
				return s;
			}
		}
	}

} // IWRegion32
