/*
 * Provides the shared design-time drawing helpers that every paint handler in these files
 * inherits, all of which draw on ControlCanvas and size themselves from Control. Subclasses
 * override Paint, read their own control's properties, and combine these helpers: outlines and
 * fills for empty or colourless controls, named bitmap resources, bevelled boxes and buttons,
 * arrows, and clipped or word-wrapped text. The helpers change the canvas brush, pen and font and
 * do not restore them, so each call inherits whatever the previous call left set. The base Paint
 * draws only the silver outline.
 */
namespace IWDsnPaint
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWBaseControl;

    public partial class TIWPaintHandlerDsn : TIWPaintHandler
    {
        /// <summary>
        /// Fills the whole control with ABGColor and then traces a one-pixel black frame on its
        /// outermost pixels; the right and bottom edges use Width - 1 and Height - 1 because those
        /// are the last pixel columns and rows inside the control.
        /// </summary>
        protected internal void DrawOutline([In][DefaultParameterValue(TColor.clSilver)] TColor ABGColor)
        {
            TPoint[] points = new TPoint[5];
            TCanvas controlCanvas = ControlCanvas;
            controlCanvas.Brush.Style = TBrushStyle.bsSolid;
            controlCanvas.Brush.Color = ABGColor;
            controlCanvas.FillRect(Types.Rect(0, 0, Control.Width, Control.Height));
            controlCanvas.Pen.Color = TColor.clBlack;
            points[0] = Types.Point(0, 0);
            checked
            {
                points[1] = Types.Point(Control.Width - 1, 0);
                points[2] = Types.Point(Control.Width - 1, Control.Height - 1);
                points[3] = Types.Point(0, Control.Height - 1);
                // The fifth point repeats the first so that the polyline closes the frame.
                points[4] = Types.Point(0, 0);
                controlCanvas.Polyline(points);
            }
        }

        /// <summary>
        /// Draws the same filled and framed box as the other overload but inside the given
        /// rectangle, treating ARight and ABottom as exclusive, so the frame sits on ARight - 1 and
        /// ABottom - 1.
        /// </summary>
        protected internal void DrawOutline([In] int ALeft, [In] int ATop, [In] int ARight, [In] int ABottom, [In][DefaultParameterValue(TColor.clSilver)] TColor ABGColor)
        {
            TPoint[] points = new TPoint[5];
            TCanvas controlCanvas = ControlCanvas;
            controlCanvas.Brush.Style = TBrushStyle.bsSolid;
            controlCanvas.Brush.Color = ABGColor;
            controlCanvas.FillRect(Types.Rect(ALeft, ATop, ARight, ABottom));
            controlCanvas.Pen.Color = TColor.clBlack;
            points[0] = Types.Point(ALeft, ATop);
            checked
            {
                points[1] = Types.Point(ARight - 1, ATop);
                points[2] = Types.Point(ARight - 1, ABottom - 1);
                points[3] = Types.Point(ALeft, ABottom - 1);
            }
            points[4] = Types.Point(ALeft, ATop);
            controlCanvas.Polyline(points);
        }

        /// <summary>
        /// Draws the bitmap resource whose upper-cased name is AName with its top-left corner at
        /// (ALeft, ATop), falling back to the resource named BLANK when no module holds AName, and
        /// drawing nothing when neither is found.
        /// </summary>
        protected internal void DrawResource([In] string AName, [In] int ALeft, [In] int ATop)
        {
            long instance = SWSystem.Units.SWSystem.FindInstanceContainingResource(SysUtils.UpperCase(AName), 2).ToInt64();
            // The checked conversion throws OverflowException if the module handle does not fit in
            // 32 bits.
            uint resourceInstance = checked((uint)instance);
            string resourceName = SysUtils.UpperCase(AName);
            // A zero handle means the lookup found no module, which is the only case that switches
            // to the BLANK resource.
            if (resourceInstance == 0u)
            {
                long blankInstance = SWSystem.Units.SWSystem.FindInstanceContainingResource(SysUtils.UpperCase("BLANK"), 2).ToInt64();
                resourceInstance = checked((uint)blankInstance);
                resourceName = "BLANK";
            }
            if (resourceInstance != 0u)
            {
                TBitmap bitmap = new TBitmap();
                try
                {
                    // The bitmap is loaded from the same module that the lookup reported, using
                    // the name that matched, so the two values must stay paired.
                    bitmap.LoadFromResourceName(new IntPtr(resourceInstance), resourceName);
                    ControlCanvas.Draw(ALeft, ATop, bitmap);
                }
                finally
                {
                    // The bitmap is freed in the finally block, so it is released even when
                    // loading or drawing throws.
                    object o = bitmap;
                    SysUtils.FreeAndNil(ref o);
                    bitmap = o as TBitmap;
                }
            }
        }

        protected internal void SetTransparent()
        {
            Windows.SetBkMode(ControlCanvas.Handle, 1);
        }

        /// <summary>
        /// Draws a bevel ABorderWidth pixels thick along the edges of ABoxRect. Sides named in
        /// ALightSides use ABorderColor, and the remaining sides use a darker shade made by halving
        /// each RGB channel; for example, a channel of 200 becomes 100. The edges are drawn in the
        /// order left, top, right, bottom, so where they meet at a corner the later edge overwrites
        /// the earlier one.
        /// </summary>
        protected internal void Draw3DBox(TRect ABoxRect, [DefaultParameterValue(1)] int ABorderWidth, [DefaultParameterValue(TColor.clSilver)] TColor ABorderColor, [DefaultParameterValue(TSidesSet.ssRight | TSidesSet.ssBottom)] TSidesSet ALightSides)
        {
            int i;
            TCanvas controlCanvas = ControlCanvas;
            controlCanvas.Pen.Style = TPenStyle.psSolid;
            controlCanvas.Pen.Width = 1;
            TColor lightColor = ABorderColor;
            // ABorderColor must be non-negative, because this checked conversion to uint throws
            // OverflowException otherwise.
            uint borderRgb = checked((uint)(int)ABorderColor);
            byte red = (byte)(Windows.GetRValue(borderRgb) >> 1);
            byte green = (byte)(Windows.GetGValue(borderRgb) >> 1);
            byte blue = (byte)(Windows.GetBValue(borderRgb) >> 1);
            TColor darkColor = (TColor)checked((int)Windows.RGB(red, green, blue));
            checked
            {
                controlCanvas.Pen.Color = (((ALightSides & TSidesSet.ssLeft) != 0) ? lightColor : darkColor);
                // Each pass i steps one pixel inward on both ends, so a border of width 3 draws
                // three nested lines per side.
                for (i = 0; i < ABorderWidth; i++)
                {
                    controlCanvas.MoveTo(ABoxRect.Left + i, ABoxRect.Top + i);
                    controlCanvas.LineTo(ABoxRect.Left + i, ABoxRect.Bottom - i);
                }
                controlCanvas.Pen.Color = (((ALightSides & TSidesSet.ssTop) != 0) ? lightColor : darkColor);
                for (i = 0; i < ABorderWidth; i++)
                {
                    controlCanvas.MoveTo(ABoxRect.Left + i, ABoxRect.Top + i);
                    controlCanvas.LineTo(ABoxRect.Right - i, ABoxRect.Top + i);
                }
                controlCanvas.Pen.Color = (((ALightSides & TSidesSet.ssRight) != 0) ? lightColor : darkColor);
                for (i = 0; i < ABorderWidth; i++)
                {
                    controlCanvas.MoveTo(ABoxRect.Right - i, ABoxRect.Top + i);
                    controlCanvas.LineTo(ABoxRect.Right - i, ABoxRect.Bottom - i);
                }
                controlCanvas.Pen.Color = (((ALightSides & TSidesSet.ssBottom) != 0) ? lightColor : darkColor);
                for (i = 0; i < ABorderWidth; i++)
                {
                    controlCanvas.MoveTo(ABoxRect.Left + i, ABoxRect.Bottom - i);
                    // GDI LineTo leaves out its end pixel, so the bottom edge runs one pixel
                    // further to the right to fill the bottom-right corner.
                    controlCanvas.LineTo(ABoxRect.Right - i + 1, ABoxRect.Bottom - i);
                }
            }
        }

        /// <summary>
        /// Draws the default one-pixel bevel around the whole control, lit on the right and bottom,
        /// using Width - 1 and Height - 1 as the inclusive last pixel.
        /// </summary>
        protected internal void Draw3DBox()
        {
            Draw3DBox(checked(Types.Rect(0, 0, Control.Width - 1, Control.Height - 1)), 1, TColor.clSilver, TSidesSet.ssRight | TSidesSet.ssBottom);
        }

        /// <summary>
        /// Fills a black triangle inside ARect that points in ADirection; a direction outside the
        /// four listed cases draws nothing. In the up and down cases the triangle is inset 5 pixels
        /// at the top and bottom and 3 at the sides; in the left and right cases it is inset 3
        /// pixels horizontally and 2 vertically. For ARect (0, 0, 16, 16) pointing up, the points
        /// are (8, 5), (13, 11) and (3, 11).
        /// </summary>
        protected internal void DrawArrow(TRect ARect, TArrowDirection ADirection)
        {
            int middle;
            TCanvas controlCanvas = ControlCanvas;
            controlCanvas.Brush.Color = TColor.clBlack;
            controlCanvas.Pen.Color = TColor.clBlack;
            checked
            {
                switch (ADirection)
                {
                    case TArrowDirection.adUp:
                        middle = (ARect.Right + ARect.Left) / 2;
                        // The fourth point repeats the first, which closes the polygon outline.
                        controlCanvas.Polygon(new TPoint[4]
                    {
                        Types.Point(middle, ARect.Top + 5),
                        Types.Point(ARect.Right - 3, ARect.Bottom - 5),
                        Types.Point(ARect.Left + 3, ARect.Bottom - 5),
                        Types.Point(middle, ARect.Top + 5)
                    });
                        break;
                    case TArrowDirection.adDown:
                        middle = (ARect.Right + ARect.Left) / 2;
                        controlCanvas.Polygon(new TPoint[4]
                    {
                        Types.Point(middle, ARect.Bottom - 5),
                        Types.Point(ARect.Right - 3, ARect.Top + 5),
                        Types.Point(ARect.Left + 3, ARect.Top + 5),
                        Types.Point(middle, ARect.Bottom - 5)
                    });
                        break;
                    case TArrowDirection.adLeft:
                        middle = (ARect.Top + ARect.Bottom) / 2;
                        controlCanvas.Polygon(new TPoint[4]
                    {
                        Types.Point(ARect.Left + 3, middle),
                        Types.Point(ARect.Right - 3, ARect.Top + 2),
                        Types.Point(ARect.Right - 3, ARect.Bottom - 2),
                        Types.Point(ARect.Left + 3, middle)
                    });
                        break;
                    case TArrowDirection.adRight:
                        middle = (ARect.Top + ARect.Bottom) / 2;
                        controlCanvas.Polygon(new TPoint[4]
                    {
                        Types.Point(ARect.Left + 3, ARect.Top + 2),
                        Types.Point(ARect.Right - 3, middle),
                        Types.Point(ARect.Left + 3, ARect.Bottom - 2),
                        Types.Point(ARect.Left + 3, ARect.Top + 2)
                    });
                        break;
                }
            }
        }

        /// <summary>
        /// Draws a button face through Buttons.DrawButtonFace with the style auto-detected, and
        /// returns the rectangle that call reports, which callers use as the area to draw content
        /// in.
        /// </summary>
        protected internal TRect DrawButton([In] TRect AClient, [In][DefaultParameterValue(1)] int ABevelWidth, [In][DefaultParameterValue(false)] bool AIsDown, [In][DefaultParameterValue(false)] bool AIsFocused)
        {
            return Buttons.DrawButtonFace(ControlCanvas, AClient, ABevelWidth, TButtonStyle.bsAutoDetect, false, AIsDown, AIsFocused);
        }

        /// <summary>
        /// Draws an up button at the top of ARect and a down button along its bottom 16 pixels,
        /// each with an arrow drawn inside the rectangle that DrawButton returns.
        /// </summary>
        protected internal void DrawScrollBar(TRect ARect)
        {
            TRect aRect = DrawButton(Types.Rect(ARect.Left, checked(ARect.Top + 1), ARect.Right, 18), 1, false, false);
            DrawArrow(aRect, TArrowDirection.adUp);
            aRect = checked(Types.Rect(ARect.Left, ARect.Bottom - 16, ARect.Right, ARect.Bottom - ARect.Top + 1));
            aRect = DrawButton(aRect, 1, false, false);
            DrawArrow(aRect, TArrowDirection.adDown);
        }

        /// <summary>
        /// Writes AText line by line from the top of ARect and stops when the next line would start
        /// at or below ARect.Bottom or when the lines run out. With AWordWrap set, a line that is
        /// too wide is split; the part that does not fit is kept in remainder and drawn on the
        /// following row before lineIndex moves on. The clear brush means the text is drawn without
        /// filling its background.
        /// </summary>
        protected internal void DrawTextLines(TRect ARect, TStrings AText, [DefaultParameterValue(false)] bool AWordWrap)
        {
            int length;
            int lineBottom;
            int lineIndex = 0;
            int lineTop = ARect.Top;
            ControlCanvas.Brush.Style = TBrushStyle.bsClear;
            string line;
            for (string remainder = ""; lineTop < ARect.Bottom && lineIndex < AText.Count; lineTop = lineBottom)
            {
                if (AWordWrap)
                {
                    if (string.IsNullOrEmpty(remainder))
                    {
                        line = AText.get_Strings(lineIndex);
                    }
                    else
                    {
                        line = remainder;
                    }
                }
                else
                {
                    line = AText.get_Strings(lineIndex);
                }
                // An empty line is replaced by a single space so that TextHeight still gives it a
                // row height and the loop still moves downward.
                if ((line?.Length ?? 0) < 1)
                {
                    line = " ";
                }
                lineBottom = checked(lineTop + ControlCanvas.TextHeight(line));
                if (AWordWrap)
                {
                    checked
                    {
                        length = line.Length;
                        // The line is shortened one character at a time until it fits the
                        // rectangle's width, but never below one character, so a single wide glyph
                        // is still emitted and the loop always makes progress.
                        for (; ControlCanvas.TextWidth(line.Substring(0, length)) > ARect.Right - ARect.Left && length > 1; length--)
                        {
                        }
                        // The line is cut back to a word boundary only when it was actually
                        // shortened and a space or tab lies within the kept part; Pos is 1-based
                        // and returns 0 when the character is absent. For example, "hello world"
                        // cut to "hello wor" (length 9) has a space at position 6, so the next
                        // loop trims the length to 6, keeping "hello " and leaving "world".
                        if (length != line.Length && ((Borland.Delphi.Units.System.Pos(" ", line) > 0 && Borland.Delphi.Units.System.Pos(" ", line) <= length) || (Borland.Delphi.Units.System.Pos("\t", line) > 0 && Borland.Delphi.Units.System.Pos("\t", line) <= length)))
                        {
                            while ("\t\n\r ".IndexOf(line[length - 1]) < 0 && length > 1)
                            {
                                length--;
                            }
                        }
                        remainder = line.Substring(length);
                        line = line.Substring(0, length);
                    }
                }
                ControlCanvas.TextRect(Types.Rect(ARect.Left, lineTop, checked(ARect.Right - ARect.Left), lineBottom), ARect.Left, lineTop, line);
                // lineIndex advances only when no remainder is pending, so a wrapped line keeps
                // its index until all of its pieces have been drawn.
                if (string.IsNullOrEmpty(remainder))
                {
                    lineIndex = checked(lineIndex + 1);
                }
            }
        }

        /// <summary>
        /// Copies AFont's attributes onto the canvas font so that later TextWidth, TextHeight and
        /// TextOut calls measure and draw with them.
        /// </summary>
        protected internal void SetCanvasFont(IWFont.TIWFont AFont)
        {
            TCanvas controlCanvas = ControlCanvas;
            controlCanvas.Font.Assign(AFont);
            // clNone and -1 are colour values without a concrete colour, so the font falls back
            // to black.
            if (IWColor.Units.IWColor.toTColor(AFont.Color) == TColor.clNone || (int)IWColor.Units.IWColor.toTColor(AFont.Color) == -1)
            {
                controlCanvas.Font.Color = TColor.clBlack;
            }
        }

        /// <summary>
        /// The default design-time appearance is only the silver box with its black frame.
        /// </summary>
        public override void Paint()
        {
            DrawOutline(TColor.clSilver);
        }

        /// <summary>
        /// Forces the class constructor of the IWDsnPaint.Units.IWDsnPaint unit class to run before
        /// this type is used.
        /// </summary>
        static TIWPaintHandlerDsn()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaint.Units.IWDsnPaint).TypeHandle);
        }

        public TIWPaintHandlerDsn(TControl AControl)
            : base(AControl)
        {
        }
    }
}
