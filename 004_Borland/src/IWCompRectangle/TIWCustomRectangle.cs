/*
 * Renders a rectangle as a table that fills its container, with one row whose cell holds the text
 * in the control's font, or a non-breaking space when there is no text. RenderHTML wraps that
 * table in a div, while RenderAsync places it in the innerHTML child of an IWRECTANGLE control tag
 * with the common async properties. InitControl creates the owned TIWBorderOptions, whose changes
 * reach BorderOptionsChange and so Invalidate, and Dispose frees it. The Alignment, VAlign and
 * BorderOptions setters also invalidate.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWAppForm;
using IWApplication.Units;
using IWBaseControl;
using IWBaseHTMLControl;
using IWColor.Units;
using IWCompLabel;
using IWContainer;
using IWContainerBorderOptions;
using IWContainerBorderOptions.Units;
using IWControl;
using IWDBGrids;
using IWExtCtrls;
using IWFont;
using IWGrids;
using IWGridCommon;
using IWGridCommon.Units;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWTypes;
using IWXMLTag;
using SWSystem;
using SWSystem.Units;


namespace IWCompRectangle
{
	[TUnitName("IWCompRectangle")]
	public class TIWCustomRectangle : TIWCustomControl
	{
		/// <summary>
		/// Owned by this control: created in InitControl and freed in Dispose. SetBorderOptions
		/// copies into it with Assign rather than replacing the reference.
		/// </summary>
		protected internal TIWBorderOptions FBorderOptions;
		protected internal TAlignment FAlignment;
		protected internal TIWGridVAlign FVAlign;
		
		/// <summary>
		/// OnChange handler of FBorderOptions, so any change to border settings marks the control
		/// for redraw.
		/// </summary>
		internal void BorderOptionsChange(object ASender)
		{
			Invalidate();
		}
		
		/// <summary>
		/// Frees the border options before the base dispose; FreeAndNil leaves the field null.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object Temp = FBorderOptions; SysUtils.FreeAndNil(ref Temp); FBorderOptions = Temp as TIWBorderOptions;
			base.Dispose(ADispose);
		}
		
		protected internal void SetAlignment([In] TAlignment Value)
		{
			FAlignment = Value;
			Invalidate();
		}
		
		protected internal void SetVAlign([In] TIWGridVAlign Value)
		{
			FVAlign = Value;
			Invalidate();
		}
		
		protected internal void SetBorderOptions([In] TIWBorderOptions Value)
		{
			FBorderOptions.Assign(Value);
			Invalidate();
		}
		
		/// <summary>
		/// Builds table, TR and TD inside AParentTag. The table gets width and height 100%, BGCOLOR
		/// from WebColor, BORDER from BorderOptions.Width, and BORDERCOLOR only when the border
		/// colour isn't clNone. Cell spacing and padding are both zero.
		/// </summary>
		protected internal void RenderInnerHTML(TIWMarkupLanguageTag AParentTag)
		{
			TIWMarkupLanguageTag __with1203;
			TIWMarkupLanguageTag Tag;
			string TDStyle;
			__with1203 = AParentTag.Contents.AddTag("table", false);
			TDStyle = "";
			TDStyle += String.Intern("width:100%;height:100%;");
			__with1203.AddStringParam(String.Intern("style".ToUpper()), TDStyle);
			__with1203.AddColor(String.Intern("bgcolor".ToUpper()), WebColor);
			__with1203.AddIntegerParam(String.Intern("border".ToUpper()), BorderOptions.Width);
			if ( IWColor.Units.IWColor.toTColor(BorderOptions.Color) != TColor.clNone )
			{
				__with1203.AddStringParam(String.Intern("bordercolor".ToUpper()), IWColor.Units.IWColor.ColorToRGBString(BorderOptions.Color));
			}
			__with1203.AddIntegerParam(String.Intern("cellspacing".ToUpper()), 0);
			__with1203.AddIntegerParam(String.Intern("cellpadding".ToUpper()), 0);
			Tag = __with1203.Contents.AddTag(String.Intern("tr".ToUpper()), false);
			// With no text the row holds a cell with &nbsp; and no align or valign attributes are
			// written.
			if ( String.IsNullOrEmpty(Text) )
			{
				Tag.Contents.AddTag(String.Intern("td".ToUpper()), false).Contents.AddText("&nbsp;", false);
			}
			else
			{
				// Alignment's ordinal indexes IWGridAlignments; align and valign are set on the
				// TR, not on the TD.
				Tag.AddStringParam(String.Intern("align".ToUpper()), IWGridCommon.Units.IWGridCommon.IWGridAlignments[(int) Alignment]);
				// vaMiddle is written as center; a value outside these four cases adds no valign.
				switch ( FVAlign )
				{
					case IWGridCommon.TIWGridVAlign.vaMiddle:
						Tag.AddStringParam(String.Intern("valign".ToUpper()), String.Intern("center"));
						break;
					case IWGridCommon.TIWGridVAlign.vaTop:
						Tag.AddStringParam(String.Intern("valign".ToUpper()), String.Intern("top"));
						break;
					case IWGridCommon.TIWGridVAlign.vaBottom:
						Tag.AddStringParam(String.Intern("valign".ToUpper()), String.Intern("bottom"));
						break;
					case IWGridCommon.TIWGridVAlign.vaBaseline:
						Tag.AddStringParam(String.Intern("valign".ToUpper()), String.Intern("baseline"));
						break;
				}
				// The text is wrapped by the font's FontToStringTag, so font styling sits inside
				// the cell.
				Tag.Contents.AddTag(String.Intern("td".ToUpper()), false).Contents.AddTagAsObject(WebFont.FontToStringTag(Text), false);
			}
		}
		
		/// <summary>
		/// Async form of the same table, with ID and TYPE IWRECTANGLE. An exception frees the tag
		/// and returns null without rethrowing, unlike RenderHTML.
		/// </summary>
		protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			TIWXMLTag result;
			TIWMarkupLanguageTag innerTag;

			result = new TIWXMLTag("control", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				result.AddStringParam(String.Intern("id".ToUpper()), HTMLName);
				result.AddStringParam(String.Intern("type".ToUpper()), "IWRECTANGLE");
				innerTag = result.Contents.AddTag("innerHTML", false);
				RenderInnerHTML(innerTag);
				RenderAsyncCommonProperties(AContext, result, TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpCSS | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpHeight | TIWAsyncCommonPropToRender.acpWidth | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (Exception)
			{
				object Temp = result; SysUtils.FreeAndNil(ref Temp); result = Temp as TIWXMLTag;
			}
			return result;
		}
		
		/// <summary>
		/// Defaults are 200 by 100, RenderSize on and no background colour. The border options are
		/// created here and linked to this control and its change handler, so the field is null
		/// until InitControl runs.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			WebColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			Width = 200;
			Height = 100;
			RenderSize = true;
			FBorderOptions = new TIWBorderOptions();
			FBorderOptions.Control = this;
			FBorderOptions.set_OnChange(this.BorderOptionsChange);
		}
		
		/// <summary>
		/// The table from RenderInnerHTML goes inside a div; an exception frees the div and is
		/// rethrown.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag result;

			result = new TIWHTMLTag("div", null, default(TIWMarkupLanguageTagCreateMarker));
			try
			{
				RenderInnerHTML(result);
			}
			catch (Exception)
			{
				object Temp = result; SysUtils.FreeAndNil(ref Temp); result = Temp as TIWHTMLTag;
				throw;
			}
			return result;
		}
		
		/// <summary>
		/// The rectangle never takes part in tab order.
		/// </summary>
		public override bool HasTabOrder { get
		{
			bool result;

			result = false;
			return result;
		} }
		
		/// <summary>
		/// Alignment, BorderOptions and VAlign are hidden from the browser here; TIWRectangle
		/// republishes them.
		/// </summary>
		[Browsable(false)]
		public TAlignment Alignment
		{
			get
			{
				TAlignment result;
				result = FAlignment;;
				return result;
			}
			[param: In]
			set
			{
				SetAlignment(value);
			}
		}
		
		/// <summary>
		/// The getter returns the owned instance, while the setter copies values into it, so the
		/// caller keeps its own object.
		/// </summary>
		[Browsable(false)]
		public TIWBorderOptions BorderOptions
		{
			get
			{
				TIWBorderOptions result;
				result = FBorderOptions;;
				return result;
			}
			[param: In]
			set
			{
				SetBorderOptions(value);
			}
		}
		
		[Browsable(false)]
		public TIWGridVAlign VAlign
		{
			get
			{
				TIWGridVAlign result;
				result = FVAlign;;
				return result;
			}
			[param: In]
			set
			{
				SetVAlign(value);
			}
		}
		
		/// <summary>
		/// The text RenderInnerHTML shows in the cell; empty text gives a blank cell.
		/// </summary>
		[TCaption]
		[Browsable(true)]
		public new string Text
		{
			[return: TCaption]
			get
			{
				string result;
				result = base.Text;;
				return result;
			}
			[param: In]
			[param: TCaption]
			set
			{
				base.Text = value;
			}
		}
		
		/// <summary>
		/// The font applied to Text through FontToStringTag.
		/// </summary>
		[Browsable(true)]
		public new TIWFont WebFont
		{
			get
			{
				TIWFont result;
				result = base.WebFont;;
				return result;
			}
			set
			{
				base.WebFont = value;
			}
		}

		/// <summary>
		/// Runs the IWCompRectangle unit class's static constructor before this class is used.
		/// </summary>
		static TIWCustomRectangle()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompRectangle.Units.IWCompRectangle).TypeHandle);
		}
		
		public TIWCustomRectangle(Component AOwner) : base( AOwner)
		{
		}
	}
}
