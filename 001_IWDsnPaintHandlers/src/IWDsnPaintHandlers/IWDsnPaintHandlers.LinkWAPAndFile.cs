/*
 * Draws design-time previews of two controls on their canvas. A link is shown as its caption in
 * underlined text with no background fill. A file control is shown as a framed text field with a
 * Browse button on its right. Layout is worked out again from the control's Width and Height on
 * every Paint call, and nothing is kept between calls; the canvas, font setup, bevel and 3D-box
 * drawing come from the TIWPaintHandlerDsn base.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;

namespace IWDsnPaintHandlers
{
	using IWControl;
	using IWWAPControls;
	using IWCompLabel;
	using IWCompText;
	using IWDsnPaint;
	using IWRegion;
	using IWColor;
	using IWHTMLContainer;
	using IWTypes;
	using IWHTML40Container;
	using IWCompCheckbox;
	using IWCompRectangle;
	using IWCompListbox;
	using IWForm;
	using IWCompTabControl;
	using IWCompMemo;
	using IWCompEdit;
	using IWBaseWAPControl;
	using IWBaseComponent;
	using IWGrids;
	using IWCompButton;
	using IWScriptEvents;

	[TUnitNameAttribute("IWDsnPaintHandlers")]
		public partial class TIWPaintHandlerLinkWAP : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerLinkWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerLinkWAP(TControl AControl) : base (AControl)
		{
		}

		public override void Paint()
		{
			TCanvas ControlCanvas;
			IWWAPControls.TIWLinkBaseWAP vLinkWAP = (IWWAPControls.TIWLinkBaseWAP) Control;
			ControlCanvas = this.ControlCanvas;
			// A clear brush leaves the background unpainted, and underline is added to the font's
			// existing styles rather than replacing them.
			ControlCanvas.Brush.Style = TBrushStyle.bsClear;
			ControlCanvas.Font.Style = ControlCanvas.Font.Style | (TFontStyles)(1 << (int)TFontStyle.fsUnderline);
			ControlCanvas.TextOut(0, 0, vLinkWAP.Caption);
		}
	}

	[TUnitNameAttribute("IWDsnPaintHandlers")]
		public partial class TIWPaintHandlerFile : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerFile()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerFile(TControl AControl) : base (AControl)
		{
		}

		/// <summary>
		/// Draws the button bevel through the instance DrawButton, then fills the rectangle it
		/// returns and centres ACaption inside it; clNone or a raw -1 fall back to the system
		/// button-face colour.
		/// </summary>
		private static void DrawButton([System.Runtime.InteropServices.In]TIWPaintHandlerFile Self, TColor AColor, TCanvas ACanvas, TRect ARect, string ACaption)
		{
			ARect = Self.DrawButton(ARect, 1, false, false);
			if (IWColor.Units.IWColor.toTColor(AColor) == TColor.clNone || (int)IWColor.Units.IWColor.toTColor(AColor) == -1)
			{
				ACanvas.Brush.Color = TColor.clBtnFace;
			}
			else
			{
				ACanvas.Brush.Color = IWColor.Units.IWColor.toTColor(AColor);
			}

			ACanvas.FillRect(ARect);
			ACanvas.TextFlags = 0;

			checked
			{
				// Clamped centring: width 60 at Left 10 with text width 40 gives x = 20, while
				// text width 80 gives 0, which is raised to 10, so the text never starts left of
				// or above the rectangle; checked arithmetic throws on overflow.
				ACanvas.TextRect(ARect, Math.Max(ARect.Left, ARect.Left + (ARect.Right - ARect.Left - ACanvas.TextWidth(ACaption)) / 2), Math.Max(ARect.Top, ARect.Top + (ARect.Bottom - ARect.Top - ACanvas.TextHeight(ACaption)) / 2), ACaption);
			}
		}

		public override void Paint()
		{
			if (!(Control is IWCompEdit.TIWFile))
			{
				base.Paint();
			}
			else
			{
				IWCompEdit.TIWFile vFile;
				int vY;
				int vHeight;
				int vButtonWidth;
				TRect vR;
				TCanvas ControlCanvas = this.ControlCanvas;
				vFile = (IWCompEdit.TIWFile) Control;
				// The button takes a quarter of the width, capped at 75, so Width 200 gives 50 and
				// Width 400 gives 75; the font is set first so DrawButton measures the caption
				// with the control's font.
				vButtonWidth = Math.Min(Control.Width / 4, 75);
				SetCanvasFont(vFile.WebFont);
				vHeight = Math.Min(23, checked(Control.Height - 4));
				// The height is capped at 23 and centred vertically, so Height 30 gives vHeight 23
				// and vY 3.
				vY = checked(Control.Height - vHeight) / 2;
				vR = Borland.Vcl.Units.Types.Rect(checked(Control.Width - vButtonWidth), vY, Control.Width, checked(vY + vHeight));
				// Shrinks the button rectangle by 4 pixels on each side horizontally, leaving a
				// gap between it and the text field.
				Borland.Vcl.Units.Windows.InflateRect(ref vR, -4, 0);
				DrawButton(this, IWColor.Units.IWColor.fromTColor(TColor.clBtnFace), ControlCanvas, vR, "Browse...");
				Draw3DBox(checked(Borland.Vcl.Units.Types.Rect(0, vY, checked(Control.Width - vButtonWidth), checked(vY + vHeight))), 1, TColor.clSilver, TSidesSet.ssRight | TSidesSet.ssBottom);
				ControlCanvas.Brush.Style = TBrushStyle.bsSolid;
				if (IWColor.Units.IWColor.toTColor(vFile.BGColor) != TColor.clNone && (int)IWColor.Units.IWColor.toTColor(vFile.BGColor) != -1)
				{
					ControlCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vFile.BGColor);
				}
				else
				{
					ControlCanvas.Brush.Color = TColor.clWhite;
				}

				// Fills the field 2 pixels inside the box drawn above, using BGColor unless it is
				// clNone or -1, in which case white is used.
				ControlCanvas.FillRect(checked(Borland.Vcl.Units.Types.Rect(2, vY + 2, checked(Control.Width - vButtonWidth - 2), checked(vY + vHeight - 2))));
			}
		}
	}
}
