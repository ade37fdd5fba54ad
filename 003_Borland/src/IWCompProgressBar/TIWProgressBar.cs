/*
 * Renders a horizontal progress bar as nested HTML tables. The outer cell has the size and
 * background color, and an inner cell whose width is Percent per cent of that takes the bar color.
 * RenderHTML builds the full markup. RenderAsync sends only a script that resets the width of the
 * inner cell, which it finds by the id "<HTMLName>Percentage" that RenderHTML assigns. The setters
 * for BGColor and Percent call Invalidate only when the value actually changes.
 */
namespace IWCompProgressBar
{
	using System;
	using System.Runtime.InteropServices;
	
	[Borland.Delphi.TUnitNameAttribute("IWCompProgressBar")]
	public class TIWProgressBar : IWControl.TIWCustomControl
	{
		protected internal Borland.Vcl.TColor FBGColor;
		protected internal int FPercent;
		protected internal bool FShowText;
		
		/// <summary>
		/// An equal value is ignored, so assigning the same color does not trigger Invalidate.
		/// </summary>
		protected internal void SetBGColor([System.Runtime.InteropServices.In()] Borland.Vcl.TColor Value)
		{
			if (this.FBGColor != Value)
			{
				this.FBGColor = Value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// No range check is made here; RenderHTML handles zero or below and exactly 100 as special
		/// cases.
		/// </summary>
		protected internal void SetPercent([System.Runtime.InteropServices.In()] int Value)
		{
			if (this.FPercent != Value)
			{
				this.FPercent = Value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// The defaults go through the BGColor property, so SetBGColor's compare-and-Invalidate
		/// runs; the size is 225 by 17.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.BGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clSilver);
			this.WebColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clBlue);
			this.Height = 17;
			this.Width = 225;
		}
		
		/// <summary>
		/// For a callback, sends one script line in place of new markup. With Percent 40 it sets
		/// the width style of the "Percentage" cell to "40%". Returning null means no XML tag is
		/// produced.
		/// </summary>
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			AContext.WebApplication.CallBackResponse.AddJavaScriptToExecute(this.HTMLName + "Percentage.style.width=\"" + Borland.Vcl.Units.SysUtils.IntToStr(this.Percent) + "%\"");
			return null;
		}
		
		/// <summary>
		/// Builds and returns a new tag tree that the caller owns on success.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag LTable;
			IWHTMLTag.TIWHTMLTag LTD;
			IWHTMLTag.TIWHTMLTag LInnerTable;
			IWHTMLTag.TIWHTMLTag LInnerTD;
			LTable = new IWHTMLTag.TIWHTMLTag("TABLE", default(IWMarkupLanguageTag.TIWMarkupLanguageElement), default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				LTable.AddIntegerParam("cellpadding", 0);
				LTable.AddIntegerParam("cellspacing", 0);
				IWHTMLTag.TIWHTMLTag tr = LTable.Contents.AddTag("TR", false);
				{
					LTD = tr.Contents.AddTag("TD", false);
					// The outer cell's background shows through wherever the inner percentage cell
					// does not cover it.
					LTD.AddStringParam("bgcolor", IWColor.Units.IWColor.ColorToRGBString(this.BGColor));
					LTD.AddIntegerParam("width", this.Width);
					LTD.AddIntegerParam("height", this.Height);
					LInnerTable = LTD.Contents.AddTag("TABLE", false);
					LInnerTable.AddIntegerParam("cellpadding", 0);
					LInnerTable.AddIntegerParam("cellspacing", 0);
					// With the inner table at 100%, a percent width on its cell is measured
					// against the outer cell's Width.
					LInnerTable.AddStringParam("width", "100%");
					LInnerTable.AddIntegerParam("height", this.Height);
					IWHTMLTag.TIWHTMLTag LTR = LInnerTable.Contents.AddTag("TR", false);
					{
						LInnerTD = LTR.Contents.AddTag("TD", false);
						// This id is what the RenderAsync script looks up to change the width.
						LInnerTD.AddStringParam("id", this.HTMLName + "Percentage");
						LInnerTD.AddStringParam("align", "center");
						LInnerTD.AddStringParam("valign", "middle");
						// For Percent 40, the cell gets width "40%" and the bar color. At 0 or
						// below it is a 1-pixel cell with no color of its own, so the bar looks
						// empty.
						if (this.Percent > 0)
						{
							LInnerTD.AddStringParam("width", Borland.Vcl.Units.SysUtils.IntToStr(this.Percent) + "%");
							LInnerTD.AddStringParam("bgcolor", IWColor.Units.IWColor.ColorToRGBString(this.WebColor));
						}
						else
						{
							LInnerTD.AddIntegerParam("width", 1);
						}
						LInnerTD.AddStringParam("height", "100%");
						// The caption is the bare number followed by %, styled with WebFont for
						// the current browser; with no caption, a non-breaking space keeps the
						// cell from collapsing.
						if (this.ShowText)
						{
							IWHTMLTag.TIWHTMLTag span = LInnerTD.Contents.AddTag("span", false);
							{
								span.AddStringParam("style", this.WebFont.FontToStringStyle(AContext.Browser, null));
								span.Contents.AddText(Borland.Vcl.Units.SysUtils.IntToStr(this.Percent) + "%", false);
							}
						}
						else
						{
							LInnerTD.Contents.AddText("&nbsp;", false);
						}
						// Below 100 a filler cell takes the rest of the row; at exactly 100 the
						// percentage cell fills the row by itself.
						if (this.Percent != 100)
						{
							IWHTMLTag.TIWHTMLTag td = LTR.Contents.AddTag("TD", false);
							{
								td.Contents.AddText("&nbsp;", false);
							}
						}
					}
				}
			}
			catch (System.Exception)
			{
				{
					// On any failure the partly built tree is freed and the exception is rethrown,
					// so no half-built markup reaches the caller.
					System.Object __this = LTable;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref __this);
					LTable = __this as IWHTMLTag.TIWHTMLTag;
				}
				throw;
			}
			return LTable;
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor BGColor
		{
			get
			{
				return this.FBGColor;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetBGColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				return base.FriendlyName;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TColor WebColor
		{
			get
			{
				return base.WebColor;
			}
			set
			{
				base.WebColor = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new IWFont.TIWFont WebFont
		{
			get
			{
				return base.WebFont;
			}
			set
			{
				base.WebFont = value;
			}
		}
		
		/// <summary>
		/// Writes go through SetPercent, so the control is invalidated only when the number
		/// changes.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public int Percent
		{
			get
			{
				return this.FPercent;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetPercent(value);
			}
		}
		
		/// <summary>
		/// Stored directly with no Invalidate; RenderHTML reads it to choose between the caption
		/// and a blank cell.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool ShowText
		{
			get
			{
				return this.FShowText;
			}
			set
			{
				this.FShowText = value;
			}
		}

        /// <summary>
        /// Runs the type initializer of the IWCompProgressBar unit class before this type is used.
        /// </summary>
        static TIWProgressBar()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompProgressBar.Units.IWCompProgressBar).TypeHandle);
        }

		public TIWProgressBar(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
