/*
 * Renders a hyperlink control. When enabled it emits an A tag whose HREF is either the stored URL
 * or, with TerminateApp set, a /STOP/ path built from the application's ID and the URL with its
 * scheme removed. When disabled it emits a DIV holding only the caption. The caption is
 * HTML-encoded unless FRawText is set, and only the enabled case wraps it in the WebFont font tag.
 */
namespace IWHTMLControls32 {
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWApplication;
using IWBaseControl;
using IWBaseHTMLControl;
using IWControl32;
using IWHTMLContainer;
using IWHTMLTag;
using IWRenderContext;

[Borland.Delphi.TUnitNameAttribute("IWHTMLControls32")]
public partial class TIWCustomURL32 : TIWLinkBase32 
{
	protected internal bool FTerminateApp;

	/// <summary>
	/// URL to link to.
	/// </summary>

	protected internal string FURL;
	protected internal string URL {
		get {
			return FURL;
		}
		set {
			FURL = value;
		}
	}

	/// <summary>
	/// Starts with an empty URL, so a freshly created control renders an empty HREF.
	/// </summary>
	protected internal override void InitControl() {
		base.InitControl();
		FURL = "";
	}

	public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext) {
		TIWHTMLTag result;
		string l;

		// Disabled case: no anchor and no font tag, so the caption shows as inert text.
		if (!Enabled) {
			result = new TIWHTMLTag("DIV");
			try {
				if (!FRawText) {
					result.Contents.AddText(TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomURL32.TIWCustomURL32Meta, Caption, true, false), false);
				}
				else {
					result.Contents.AddText(Caption, false);
				}
			}
			catch {
				// If building the tag fails, the half-built tag is freed and the exception
				// rethrown, so the caller gets no tag to leak.
				object tempRef_result = result;
				SysUtils.FreeAndNil(ref tempRef_result);
				result = tempRef_result as TIWHTMLTag;
				throw;
			}
		}
		else {
			result = new TIWHTMLTag("A");
			try {
				if (TerminateApp) {
					l = FURL;
					if (SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(l, 1, 7), "http://")) {
						Borland.Delphi.Units.System.Delete(ref l, 1, 7);
					}
					else if (SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(l, 1, 8), "https://")) {
						Borland.Delphi.Units.System.Delete(ref l, 1, 8);
						l = "_s_." + l;
					}
					result.AddStringParam("HREF", "/STOP/" + AContext.WebApplication.AppID + "/" + l);
				}
				else {
					result.AddStringParam("HREF", FURL);
				}
				if (!FRawText) {
					result.Contents.AddTagAsObject(WebFont.FontToStringTag32(TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomURL32.TIWCustomURL32Meta, Caption, true, false)), false);
				}
				else {
					result.Contents.AddTagAsObject(WebFont.FontToStringTag32(Caption), false);
				}
			}
			catch {
				object tempRef_result2 = result;
				SysUtils.FreeAndNil(ref tempRef_result2);
				result = tempRef_result2 as TIWHTMLTag;
				throw;
			}
		}
		return result;
	}

	[Browsable(true)]
	public bool TerminateApp {
		get {
			return FTerminateApp;
		}
		set {
			FTerminateApp = value;
		}
	}

	static TIWCustomURL32() {
		RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
	}

	public TIWCustomURL32(Component AOwner) : base(AOwner) {
	}
}

}
