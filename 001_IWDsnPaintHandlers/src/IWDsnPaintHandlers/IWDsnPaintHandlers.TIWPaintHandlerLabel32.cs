/*
 * Paints a label's caption at the top-left of its canvas in the control's web font with a
 * transparent background. It then resizes the control to exactly the caption's measured width and
 * height, so at design time the label always fits its text.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWCompLabel32;
using IWDsnPaint;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    [TUnitName("IWDsnPaintHandlers")]
    public partial class TIWPaintHandlerLabel32 : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            IWCompLabel32.TIWCustomLabel32 label = ((IWCompLabel32.TIWCustomLabel32)(Control));
            Borland.Vcl.TCanvas canvas = ControlCanvas;
            // TextFlags is cleared and the brush set to clear before measuring, so the text is
            // drawn with no background fill.
            canvas.TextFlags = 0;
            canvas.Brush.Style = TBrushStyle.bsClear;
            // The font is set before TextWidth and TextHeight, so the sizes measured match the
            // font the caption is drawn in.
            SetCanvasFont(label.WebFont);
            int textWidth = canvas.TextWidth(((IWBaseHTMLControl.TIWBaseHTMLControl)(label)).Caption);
            int textLeft = 0;
            canvas.TextRect(Borland.Vcl.Units.Types.Rect(textLeft, 0, textWidth, canvas.TextHeight(((IWBaseHTMLControl.TIWBaseHTMLControl)(label)).Caption)), textLeft, 0, ((IWBaseHTMLControl.TIWBaseHTMLControl)(label)).Caption);
            ((Borland.Vcl.TControl)(label)).Width = textWidth;
            ((Borland.Vcl.TControl)(label)).Height = canvas.TextHeight(((IWBaseHTMLControl.TIWBaseHTMLControl)(label)).Caption);
        }

        static TIWPaintHandlerLabel32()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerLabel32(TControl AControl) : base(AControl)
        {
        }
    }
}
