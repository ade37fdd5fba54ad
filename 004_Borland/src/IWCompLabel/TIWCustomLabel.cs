/*
 * Renders a text label in one of two forms: full HTML, or an XML "control" tag for asynchronous
 * updates. The HTML form is a LABEL tag bound to another control's HTML name, or a SPAN when no
 * control is bound. Both paths call RenderLabelText for the caption and build an inline style from
 * Alignment and the background colour. SetAlignment invalidates only when the value changes, while
 * SetRawText, SetHasTabOrder, SetForControl and the NoWrap and ConvertSpaces setters just store
 * the value. RenderStyle temporarily changes AutoSize and RenderSize around the base call and
 * restores them afterwards.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWApplication.Units;
using IWBaseHTMLControl;
using IWColor.Units;
using IWControl;
using IWExtCtrls;
using IWFont;
using IWGrids;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWTypes;
using IWXMLTag;
using SWSystem;
using SWSystem.Units;


namespace IWCompLabel
{
	[TUnitName("IWCompLabel")]
	public partial class TIWCustomLabel : TIWCustomControl
	{
		protected internal TAlignment FAlignment;
		protected internal bool FRawText;
		protected internal bool FNoWrap;
		protected internal bool FConvertSpaces;
		/// <summary>
		/// When non-null, RenderHTML emits LABEL instead of SPAN and writes this control's HTMLName
		/// as the for attribute.
		/// </summary>
		protected internal TIWCustomControl FForControl;
		/// <summary>
		/// Returned by HasTabOrder and so by ShouldRenderTabOrder; InitControl sets it false.
		/// </summary>
		protected internal bool FHasTaborder;
		
		/// <summary>
		/// Keeps RenderSize the inverse of AutoSize: AutoSize true gives RenderSize false.
		/// </summary>
		protected internal override void SetAutoSize(bool Value)
		{
			base.SetAutoSize(Value);
			RenderSize = !Value;
		}
		
		protected internal void SetAlignment([In] TAlignment Value)
		{
			if ( FAlignment != Value )
			{
				FAlignment = Value;
				Invalidate();
			}
		}
		
		protected internal void SetRawText(bool Value)
		{
			FRawText = Value;
		}
		
		/// <summary>
		/// Design defaults are 121 by 21, AutoSize on, escaped text, left alignment, no background
		/// colour (clNone) and no tab order.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			Height = 21;
			Width = 121;
			AutoSize = true;
			FRawText = false;
			FAlignment = TAlignment.taLeftJustify;
			WebColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			FHasTaborder = false;
		}
		
		protected internal void SetBGColor(TColor Value)
		{
			WebColor = Value;
		}
		
		protected internal TColor GetBGColor()
		{
			TColor result;
			result = WebColor;
			return result;
		}
		
		/// <summary>
		/// Builds the async update with ID, TYPE IWLABEL, an innerHTML child holding the label
		/// text, a style and the common properties below. Unlike RenderHTML, alignment is written
		/// even when Css is set. An exception frees the tag and returns null instead of rethrowing.
		/// </summary>
		protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			TIWXMLTag result;
			string s;

			result = new TIWXMLTag("control", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				result.AddStringParam(String.Intern("id".ToUpper()), HTMLName);
				result.AddStringParam(String.Intern("type".ToUpper()), "IWLABEL");
				RenderLabelText(result.Contents.AddTag("innerHTML", false));
				// Starts empty rather than with the style= prefix used in RenderHTML, so
				// AddAsyncStyle receives only the declarations.
				s = "";
				switch ( Alignment )
				{
					case TAlignment.taLeftJustify:
						s += String.Intern("text-align:left;");
						break;
					case TAlignment.taRightJustify:
						s += String.Intern("text-align:right;");
						break;
					case TAlignment.taCenter:
						s += String.Intern("text-align:center;");
						break;
				}
				// BGColor reads WebColor, and clNone adds no background-color declaration; for
				// example, taCenter with clNone gives just text-align:center;.
				if ( IWColor.Units.IWColor.toTColor(BGColor) != TColor.clNone )
				{
					s = s + String.Intern("background-color:") + IWColor.Units.IWColor.ColorToRGBString(BGColor) + String.Intern(";");
				}
				AddAsyncStyle(result, s);
				RenderAsyncCommonProperties(AContext, result, TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpCSS | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpHeight | TIWAsyncCommonPropToRender.acpWidth | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (Exception)
			{
				object Temp = result; SysUtils.FreeAndNil(ref Temp); result = Temp as TIWXMLTag;
			}
			return result;
		}
		
		protected internal void SetHasTabOrder([In] bool Value)
		{
			FHasTaborder = Value;
		}
		
		/// <summary>
		/// Delegates to HasTabOrder, so tab order is rendered only after SetHasTabOrder(true).
		/// </summary>
		protected internal override bool ShouldRenderTabOrder { get
		{
			bool result;
			result = HasTabOrder;
			return result;
		} }
		
		/// <summary>
		/// A null or empty caption writes an empty span. Otherwise RawText chooses between the
		/// caption as is and TextToHTML(caption, true, ConvertSpaces), and NoWrap wraps the chosen
		/// text in nobr.
		/// </summary>
		protected internal void RenderLabelText(TIWMarkupLanguageTag AParentTag)
		{
			if ( String.IsNullOrEmpty(Caption) )
			{
				AParentTag.Contents.AddText("<span></span>", false);
			}
			else if ( NoWrap )
			{
				// iif is an ordinary method call, so TextToHTML runs even when RawText is true;
				// only the selected value is used.
				AParentTag.Contents.AddText(String.Concat("<nobr>", SWSystem.Units.SWSystem.iif(RawText, Caption, TIWBaseHTMLControl.TextToHTML((Borland.Delphi.Units.System.GetMetaFromObject((object) this) as TIWCustomLabel.MetaTIWCustomLabel), Caption, true, FConvertSpaces)), "</nobr>"), false);
			}
			else
			{
				AParentTag.Contents.AddText(SWSystem.Units.SWSystem.iif(RawText, Caption, TIWBaseHTMLControl.TextToHTML((Borland.Delphi.Units.System.GetMetaFromObject((object) this) as TIWCustomLabel.MetaTIWCustomLabel), Caption, true, FConvertSpaces)), false);
			}
		}
		
		protected internal void SetForControl([In] TIWCustomControl Value)
		{
			FForControl = Value;
		}
		
		public override bool HasTabOrder
		{
			get
			{
				bool result;
				result = FHasTaborder;
				return result;
			}
		}
		
		/// <summary>
		/// Picks LABEL with for=ForControl.HTMLName or a plain SPAN, then adds the label text and a
		/// style attribute; an exception frees the tag and is rethrown.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag result;
			string s;
			// Declarations are appended to this literal prefix, so comparing s back to style=
			// later tells whether anything was added.
			s = "style=";
			if ( ForControl != null )
			{
				result = new TIWHTMLTag("LABEL", null, default(TIWMarkupLanguageTagCreateMarker));
				result.AddStringParam("for", ForControl.HTMLName);
			}
			else
			{
				result = new TIWHTMLTag("SPAN", null, default(TIWMarkupLanguageTagCreateMarker));
			}
			try
			{
				RenderLabelText(result);
				// Alignment is written only when no Css class is set; the background colour below
				// is written either way.
				if ( String.IsNullOrEmpty(get_Css()) )
				{
					switch ( Alignment )
					{
						case TAlignment.taLeftJustify:
							s += String.Intern("text-align:left;");
							break;
						case TAlignment.taRightJustify:
							s += String.Intern("text-align:right;");
							break;
						case TAlignment.taCenter:
							s += String.Intern("text-align:center;");
							break;
					}
				}
				if ( IWColor.Units.IWColor.toTColor(WebColor) != TColor.clNone )
				{
					s = s + String.Intern("background-color:") + IWColor.Units.IWColor.ColorToRGBString(WebColor) + String.Intern(";");
				}
				// For example, right alignment with clNone adds style=text-align:right; to the
				// tag, while Css set with clNone adds nothing.
				if ( String.Compare(s, "style=") != 0 )
				{
					result.Add(s);
				}
			}
			catch (Exception)
			{
				object Temp = result; SysUtils.FreeAndNil(ref Temp); result = Temp as TIWHTMLTag;
				throw;
			}
			return result;
		}
		
		/// <summary>
		/// If RenderSize equals AutoSize, forces RenderSize false and AutoSize true for the base
		/// call, then restores both. RenderSize is restored last so the saved value stands even if
		/// setting AutoSize changed it through SetAutoSize.
		/// </summary>
		public override string RenderStyle(TIWBaseHTMLComponentContext AComponentContext)
		{
			string result;

			bool SaveAutoSize = AutoSize;
			bool SaveRenderSize = RenderSize;
			if ( RenderSize == AutoSize )
			{
				RenderSize = false;
				AutoSize = true;
			}
			result = base.RenderStyle(AComponentContext);
			AutoSize = SaveAutoSize;
			RenderSize = SaveRenderSize;
			return result;
		}
		
		/// <summary>
		/// Redeclared to hide it from the property browser; reads and writes go to the base
		/// AutoSize.
		/// </summary>
		[Browsable(false)]
		public new bool AutoSize
		{
			get
			{
				bool result;
				result = base.AutoSize;;
				return result;
			}
			set
			{
				base.AutoSize = value;
			}
		}
		
		/// <summary>
		/// When true, the caption is emitted without HTML escaping.
		/// </summary>
		[Browsable(false)]
		public bool RawText
		{
			get
			{
				bool result;
				result = FRawText;;
				return result;
			}
			set
			{
				SetRawText(value);
			}
		}
		
		[Browsable(true)]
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
		/// Another name for WebColor; both getter and setter go through it.
		/// </summary>
		[Browsable(true)]
		public TColor BGColor
		{
			get
			{
				TColor result;
				result = GetBGColor();;
				return result;
			}
			set
			{
				SetBGColor(value);
			}
		}
		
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
		
		[Browsable(true)]
		public bool NoWrap
		{
			get
			{
				bool result;
				result = FNoWrap;;
				return result;
			}
			set
			{
				FNoWrap = value;
			}
		}
		
		/// <summary>
		/// Passed as the last argument of TextToHTML, so it has no effect when RawText is true.
		/// </summary>
		[Browsable(true)]
		public bool ConvertSpaces
		{
			get
			{
				bool result;
				result = FConvertSpaces;;
				return result;
			}
			set
			{
				FConvertSpaces = value;
			}
		}
		
		/// <summary>
		/// Stored as is, with no Invalidate call; its HTMLName is read at render time.
		/// </summary>
		[Browsable(true)]
		public TIWCustomControl ForControl
		{
			get
			{
				TIWCustomControl result;
				result = FForControl;;
				return result;
			}
			[param: In]
			set
			{
				SetForControl(value);
			}
		}

		/// <summary>
		/// Runs the IWCompLabel unit class's static constructor before this class is used.
		/// </summary>
		static TIWCustomLabel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel.Units.IWCompLabel).TypeHandle);
		}
		
		public TIWCustomLabel(Component AOwner) : base( AOwner)
		{
		}
	}
}
