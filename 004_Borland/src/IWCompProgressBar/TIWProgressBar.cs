/*
 * Renders a horizontal progress bar as a nested HTML tag tree and updates it during callbacks.
 * Percent, BGColor and ShowText, together with the inherited WebColor and WebFont, drive
 * RenderHTML, which builds the full markup. That markup includes an element whose id is HTMLName
 * plus "Percentage". RenderAsync later sends a script that only resizes that same element, so both
 * methods must keep the id in step. Setting Percent or BGColor to a different value calls
 * Invalidate, and InitControl supplies the default colors and a 225 by 17 size.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Exceptions;
using Borland.Delphi.Interfaces;
using Borland.Delphi.System;
using Borland.Delphi.Locks;
using Borland.Delphi.SysInit;
using Borland.Delphi.Classes;
using System.Runtime.CompilerServices;
using System.Security;
using Borland.Vcl;
using IWTypes;
using IWColor;
using IWXMLTag;
using IWControl;
using IWCompButton;
using IWTemplateProcessor;
using IWHTMLContainer;
using SWMarkupTagParamList;
using IWHTMLTag;
using IWCompGrids;
using IWMarkupLanguageTag;
using IWFont;
using IWApplication;
using MetaStringList;
using IWRenderContext;
using IWContainer;
using IWHTML40Container;
using IWMarkupLanguageRenderer;
using IWCompText;
using SWSystem;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWCompLabel;
using IWCompToolbar;
using IWCompGridGenerics;
using IWCompLinkedLabel;
using IWRegion;
using IWBaseLayoutComponent;
using IWHTML40FormProcessor;
using IWContainerProxy;
using IWExtCtrls;
using IWCompQuickTime;

namespace IWCompProgressBar 
{
	using System.ComponentModel;

	[TUnitName("IWCompProgressBar")]
	public class TIWProgressBar : TIWCustomControl
	{
		/// <summary>
		/// Background color written as the row's background-color; it is changed through SetBGColor
		/// so that a redraw is requested.
		/// </summary>
		protected internal TColor FBGColor;
		/// <summary>
		/// Fill amount, used unchanged as a CSS percentage: 40 renders width 40%, and no clamping
		/// happens in this class.
		/// </summary>
		protected internal int FPercent;
		/// <summary>
		/// When true, the percentage is printed inside the fill; when false, a single dot is
		/// written there instead.
		/// </summary>
		protected internal bool FShowText;

		/// <summary>
		/// Invalidate runs only when the color actually differs, so assigning the current value
		/// requests no redraw.
		/// </summary>
		protected internal void SetBGColor([In] TColor Value)
		{
			if (FBGColor != Value)
			{
				FBGColor = Value;
				Invalidate();
			}
		}

		/// <summary>
		/// Same change check as SetBGColor: only a different value is stored and invalidated.
		/// </summary>
		protected internal void SetPercent([In] int Value)
		{
			if (FPercent != Value)
			{
				FPercent = Value;
				Invalidate();
			}
		}

		/// <summary>
		/// base.InitControl runs first, so these assignments override whatever the base set;
		/// BGColor goes through its setter and so may call Invalidate.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.BGColor = IWColor.Units.IWColor.fromTColor((TColor)0xC0C0C0);
			// WebColor becomes the fill color, which RenderHTML applies only when Percent is above
			// zero.
			this.WebColor = IWColor.Units.IWColor.fromTColor((TColor)0xFF0000);
			base.Height = 17;
			base.Width = 225;
		}

		[BrowsableAttribute(true)]
		public TColor BGColor
		{
			get
			{
				TColor result = FBGColor;
				return result;
			}

			[param: In]
			set
			{
				SetBGColor(value);
			}
		}

		[BrowsableAttribute(true)]
		public new string FriendlyName
		{
			get
			{
				string result = base.FriendlyName;
				return result;
			}

			set
			{
				base.FriendlyName = value;
			}
		}

		[BrowsableAttribute(true)]
		public new TColor WebColor
		{
			get
			{
				TColor result = base.WebColor;
				return result;
			}

			set
			{
				base.WebColor = value;
			}
		}

		[BrowsableAttribute(true)]
		public new IWFont.TIWFont WebFont
		{
			get
			{
				IWFont.TIWFont result = base.WebFont;
				return result;
			}

			set
			{
				base.WebFont = value;
			}
		}

		[BrowsableAttribute(true)]
		public int Percent
		{
			get
			{
				int result = FPercent;
				return result;
			}

			[param: In]
			set
			{
				SetPercent(value);
			}
		}

		[BrowsableAttribute(true)]
		public bool ShowText
		{
			get
			{
				bool result = FShowText;
				return result;
			}

			// Unlike Percent and BGColor, this setter stores the value without calling Invalidate.
			set
			{
				FShowText = value;
			}
		}

		/// <summary>
		/// For callback responses no tag is returned; instead a script sets the width of the
		/// HTMLName + "Percentage" element, so HTMLName "Bar1" and Percent 30 give
		/// Bar1Percentage.style.width="30%". Text and colors are not touched on this path.
		/// </summary>
		protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			AContext.WebApplication.CallBackResponse.AddJavaScriptToExecute(string.Concat(HTMLName, "Percentage.style.width=\"", SysUtils.IntToStr(Percent), "%\""));
			TIWXMLTag result = null;
			return result;
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			// The root tag belongs to this method until it is returned; the catch below frees it
			// if building fails partway.
			TIWHTMLTag ProgBarTag = new TIWHTMLTag(string.Intern("div"), null, 0);
			try
			{
				TIWHTMLTag divTag;

				ProgBarTag.AddIntegerParam(string.Intern("border"), 0);
				ProgBarTag.AddIntegerParam(string.Intern("cellspacing"), 0);

				TIWHTMLTag tbodyTag = ProgBarTag.Contents.AddTag(string.Intern("tbody"), false);
				TIWHTMLTag trTag = tbodyTag.Contents.AddTag(string.Intern("tr"), false);
				trTag.AddStringParam(string.Intern("background-color"), IWColor.Units.IWColor.ColorToRGBString(BGColor));
				trTag.AddIntegerParam(string.Intern("width"), base.Width);
				trTag.AddIntegerParam(string.Intern("height"), base.Height);

				TIWHTMLTag tdTag1 = trTag.Contents.AddTag(string.Intern("td"), false);
				tdTag1.AddIntegerParam(string.Intern("align"), 0);
				tdTag1.AddIntegerParam(string.Intern("valign"), 0);
				tdTag1.AddStringParam(string.Intern("style"), string.Intern("background-color: #0000FF;color:white;"));
				tdTag1.AddIntegerParam(string.Intern("height"), base.Height);

				TIWHTMLTag rowTag = tdTag1.Contents.AddTag(string.Intern("tr"), false);

				divTag = rowTag.Contents.AddTag(string.Intern("div"), false);
				// This id is the one RenderAsync addresses, so changing it here breaks callback
				// updates.
				divTag.AddStringParam(string.Intern("id"), string.Concat(HTMLName, "Percentage"));
				divTag.AddStringParam(string.Intern("align"), string.Intern("Center"));
				divTag.AddStringParam(string.Intern("valign"), string.Intern("Bottom"));

				// A positive Percent gets a percentage width and the fill color; zero or negative
				// falls back to a width of 1 with no bgcolor, so Percent 0 yields width=1.
				if (Percent > 0)
				{
					divTag.AddStringParam(string.Intern("width"), string.Concat(SysUtils.IntToStr(Percent), string.Intern("%")));
					divTag.AddStringParam(string.Intern("bgcolor"), IWColor.Units.IWColor.ColorToRGBString(WebColor));
				}
				else
				{
					divTag.AddIntegerParam(string.Intern("width"), 1);
				}

				divTag.AddStringParam(string.Intern("nowrap"), string.Intern("nowrap"));
				// The label uses WebFont's style string for the requesting browser, so Percent 75
				// prints 75%.
				if (ShowText)
				{
					TIWHTMLTag divChildTag = divTag.Contents.AddTag(string.Intern("font"), false);
					divChildTag.AddStringParam(string.Intern("style"), WebFont.FontToStringStyle(AContext.Browser, null));
					divChildTag.Contents.AddText(string.Concat(SysUtils.IntToStr(Percent), string.Intern("%")), false);
				}
				else
				{
					divTag.Contents.AddText(string.Intern("."), false);
				}

				// Any Percent other than exactly 100 adds a trailing cell holding a space after
				// the fill; at 100 it is omitted.
				if (Percent != 100)
				{
					TIWHTMLTag tdTag2 = rowTag.Contents.AddTag(string.Intern("td"), false);
					tdTag2.Contents.AddText(string.Intern(" "), false);
				}

			}
			catch (System.Exception)
			{
				// FreeAndNil releases the partly built tree and clears the local before the
				// exception is rethrown, so a failed render hands nothing back.
				object TempObject = ProgBarTag;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject);
				ProgBarTag = TempObject as TIWHTMLTag;
				throw;
			}

			return ProgBarTag;
		}

		/// <summary>
		/// Runs the Units.IWCompProgressBar class constructor before this type is first used, so
		/// that unit's static setup is already in place.
		/// </summary>
		static TIWProgressBar()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompProgressBar).TypeHandle);
		}

		public TIWProgressBar(Component AOwner)
			: base(AOwner)
		{

		}
	}
}
