/*
 * Makes the inherited URL and Caption public and visible in the designer by forwarding each
 * accessor straight to TIWCustomURL32, adding no behavior of its own.
 */
namespace IWHTMLControls32 {
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWApplication;
using IWHTMLTag;
using IWRenderContext;

[Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
public partial class TIWURL32 : TIWCustomURL32 
{

	[Browsable(true)]
	public string URL {
		get {
			return base.URL;
		}
		set {
			base.URL = value;
		}
	}

	[return: TCaption]
	[SpecialName]
	public string get_Caption() {
		string result;
		result = base.Caption;
		return result;
	}

	[SpecialName]
	public void set_Caption([In][TCaption] string Value) {
		base.Caption = Value;
	}

	public bool stored_Caption() {
		return base.stored_Caption();
	}

	/// <summary>
	/// Forces the IWHTMLControls32 unit's class constructor to run before this type is first used.
	/// </summary>
	static TIWURL32() {
		RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
	}

	public TIWURL32(Component AOwner) : base(AOwner) {
	}
}

}
