/*
 * Paints a design-time picture of a check box control on its canvas: a small box with a white
 * inside, the caption beside it in the control's web font, and a black tick when Checked is true.
 * The control is cast to the check box type, so this handler expects only that kind of control.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWCompCheckbox32;
using IWDsnPaint;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    [TUnitName("IWDsnPaintHandlers")]
    public partial class TIWPaintHandlerCheckBox32 : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            Borland.Vcl.TCanvas canvas;

            IWCompCheckbox32.TIWCustomCheckBox32 checkBox = ((IWCompCheckbox32.TIWCustomCheckBox32)(Control));

            canvas = ControlCanvas;
            // The box covers 0,0 to 15,15, and the white rectangle from 2 to 14 then fills its
            // inside.
            Draw3DBox(Borland.Vcl.Units.Types.Rect(0, 0, 15, 15), 2, TColor.clSilver, TSidesSet.ssRight | TSidesSet.ssBottom);
            canvas.Brush.Style = TBrushStyle.bsSolid;
            canvas.Brush.Color = TColor.clWhite;
            canvas.Rectangle(2, 2, 14, 14);
            SetCanvasFont(checkBox.WebFont);
            // With a clear brush the caption is drawn without a background; it starts at x=20,
            // past the box, and is clipped to the control's width minus 1 and height minus 2.
            canvas.Brush.Style = TBrushStyle.bsClear;
            canvas.TextRect(checked(Borland.Vcl.Units.Types.Rect(20, 2, ((Borland.Vcl.TControl)(checkBox)).Width - 1, ((Borland.Vcl.TControl)(checkBox)).Height - 2)), 20, 2, checkBox.Caption);
            if (checkBox.Checked)
            {
                canvas.Pen.Color = TColor.clBlack;
                canvas.Brush.Color = TColor.clBlack;
                canvas.Brush.Style = TBrushStyle.bsSolid;
                // The points close back on the first one, giving a tick that lies inside the white
                // square and is filled with the solid black brush set just above.
                canvas.Polygon(new Borland.Vcl.TPoint[] { Borland.Vcl.Units.Types.Point(5, 7), Borland.Vcl.Units.Types.Point(5, 9), Borland.Vcl.Units.Types.Point(7, 11), Borland.Vcl.Units.Types.Point(11, 7), Borland.Vcl.Units.Types.Point(11, 5), Borland.Vcl.Units.Types.Point(7, 9), Borland.Vcl.Units.Types.Point(5, 7) });
            }
        }

        static TIWPaintHandlerCheckBox32()
        {
            // Runs the unit's class constructor first so its shared initialization is done before
            // this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerCheckBox32(TControl AControl) : base(AControl)
        {
        }
    }
}
