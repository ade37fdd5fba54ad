/*
 * Draws design-time placeholder images of controls onto the control's canvas. TIWPaintHandlerDsn
 * holds drawing helpers that all paint on ControlCanvas and take their size from Control, and its
 * own Paint draws only the outlined silver box. TIWPaintHandlerComponent draws that box and then
 * centres a bitmap resource found by the control's class name. The helpers set brush and pen on
 * the shared canvas and leave them set, so a later helper that does not set a property uses
 * whatever the previous one left.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace IWDsnPaint
{
	[TUnitNameAttribute("IWDsnPaint")]
	public class TIWPaintHandlerComponent : TIWPaintHandlerDsn
	{
		public override void Paint()
		{
			// The background is filled first so that the bitmap drawn next sits on top of it.
			DrawOutline();
			// The offsets assume a 24-pixel-square bitmap: for a 100×60 control it lands at
			// (38,18).
			DrawResource(
				Borland.Vcl.TControl.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Control) as Borland.Vcl.TControl.ControlClass),
				(Control.Width - 24) / 2,
				(Control.Height - 24) / 2);
		}

		public TIWPaintHandlerComponent(TControl AControl) : base(AControl)
		{
		}
	}

	[TUnitNameAttribute("IWDsnPaint")]
	public class TIWPaintHandlerDsn : IWBaseControl.TIWPaintHandler
	{
		protected const TColor ColorBlack = (TColor)0x000000;
		protected const TColor ColorSilver = (TColor)0xC0C0C0;
		protected const TColor ColorWhite = (TColor)0xFFFFFF;
		/// <summary>
		/// ColorNone and ColorUndefined are the two values that SetCanvasFont and the handlers
		/// treat as "no colour given".
		/// </summary>
		protected const TColor ColorNone = (TColor)0x1FFFFFFF;
		protected const TColor ColorUndefined = (TColor)(-1);

		private const int RtBitmap = 2;
		private const int TransparentBkMode = 1;

		/// <summary>
		/// Fills the whole client area, then traces the frame on the last pixel row and column,
		/// because FillRect excludes the right and bottom edges; the fifth point repeats the first
		/// to close the frame.
		/// </summary>
		protected internal void DrawOutline(TColor ABGColor = ColorSilver)
		{
			TCanvas canvas = ControlCanvas;
			canvas.Brush.Style = TBrushStyle.bsSolid;
			canvas.Brush.Color = ABGColor;
			canvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, Control.Width, Control.Height));
			canvas.Pen.Color = ColorBlack;
			TPoint[] points = new TPoint[5];
			points[0] = Borland.Vcl.Units.Types.Point(0, 0);
			points[1] = Borland.Vcl.Units.Types.Point(Control.Width - 1, 0);
			points[2] = Borland.Vcl.Units.Types.Point(Control.Width - 1, Control.Height - 1);
			points[3] = Borland.Vcl.Units.Types.Point(0, Control.Height - 1);
			points[4] = Borland.Vcl.Units.Types.Point(0, 0);
			canvas.Polyline(points);
		}

		/// <summary>
		/// Same as the parameterless overload on an explicit rectangle: ARight and ABottom are
		/// exclusive, so the border sits at ARight-1 and ABottom-1.
		/// </summary>
		protected internal void DrawOutline(int ALeft, int ATop, int ARight, int ABottom, TColor ABGColor = ColorSilver)
		{
			TCanvas canvas = ControlCanvas;
			canvas.Brush.Style = TBrushStyle.bsSolid;
			canvas.Brush.Color = ABGColor;
			canvas.FillRect(Borland.Vcl.Units.Types.Rect(ALeft, ATop, ARight, ABottom));
			canvas.Pen.Color = ColorBlack;
			TPoint[] points = new TPoint[5];
			points[0] = Borland.Vcl.Units.Types.Point(ALeft, ATop);
			points[1] = Borland.Vcl.Units.Types.Point(ARight - 1, ATop);
			points[2] = Borland.Vcl.Units.Types.Point(ARight - 1, ABottom - 1);
			points[3] = Borland.Vcl.Units.Types.Point(ALeft, ABottom - 1);
			points[4] = Borland.Vcl.Units.Types.Point(ALeft, ATop);
			canvas.Polyline(points);
		}

		/// <summary>
		/// Resource names are matched in upper case. When no module holds a bitmap of that name, a
		/// second fixed resource is used instead; when that is not found either, nothing is drawn.
		/// </summary>
		protected internal void DrawResource(string AName, int ALeft, int ATop)
		{
			int instance = SWSystem.Units.SWSystem.FindInstanceContainingResource(Borland.Vcl.Units.SysUtils.UpperCase(AName), RtBitmap);
			string resourceName = Borland.Vcl.Units.SysUtils.UpperCase(AName);
			if (instance == 0)
			{
				instance = SWSystem.Units.SWSystem.FindInstanceContainingResource(Borland.Vcl.Units.SysUtils.UpperCase(StringLookup.GetString("", 1957066640)), RtBitmap);
				resourceName = StringLookup.GetString("", 1165809995);
			}
			if (instance != 0)
			{
				TBitmap bitmap = new TBitmap();
				try
				{
					bitmap.LoadFromResourceName(instance, resourceName);
					ControlCanvas.Draw(ALeft, ATop, bitmap);
				}
				finally
				{
					object bitmapObject = bitmap;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref bitmapObject);
				}
			}
		}

		protected internal void SetTransparent()
		{
			// In GDI mode 1 is TRANSPARENT, so text drawn afterwards leaves the background behind
			// its glyphs unpainted.
			Borland.Vcl.Units.WinGdiNative.SetBkMode(ControlCanvas.Handle, TransparentBkMode);
		}

		/// <summary>
		/// Each side is drawn ABorderWidth times, stepping inward by one pixel per pass. Sides in
		/// ALightSides use ABorderColor and the others use a darker shade with every channel
		/// halved.
		/// </summary>
		protected internal void Draw3DBox(TRect ABoxRect, int ABorderWidth = 1, TColor ABorderColor = ColorSilver, TSidesSet ALightSides = TSidesSet.ssRight | TSidesSet.ssBottom)
		{
			int i;
			TCanvas canvas = ControlCanvas;
			canvas.Pen.Style = TPenStyle.psSolid;
			canvas.Pen.Width = 1;
			TColor lightColor = ABorderColor;
			uint borderRgb = (uint)(int)ABorderColor;
			// Shifting right by one halves each channel: silver 0xC0C0C0 gives 0x606060.
			byte red = (byte)(Borland.Vcl.Units.WinGdiNative.GetRed(borderRgb) >> 1);
			byte green = (byte)(Borland.Vcl.Units.WinGdiNative.GetGreen(borderRgb) >> 1);
			byte blue = (byte)(Borland.Vcl.Units.WinGdiNative.GetBlue(borderRgb) >> 1);
			TColor darkColor = (TColor)(int)Borland.Vcl.Units.WinGdiNative.PackRgb(red, green, blue);

			if ((ALightSides & TSidesSet.ssLeft) != 0)
			{
				canvas.Pen.Color = lightColor;
			}
			else
			{
				canvas.Pen.Color = darkColor;
			}
			for (i = 0; i <= ABorderWidth - 1; i++)
			{
				canvas.MoveTo(ABoxRect.Left + i, ABoxRect.Top + i);
				canvas.LineTo(ABoxRect.Left + i, ABoxRect.Bottom - i);
			}

			if ((ALightSides & TSidesSet.ssTop) != 0)
			{
				canvas.Pen.Color = lightColor;
			}
			else
			{
				canvas.Pen.Color = darkColor;
			}
			for (i = 0; i <= ABorderWidth - 1; i++)
			{
				canvas.MoveTo(ABoxRect.Left + i, ABoxRect.Top + i);
				canvas.LineTo(ABoxRect.Right - i, ABoxRect.Top + i);
			}

			if ((ALightSides & TSidesSet.ssRight) != 0)
			{
				canvas.Pen.Color = lightColor;
			}
			else
			{
				canvas.Pen.Color = darkColor;
			}
			for (i = 0; i <= ABorderWidth - 1; i++)
			{
				canvas.MoveTo(ABoxRect.Right - i, ABoxRect.Top + i);
				canvas.LineTo(ABoxRect.Right - i, ABoxRect.Bottom - i);
			}

			if ((ALightSides & TSidesSet.ssBottom) != 0)
			{
				canvas.Pen.Color = lightColor;
			}
			else
			{
				canvas.Pen.Color = darkColor;
			}
			for (i = 0; i <= ABorderWidth - 1; i++)
			{
				canvas.MoveTo(ABoxRect.Left + i, ABoxRect.Bottom - i);
				// LineTo stops before its end point, so the +1 makes the bottom edge reach the
				// bottom-right corner pixel.
				canvas.LineTo(ABoxRect.Right - i + 1, ABoxRect.Bottom - i);
			}
		}

		protected internal void Draw3DBox()
		{
			// Right and bottom here are the last pixel, because Draw3DBox draws on the rectangle's
			// edges rather than filling it.
			Draw3DBox(Borland.Vcl.Units.Types.Rect(0, 0, Control.Width - 1, Control.Height - 1), 1, ColorSilver, TSidesSet.ssRight | TSidesSet.ssBottom);
		}

		/// <summary>
		/// Fills a triangle in black inside ARect, inset 3 px from the sides and 5 px (up/down) or
		/// 2 px (left/right) from the other edges. Any other direction draws nothing. The brush is
		/// left black afterwards.
		/// </summary>
		protected internal void DrawArrow(TRect ARect, TArrowDirection ADirection)
		{
			TCanvas canvas = ControlCanvas;
			canvas.Brush.Color = ColorBlack;
			canvas.Pen.Color = ColorBlack;
			int middle;
			switch (ADirection)
			{
				case TArrowDirection.adUp:
					middle = (ARect.Right + ARect.Left) / 2;
					canvas.Polygon(new TPoint[]
					{
						Borland.Vcl.Units.Types.Point(middle, ARect.Top + 5),
						Borland.Vcl.Units.Types.Point(ARect.Right - 3, ARect.Bottom - 5),
						Borland.Vcl.Units.Types.Point(ARect.Left + 3, ARect.Bottom - 5),
						Borland.Vcl.Units.Types.Point(middle, ARect.Top + 5)
					});
					break;
				case TArrowDirection.adDown:
					middle = (ARect.Right + ARect.Left) / 2;
					canvas.Polygon(new TPoint[]
					{
						Borland.Vcl.Units.Types.Point(middle, ARect.Bottom - 5),
						Borland.Vcl.Units.Types.Point(ARect.Right - 3, ARect.Top + 5),
						Borland.Vcl.Units.Types.Point(ARect.Left + 3, ARect.Top + 5),
						Borland.Vcl.Units.Types.Point(middle, ARect.Bottom - 5)
					});
					break;
				case TArrowDirection.adLeft:
					middle = (ARect.Top + ARect.Bottom) / 2;
					canvas.Polygon(new TPoint[]
					{
						Borland.Vcl.Units.Types.Point(ARect.Left + 3, middle),
						Borland.Vcl.Units.Types.Point(ARect.Right - 3, ARect.Top + 2),
						Borland.Vcl.Units.Types.Point(ARect.Right - 3, ARect.Bottom - 2),
						Borland.Vcl.Units.Types.Point(ARect.Left + 3, middle)
					});
					break;
				case TArrowDirection.adRight:
					middle = (ARect.Top + ARect.Bottom) / 2;
					canvas.Polygon(new TPoint[]
					{
						Borland.Vcl.Units.Types.Point(ARect.Left + 3, ARect.Top + 2),
						Borland.Vcl.Units.Types.Point(ARect.Right - 3, middle),
						Borland.Vcl.Units.Types.Point(ARect.Left + 3, ARect.Bottom - 2),
						Borland.Vcl.Units.Types.Point(ARect.Left + 3, ARect.Top + 2)
					});
					break;
			}
		}

		protected internal TRect DrawButton(TRect AClient, int ABevelWidth = 1, bool AIsDown = false, bool AIsFocused = false)
		{
			// Returns the rectangle inside the bevel, which DrawScrollBar passes on to DrawArrow.
			return Borland.Vcl.Units.Buttons.DrawButtonFace(ControlCanvas, AClient, ABevelWidth, TButtonStyle.bsAutoDetect, false, AIsDown, AIsFocused);
		}

		protected internal void DrawScrollBar(TRect ARect)
		{
			TRect buttonRect = DrawButton(Borland.Vcl.Units.Types.Rect(ARect.Left, ARect.Top + 1, ARect.Right, 18), 1, false, false);
			DrawArrow(buttonRect, TArrowDirection.adUp);
			buttonRect = DrawButton(Borland.Vcl.Units.Types.Rect(ARect.Left, ARect.Bottom - 16, ARect.Right, ARect.Bottom - ARect.Top + 1), 1, false, false);
			DrawArrow(buttonRect, TArrowDirection.adDown);
		}

		/// <summary>
		/// Draws rows from ARect.Top downward until a row starts at or below ARect.Bottom or the
		/// lines run out, so the last row may overflow the bottom. Empty lines are replaced by a
		/// fixed lookup string before they are measured and drawn.
		/// </summary>
		protected internal void DrawTextLines(TRect ARect, TStrings AText, bool AWordWrap = false)
		{
			int length;
			int lineBottom;
			int lineIndex = 0;
			int lineTop = ARect.Top;
			string line;
			string remainder = "";
			ControlCanvas.Brush.Style = TBrushStyle.bsClear;
			while (lineTop < ARect.Bottom && lineIndex < AText.Count)
			{
				if (AWordWrap && !string.IsNullOrEmpty(remainder))
				{
					line = remainder;
				}
				else
				{
					line = AText.get_Strings(lineIndex);
				}
				if (string.IsNullOrEmpty(line))
				{
					line = StringLookup.GetString("", 1182560800);
				}
				lineBottom = lineTop + ControlCanvas.TextHeight(line);
				if (AWordWrap)
				{
					length = line.Length;
					// Drops characters from the end until the prefix fits the width, but always
					// keeps at least one. For example, if only 7 characters fit, length becomes 7.
					while (ControlCanvas.TextWidth(Copy(line, 1, length)) > ARect.Right - ARect.Left && length > 1)
					{
						length--;
					}
					if (length != line.Length
						&& (Borland.Delphi.Units.System.Pos(StringLookup.GetString("", 1610798514), line) <= length
							|| Borland.Delphi.Units.System.Pos("\t", line) <= length))
					{
						// Moves back so that the kept prefix ends on a break character. If no
						// break character comes before it, length falls to 1.
						while (length > 1 && !IsBreakChar(line[length - 1]))
						{
							length--;
						}
					}
					// Whatever did not fit becomes the start of the next row. An empty remainder
					// means the source line has been fully drawn.
					remainder = Copy(line, length + 1, line.Length);
					line = Copy(line, 1, length);
				}
				ControlCanvas.TextRect(Borland.Vcl.Units.Types.Rect(ARect.Left, lineTop, ARect.Right - ARect.Left, lineBottom), ARect.Left, lineTop, line);
				if (string.IsNullOrEmpty(remainder))
				{
					// The index advances only once the remainder is empty, so one long source line
					// can use several rows.
					lineIndex++;
				}
				lineTop = lineBottom;
			}
		}

		protected internal void SetCanvasFont(IWFont.TIWFont AFont)
		{
			TCanvas canvas = ControlCanvas;
			// Text drawn with a "no colour" value would have no defined colour, so black is used
			// instead.
			canvas.Font.Assign(AFont);
			if (IWColor.Units.IWColor.toTColor(AFont.Color) == ColorNone || IWColor.Units.IWColor.toTColor(AFont.Color) == ColorUndefined)
			{
				canvas.Font.Color = ColorBlack;
			}
		}

		public override void Paint()
		{
			DrawOutline();
		}

		public TIWPaintHandlerDsn(TControl AControl) : base(AControl)
		{
		}

		private static bool IsBreakChar(char c)
		{
			return c == '\t' || c == '\n' || c == '\r' || c == ' ';
		}

		/// <summary>
		/// Behaves like Delphi's 1-based Copy: null gives "", an index below 1 becomes 1, an index
		/// past the end or a count ≤ 0 gives "", and count is cut at the end of the string. For
		/// example, Copy("abcdef",3,10) gives "cdef".
		/// </summary>
		private static string Copy(string s, int index, int count)
		{
			if (s == null)
			{
				return "";
			}
			if (index < 1)
			{
				index = 1;
			}
			if (index > s.Length || count <= 0)
			{
				return "";
			}
			if (count > s.Length - index + 1)
			{
				count = s.Length - index + 1;
			}
			return s.Substring(index - 1, count);
		}
	}
}
