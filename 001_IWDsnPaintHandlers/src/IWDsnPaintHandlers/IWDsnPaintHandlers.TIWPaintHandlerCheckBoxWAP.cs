/*
 * Paints a design-time picture of a WAP check box: a small box with a white inside, the caption to
 * its right, and a black tick when Checked is true. It never calls SetCanvasFont, so the caption
 * uses whatever font the canvas already has.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWCompCheckBoxWAP;
using IWDsnPaint;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    [TUnitName("IWDsnPaintHandlers")]
    public partial class TIWPaintHandlerCheckBoxWAP : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            Borland.Vcl.TCanvas canvas;

            IWCompCheckBoxWAP.TIWCustomCheckBoxWAP checkBox = ((IWCompCheckBoxWAP.TIWCustomCheckBoxWAP)(Control));

            canvas = ControlCanvas;
            // The box covers 0,0 to 15,15, and the white rectangle from 2 to 14 fills its inside.
            Draw3DBox(Borland.Vcl.Units.Types.Rect(0, 0, 15, 15), 2, TColor.clSilver, TSidesSet.ssRight | TSidesSet.ssBottom);
            canvas.Brush.Style = TBrushStyle.bsSolid;
            canvas.Brush.Color = TColor.clWhite;
            canvas.Rectangle(2, 2, 14, 14);
            // A clear brush draws the caption with no background, starting at x=20 and clipped to
            // the control's width minus 1 and height minus 2.
            canvas.Brush.Style = TBrushStyle.bsClear;
            // The caption is read through the base WAP control type.
            canvas.TextRect(checked(Borland.Vcl.Units.Types.Rect(20, 2, ((Borland.Vcl.TControl)(checkBox)).Width - 1, ((Borland.Vcl.TControl)(checkBox)).Height - 2)), 20, 2, ((IWBaseWAPControl.TIWBaseWAPControl)(checkBox)).Caption);
            if (checkBox.Checked)
            {
                canvas.Pen.Color = TColor.clBlack;
                canvas.Brush.Color = TColor.clBlack;
                canvas.Brush.Style = TBrushStyle.bsSolid;
                // The closed polygon forms a tick inside the white square and is filled with the
                // solid black brush set just above.
                canvas.Polygon(new Borland.Vcl.TPoint[] { Borland.Vcl.Units.Types.Point(5, 7), Borland.Vcl.Units.Types.Point(5, 9), Borland.Vcl.Units.Types.Point(7, 11), Borland.Vcl.Units.Types.Point(11, 7), Borland.Vcl.Units.Types.Point(11, 5), Borland.Vcl.Units.Types.Point(7, 9), Borland.Vcl.Units.Types.Point(5, 7) });
            }
        }

        static TIWPaintHandlerCheckBoxWAP()
        {
            // Forces the unit's class constructor to run before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerCheckBoxWAP(TControl AControl) : base(AControl)
        {
        }
    }
}
