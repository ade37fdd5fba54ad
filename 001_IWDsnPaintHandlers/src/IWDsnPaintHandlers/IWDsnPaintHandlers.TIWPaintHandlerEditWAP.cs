/*
 * Paints a design-time picture of a WAP edit box: a rectangle over the whole control, a 3D frame
 * on top, and the Text drawn from 2,2, clipped to the frame.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWDsnPaint;
using IWCompEditWAP;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    public partial class TIWPaintHandlerEditWAP : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            IWCompEditWAP.TIWCustomEditWAP edit = ((IWCompEditWAP.TIWCustomEditWAP)(Control));
            int textLeft;
            Borland.Vcl.TCanvas canvas = ControlCanvas;
            canvas.Rectangle(Borland.Vcl.Units.Types.Rect(0, 0, ((Borland.Vcl.TControl)(edit)).Width, ((Borland.Vcl.TControl)(edit)).Height));
            Draw3DBox();
            textLeft = 2;
            // The clip rectangle ends at the text's own width or at Width-2, whichever is smaller.
            // With Width 100 and a 40-pixel text it ends at 42.
            canvas.TextRect(checked(Borland.Vcl.Units.Types.Rect(textLeft, 2, Borland.Vcl.Units.Math.Min(((Borland.Vcl.TControl)(edit)).Width - 2, textLeft + canvas.TextWidth(((IWBaseWAPControl.TIWBaseWAPControl)(edit)).Text)), ((Borland.Vcl.TControl)(edit)).Height - 2)), textLeft, 2, ((IWBaseWAPControl.TIWBaseWAPControl)(edit)).Text);
        }

        static TIWPaintHandlerEditWAP()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerEditWAP(TControl AControl) : base(AControl)
        {
        }
    }
}
