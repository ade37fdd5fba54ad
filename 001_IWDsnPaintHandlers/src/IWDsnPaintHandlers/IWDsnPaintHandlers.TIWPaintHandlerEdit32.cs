/*
 * Paints a design-time picture of an edit box: it fills the whole control with the canvas's
 * current pen and brush, draws the 3D frame over that, then writes the control's Text from 2,2,
 * clipped to the frame.
 */
using System.Runtime.CompilerServices;
using IWDsnPaint;
using IWCompEdit32;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    public partial class TIWPaintHandlerEdit32 : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            IWCompEdit32.TIWCustomEdit32 edit = ((IWCompEdit32.TIWCustomEdit32)(Control));
            int textLeft;
            Borland.Vcl.TCanvas canvas = ControlCanvas;
            canvas.Rectangle(Borland.Vcl.Units.Types.Rect(0, 0, ((Borland.Vcl.TControl)(edit)).Width, ((Borland.Vcl.TControl)(edit)).Height));
            Draw3DBox();
            textLeft = 2;
            // The right edge is the smaller of Width-2 and the end of the text. For example, with
            // Width 100 and a text 150 pixels wide it is min(98, 152) = 98, so long text is cut
            // off inside the frame.
            canvas.TextRect(checked(Borland.Vcl.Units.Types.Rect(textLeft, 2, Borland.Vcl.Units.Math.Min(((Borland.Vcl.TControl)(edit)).Width - 2, textLeft + canvas.TextWidth(((IWBaseHTMLControl.TIWBaseHTMLControl)(edit)).Text)), ((Borland.Vcl.TControl)(edit)).Height - 2)), textLeft, 2, ((IWBaseHTMLControl.TIWBaseHTMLControl)(edit)).Text);
        }

        static TIWPaintHandlerEdit32()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerEdit32(TControl AControl) : base(AControl)
        {
        }
    }
}
