/*
 * Paints a design-time picture of a database navigator as a row or column of bitmap buttons, one
 * for each bit set in VisibleButtons. Paint walks the ten bits in a fixed order. For each set bit,
 * DrawNavigatorButton loads that button's bitmap resource, draws it on a raised button at the
 * current position, and moves the position on by a fixed step. Finally, if the control is not
 * aligned, Paint resizes it along its orientation to the total distance travelled, so the control
 * fits the buttons it shows.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWDsnPaint;
using IWDBStdCtrls;
using Borland.Delphi;
using SWSystem.Units;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    [TUnitName("IWDsnPaintHandlers")]
    public partial class TIWPaintHandlerDBNavigator : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            // The frame is passed by reference to each button draw, and DrawNavigatorButton keeps
            // the module instance it found for the resource in it.
            PaintFrame frame = new PaintFrame();
            IWDBStdCtrls.TIWDBNavigator navigator;
            int deltaLeft;
            int deltaTop;
            int left;
            int top;

            left = 0;
            top = 0;
            deltaLeft = 0;
            deltaTop = 0;
            navigator = ((IWDBStdCtrls.TIWDBNavigator)(Control));
            // The step between buttons is the navigator's image size plus 6, the same 6 pixels
            // that DrawNavigatorButton adds around each bitmap. Only one of the two deltas is
            // non-zero, so buttons advance along a single axis.
            switch (navigator.Orientation)
            {
                case IWDBStdCtrls.TIWOrientation.orHorizontal:
                    deltaLeft = checked(navigator.ImageWidth + 6);
                    deltaTop = 0;
                    break;
                case IWDBStdCtrls.TIWOrientation.orVertical:
                    deltaLeft = 0;
                    deltaTop = checked(navigator.ImageHeight + 6);
                    break;
            }
            // Bits 1 through 512 select first, prior, next, last, insert, delete, edit, post,
            // cancel and refresh in that order. A cleared bit draws nothing and does not move the
            // position, so the buttons that remain close up the gap.
            if (((int)navigator.VisibleButtons & 1) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_first", ref left, ref top, deltaLeft, deltaTop);
            }
            if (((int)navigator.VisibleButtons & 2) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_prior", ref left, ref top, deltaLeft, deltaTop);
            }
            if (((int)navigator.VisibleButtons & 4) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_next", ref left, ref top, deltaLeft, deltaTop);
            }
            if (((int)navigator.VisibleButtons & 8) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_last", ref left, ref top, deltaLeft, deltaTop);
            }
            if (((int)navigator.VisibleButtons & 16) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_insert", ref left, ref top, deltaLeft, deltaTop);
            }
            if (((int)navigator.VisibleButtons & 32) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_delete", ref left, ref top, deltaLeft, deltaTop);
            }
            if (((int)navigator.VisibleButtons & 64) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_edit", ref left, ref top, deltaLeft, deltaTop);
            }
            if (((int)navigator.VisibleButtons & 128) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_post", ref left, ref top, deltaLeft, deltaTop);
            }
            if (((int)navigator.VisibleButtons & 256) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_cancel", ref left, ref top, deltaLeft, deltaTop);
            }
            if (((int)navigator.VisibleButtons & 512) != 0)
            {
                DrawNavigatorButton(this, ref frame, "IW_DT_DBNav_refresh", ref left, ref top, deltaLeft, deltaTop);
            }
            // Only an unaligned navigator is resized; an aligned one keeps its size. For example,
            // horizontal with ImageWidth 16 and three visible buttons gives left = 3 × 22 = 66, so
            // Width becomes 66. The other dimension is left unchanged.
            if (((IWControl.TIWCustomControl)navigator).Align == TAlign.alNone)
            {
                switch (navigator.Orientation)
                {
                    case IWDBStdCtrls.TIWOrientation.orHorizontal:
                        ((Borland.Vcl.TControl)navigator).Width = left;
                        break;
                    case IWDBStdCtrls.TIWOrientation.orVertical:
                        ((Borland.Vcl.TControl)navigator).Height = top;
                        break;
                }
            }
        }

        static TIWPaintHandlerDBNavigator()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerDBNavigator(TControl AControl) : base(AControl)
        {
        }

        /// <summary>
        /// Draws one navigator button at ALeft,ATop and then moves both position values on by the
        /// given deltas. The button rectangle is the bitmap's own size plus 6 in each direction.
        /// The bitmap is drawn 3 pixels in, so it sits centred inside the button.
        /// </summary>
        private static void DrawNavigatorButton([In] TIWPaintHandlerDBNavigator Self, [In] ref PaintFrame frame, string AResourceName, ref int ALeft, ref int ATop, int ADeltaLeft, int ADeltaTop)
        {
            Borland.Vcl.TBitmap bitmap;

            bitmap = new Borland.Vcl.TBitmap();
            try
            {
                // Looks up the module that holds the named resource and remembers it in the frame
                // before the bitmap is loaded from that module.
                frame.LInstance = SWSystem.Units.SWSystem.FindInstanceContainingResource(AResourceName, 2);
                bitmap.LoadFromResourceName(frame.LInstance, AResourceName);
                // The top-left pixel's colour becomes the transparent colour, so the bitmap's
                // background does not cover the button face.
                bitmap.TransparentColor = bitmap.Canvas.get_Pixels(0, 0);
                ((Borland.Vcl.TGraphic)(bitmap)).Transparent = true;
                Self.DrawButton(checked(Borland.Vcl.Units.Types.Rect(ALeft, ATop, ALeft + ((Borland.Vcl.TGraphic)(bitmap)).Width + 6, ATop + ((Borland.Vcl.TGraphic)(bitmap)).Height + 6)), 0, false, false);
                checked
                {
                    Self.ControlCanvas.Draw(ALeft + 3, ATop + 3, bitmap);
                }
            }
            finally
            {
                // FreeAndNil takes an object by reference, so the bitmap is passed through an
                // object variable and then read back, which leaves it null.
                object bitmapObject;
                bitmapObject = bitmap;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref bitmapObject);
                bitmap = bitmapObject as Borland.Vcl.TBitmap;
            }
            // The position moves on only after the button is drawn without an exception. If
            // loading fails, the exception leaves here before the position changes.
            ALeft = checked(ALeft + ADeltaLeft);
            ATop = checked(ATop + ADeltaTop);
        }
    }
}
