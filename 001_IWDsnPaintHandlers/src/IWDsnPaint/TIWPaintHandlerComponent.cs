/*
 * Paints a component at design time as a silver box with a black frame, then draws the bitmap
 * resource named after the control's runtime class, centred on the assumption that the image is 24
 * by 24 pixels, so on a 100 by 60 control it lands at (38, 18).
 */
namespace IWDsnPaint
{
    using System.Runtime.CompilerServices;
    using Borland.Vcl;

    public partial class TIWPaintHandlerComponent : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            DrawOutline(TColor.clSilver);
            checked
            {
                DrawResource(Control.GetType().Name, (Control.Width - 24) / 2, (Control.Height - 24) / 2);
            }
        }

        static TIWPaintHandlerComponent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaint.Units.IWDsnPaint).TypeHandle);
        }

        public TIWPaintHandlerComponent(TControl AControl)
            : base(AControl)
        {
        }
    }
}
