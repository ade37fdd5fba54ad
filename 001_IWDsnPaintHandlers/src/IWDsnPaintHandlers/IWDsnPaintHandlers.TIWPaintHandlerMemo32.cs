/*
 * Paints a design-time picture of a memo: a window-coloured 3D box, the memo's Lines drawn in the
 * area left of a 15-pixel vertical scroll bar, and the scroll bar itself along the right edge.
 */
using System.Runtime.CompilerServices;
using IWDsnPaint;
using IWCompMemo32;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    public partial class TIWPaintHandlerMemo32 : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            IWCompMemo32.TIWCustomMemo32 memo = ((IWCompMemo32.TIWCustomMemo32)(Control));
            Borland.Vcl.TCanvas canvas = ControlCanvas;
            canvas.Brush.Color = TColor.clWindow;
            Draw3DBox();
            // The text box ends at Width-16, where the scroll bar rectangle begins.
            canvas.Rectangle(checked(Borland.Vcl.Units.Types.Rect(2, 2, ((Borland.Vcl.TControl)(memo)).Width - 16, ((Borland.Vcl.TControl)(memo)).Height - 2)));
            // The lines are drawn inside a rectangle offset by one pixel from the box, so the text
            // starts just inside its left border.
            DrawTextLines(checked(Borland.Vcl.Units.Types.Rect(3, 2, ((Borland.Vcl.TControl)(memo)).Width - 15, ((Borland.Vcl.TControl)(memo)).Height - 1)), memo.Lines, false);
            DrawScrollBar(checked(Borland.Vcl.Units.Types.Rect(((Borland.Vcl.TControl)(memo)).Width - 16, 1, ((Borland.Vcl.TControl)(memo)).Width - 1, ((Borland.Vcl.TControl)(memo)).Height - 1)));
        }

        static TIWPaintHandlerMemo32()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerMemo32(TControl AControl) : base(AControl)
        {
        }
    }
}
