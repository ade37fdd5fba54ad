// TIWCustomRegion's own members that the rest of the class and its descendants rely on and no file holds:
// InitControl (creates the HTML control and base control implementations and the border options that every
// accessor of the class forwards to) and RenderHTML (the region's tag, kept in FRegionTag, into which RenderComponents
// writes the child controls). Written from the callers (TIWRegion, TIWTabControl, TIWTabPage call base.InitControl
// and base.RenderHTML) and from the siblings (TIWCustomRegion32, TIWBaseHTMLControl.InitControl, TIWRegion.RenderAsync).
using Borland.Vcl;

namespace IWRegion
{
	public partial class TIWCustomRegion
	{
		/// <summary>
		/// The implementations exist before base.InitControl and before any property setter, because
		/// Visible, TabOrder, Clip, WebFont and the rest go through them; the border options repaint and
		/// realign the region when they change.
		/// </summary>
		protected internal override void InitControl()
		{
			FHTMLControlImplementation = new IWControl.TIWHTMLControlImplementation(this);
			FBaseControlImplementation = new IWBaseControl.TIWBaseControlImplementation(this);
			FBorderOptions = new IWContainerBorderOptions.TIWContainerBorderOptions(this);
			FBorderOptions.set_OnChange(new TNotifyEvent(BorderOptionsChanged));
			base.InitControl();
		}

		/// <summary>
		/// The region is one DIV holding its child controls (RenderComponents fills FRegionTag); the layout manager
		/// adds its id and position. Its own style gives the same properties RenderAsync updates: background,
		/// border (style, width and colour from BorderOptions) and the overflow that ClipRegion asks for.
		/// </summary>
		protected internal override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			string style = "background-color:" + IWColor.Units.IWColor.ColorToRGBString(Color) + ";"
				+ "color:" + IWColor.Units.IWColor.ColorToRGBString(BorderOptions.Color) + ";"
				+ "border-style:" + Borland.Vcl.Units.SysUtils.LowerCase(BorderOptions.Style.ToString().Substring(3)) + ";"
				+ "border-width:" + Borland.Vcl.Units.SysUtils.IntToStr(BorderOptions.PixelWidth) + "px;";
			if (ClipRegion)
			{
				style = style + "overflow-x:" + (HorzScrollBar.Visible ? "auto" : "hidden") + ";"
					+ "overflow-y:" + (VertScrollBar.Visible ? "auto" : "hidden") + ";";
			}
			else
			{
				style = style + "overflow-x:visible;overflow-y:visible;";
			}
			FRegionTag = new IWHTMLTag.TIWHTMLTag("DIV", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			FRegionTag.AddStringParam("style", style);
			return FRegionTag;
		}
	}
}
