/*
 * Paints a design-time picture of a text control with a transparent background. With no lines it
 * draws a silver outline and a 24-pixel resource image centred in the control, found by the
 * control's runtime type name. Otherwise it draws the lines in the control's web font, inset by
 * one pixel.
 */
using System.Runtime.CompilerServices;
using IWCompText32;
using IWDsnPaint;
using Borland.Delphi;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    [TUnitName("IWDsnPaintHandlers")]
    public partial class TIWPaintHandlerText32 : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            IWCompText32.TIWCustomText32 text = ((IWCompText32.TIWCustomText32)(Control));
            Borland.Vcl.TCanvas canvas = ControlCanvas;
            SetTransparent();
            if (text.Lines.Count == 0)
            {
                DrawOutline(TColor.clSilver);
                checked
                {
                    // The resource is looked up by the actual class name of the control, so a
                    // subclass needs its own resource of that name. The offsets assume a 24 by 24
                    // image; for a control 100 by 40 it is drawn at 38,8.
                    DrawResource(Control.GetType().Name, (Control.Width - 24) / 2, (Control.Height - 24) / 2);
                }
            }
            else
            {
                SetCanvasFont(text.WebFont);
                // The font is applied before DrawTextLines, so the lines are drawn in the
                // control's web font.
                DrawTextLines(checked(Borland.Vcl.Units.Types.Rect(1, 1, ((Borland.Vcl.TControl)(text)).Width - 2, ((Borland.Vcl.TControl)(text)).Height - 2)), text.Lines, false);
            }
        }

        static TIWPaintHandlerText32()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerText32(TControl AControl) : base(AControl)
        {
        }
    }
}
