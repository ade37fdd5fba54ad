/*
 * Paints a rectangle control at design time by choosing one of three backgrounds, then writes its
 * text aligned inside the rectangle. A visible border needs a positive width and a concrete
 * colour; in that case the whole area is filled with the border colour and the inner area, inset
 * by the border width, with the web colour or white. Without a border, a control with no concrete
 * web colour is drawn as the silver outline, and otherwise the whole area is filled with its web
 * colour. A colour counts as concrete when toTColor gives neither clNone nor -1.
 */
using System.Runtime.CompilerServices;
using IWDsnPaint;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWCompRectangle;
using IWGridCommon;

namespace IWDsnPaintHandlers
{
    public partial class TIWPaintHandlerRectangle : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            TIWCustomRectangle rectangle = (TIWCustomRectangle)Control;
            TCanvas controlCanvas = ControlCanvas;
            checked
            {
                if (rectangle.BorderOptions.Width > 0 && IWColor.Units.IWColor.toTColor(rectangle.BorderOptions.Color) != TColor.clNone && (int)IWColor.Units.IWColor.toTColor(rectangle.BorderOptions.Color) != -1)
                {
                    controlCanvas.Brush.Style = TBrushStyle.bsSolid;
                    controlCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(rectangle.BorderOptions.Color);
                    controlCanvas.FillRect(Types.Rect(0, 0, rectangle.Width, rectangle.Height));
                    if (IWColor.Units.IWColor.toTColor(rectangle.WebColor) != TColor.clNone && (int)IWColor.Units.IWColor.toTColor(rectangle.WebColor) != -1)
                    {
                        controlCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(rectangle.WebColor);
                    }
                    else
                    {
                        controlCanvas.Brush.Color = TColor.clWhite;
                    }
                    // The inner rectangle excludes the border width on all four sides, so for a
                    // 100 by 50 control with a border of 2 the inner fill covers (2, 2) to (98,
                    // 48).
                    controlCanvas.FillRect(Types.Rect(rectangle.BorderOptions.Width, rectangle.BorderOptions.Width, rectangle.Width - rectangle.BorderOptions.Width, rectangle.Height - rectangle.BorderOptions.Width));
                }
                else if (IWColor.Units.IWColor.toTColor(rectangle.WebColor) == TColor.clNone || (int)IWColor.Units.IWColor.toTColor(rectangle.WebColor) == -1)
                {
                    DrawOutline(TColor.clSilver);
                }
                else
                {
                    if (IWColor.Units.IWColor.toTColor(rectangle.WebColor) != TColor.clNone && (int)IWColor.Units.IWColor.toTColor(rectangle.WebColor) != -1)
                    {
                        controlCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(rectangle.WebColor);
                    }
                    else
                    {
                        controlCanvas.Brush.Color = TColor.clWhite;
                    }
                    controlCanvas.Brush.Style = TBrushStyle.bsSolid;
                    controlCanvas.Pen.Color = IWColor.Units.IWColor.toTColor(rectangle.WebColor);
                    controlCanvas.FillRect(Types.Rect(0, 0, rectangle.Width, rectangle.Height));
                }
                SetCanvasFont(rectangle.WebFont);
                // In this rectangle, Left and Top start one pixel inside the border, while Right
                // and Bottom hold the text's width and height rather than coordinates; the
                // alignment steps below read them as sizes.
                TRect aRect = Types.Rect(rectangle.BorderOptions.Width + 1, rectangle.BorderOptions.Width + 1, controlCanvas.TextWidth(rectangle.Text), controlCanvas.TextHeight(rectangle.Text));
                switch (rectangle.Alignment)
                {
                    case TAlignment.taRightJustify:
                        // Right alignment places the text against the inner right edge: for a
                        // width of 100, a border of 2 and a text width of 40, Left becomes 58.
                        aRect.Left = rectangle.Width - rectangle.BorderOptions.Width - aRect.Right;
                        break;
                    case TAlignment.taCenter:
                        // Centring halves the space left after the border and the text; with the
                        // same numbers, Left becomes 29.
                        aRect.Left = (rectangle.Width - rectangle.BorderOptions.Width - aRect.Right) / 2;
                        break;
                }
                switch (rectangle.VAlign)
                {
                    case TIWGridVAlign.vaMiddle:
                        // The middle position centres the text height within the full control
                        // height, so the border is not subtracted here.
                        aRect.Top = (rectangle.Height - aRect.Bottom) / 2;
                        break;
                    case TIWGridVAlign.vaBottom:
                        aRect.Top = rectangle.Height - rectangle.BorderOptions.Width - aRect.Bottom;
                        break;
                }
                controlCanvas.TextOut(aRect.Left, aRect.Top, rectangle.Text);
            }
        }

        static TIWPaintHandlerRectangle()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerRectangle(TControl AControl)
            : base(AControl)
        {
        }
    }
}
