/*
 * Paints a WAP label's caption at the top-left with no background, then sets the control's Width
 * and Height to the caption's measured size. No web font is applied, so both the measuring and the
 * drawing use the canvas's current font.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWDsnPaint;
using IWCompLabelWAP;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    public partial class TIWPaintHandlerLabelWAP : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            IWCompLabelWAP.TIWCustomLabelWAP label = ((IWCompLabelWAP.TIWCustomLabelWAP)(Control));
            Borland.Vcl.TCanvas canvas = ControlCanvas;
            // TextFlags is cleared and a clear brush is set, so the caption is drawn without
            // filling its background.
            canvas.TextFlags = 0;
            canvas.Brush.Style = TBrushStyle.bsClear;
            int textWidth = canvas.TextWidth(((IWBaseWAPControl.TIWBaseWAPControl)(label)).Caption);
            int textLeft = 0;
            canvas.TextRect(Borland.Vcl.Units.Types.Rect(textLeft, 0, textWidth, canvas.TextHeight(((IWBaseWAPControl.TIWBaseWAPControl)(label)).Caption)), textLeft, 0, ((IWBaseWAPControl.TIWBaseWAPControl)(label)).Caption);
            ((Borland.Vcl.TControl)(label)).Width = textWidth;
            ((Borland.Vcl.TControl)(label)).Height = canvas.TextHeight(((IWBaseWAPControl.TIWBaseWAPControl)(label)).Caption);
        }

        static TIWPaintHandlerLabelWAP()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerLabelWAP(TControl AControl) : base(AControl)
        {
        }
    }
}
