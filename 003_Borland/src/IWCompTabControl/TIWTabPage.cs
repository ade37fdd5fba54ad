/*
 * A region rendered as an absolutely positioned page with the CSS class "tab-page" and a style
 * built from its size, position and web color. Moving it to another parent tells the old parent
 * through pageRemoved and the new one through pageAdded. Title changes invalidate both the page
 * and its parent. InitControl sets the defaults: title "Title", no border or frame, no clipping,
 * white background.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using IWBaseInterfaces.Units;
using IWColor.Units;
using IWCompLabel.Units;
using IWCompListbox.Units;
using IWContainer.Units;
using IWContainerLayout.Units;
using IWControl.Units;
using IWFont.Units;
using IWMarkupLanguageTag.Units;
using IWRegion.Units;
using IWRenderContext.Units;
using IWVCLBaseContainer.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace IWCompTabControl
{
	#pragma warning disable 1591
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[TUnitNameAttribute("IWCompTabControl")]
	public class TIWTabPage : IWRegion.TIWCustomRegion
	{
		protected internal string FTitle;
		protected internal override string RenderCSSClass([TAliasTypeAttribute(typeof(IWRenderContext.TIWBaseHTMLComponentContext))] [THiddenArgAttribute()] [In()] IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			return "tab-page";
		}
		
		protected internal override string RenderStyle([TAliasTypeAttribute(typeof(IWRenderContext.TIWBaseHTMLComponentContext))] [THiddenArgAttribute()] [In()] IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			// Example: HTMLWidth 200, HTMLHeight 100, Left 10, Top 20 gives "z-index:2;
			// width:200;height:100;position: absolute;left:10;top:20;background-color:" followed
			// by the RGB string of WebColor and a closing ";".
			return "z-index:2; width:" + SysUtils.IntToStr(HTMLWidth) + ";" + "height:" + SysUtils.IntToStr(HTMLHeight) + ";" + "position: absolute;" + "left:" + SysUtils.IntToStr(Left) + ";" + "top:" + SysUtils.IntToStr(Top) + ";" + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(WebColor) + ";";
		}
		
		[TPropertyAttribute(1)]
		[BrowsableAttribute(true)]
		public string Title
		{
			get { return FTitle; }
			set { SetTitle(value); }
		}
		
		protected internal override void ParentChanging(Component AOldParent, Component AParent)
		{
			base.ParentChanging(AOldParent, AParent);
			// Every non-null old or new parent is cast to TIWTabControl, so a page can only sit in
			// a tab control; any other parent type makes the cast throw. The old parent is told
			// before the new one.
			if ((AOldParent != null))
				((TIWTabControl)(object) AOldParent).pageRemoved(this);
			if ((AParent != null))
				((TIWTabControl)(object) AParent).pageAdded(this);
		}
		
		[TMethodAttribute(34u)]
		protected internal override void InitControl()
		{
			base.InitControl();
			base.ClipRegion = false;
			FTitle = "Title";
			base.BorderOptions.Style = IWContainerBorderOptions.TIWContainerBorderStyle.cbsNone;
			base.BorderOptions.NumericWidth = 0;
			base.set_UseFrame(false);
			base.WebColor = IWColor.Units.IWColor.fromTColor(TColor.clWhite);
			// Each TAnchorKind contributes one bit, so the page is anchored on left, top, right
			// and bottom and follows its parent's size.
			Anchors = (TAnchors) ((1 << (int) TAnchorKind.akLeft) | (1 << (int) TAnchorKind.akTop) | (1 << (int) TAnchorKind.akRight) | (1 << (int) TAnchorKind.akBottom));
		}
		
		[TMethodAttribute(34u)]
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
			base.ClipRegion = false;
		}
		
		[TMethodAttribute(2u)]
		protected internal void SetTitle([In()] string AValue)
		{
			// Null and empty titles compare equal, so switching between them neither stores the
			// value nor invalidates.
			if (((FTitle ?? "") != (AValue ?? "")))
			{
				FTitle = AValue;
				Invalidate();
			}
		}
		
		public override void Invalidate()
		{
			// The parent is invalidated as well, so a title or color change also marks the tab
			// control for redraw.
			if ((Parent != null))
				Parent.Invalidate();
			base.Invalidate();
		}
		
		[TPropertyAttribute(1)]
		[BrowsableAttribute(true)]
		public IWContainerBorderOptions.TIWContainerBorderOptions BorderOptions
		{
			get { return base.BorderOptions; }
			set { base.BorderOptions = value; }
		}
		
		[TPropertyAttribute(1)]
		[BrowsableAttribute(true)]
		public TColor WebColor
		{
			get { return base.WebColor; }
			set { base.WebColor = value; }
		}
		
		static TIWTabPage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompTabControl.Units.IWCompTabControl).TypeHandle);
		}
		
		[TMethodAttribute(34u)]
		public TIWTabPage([TAliasTypeAttribute(typeof(Component))] [THiddenArgAttribute()] Component AOwner) : base(AOwner) { }
	}
	
	#pragma warning restore 1591
}
