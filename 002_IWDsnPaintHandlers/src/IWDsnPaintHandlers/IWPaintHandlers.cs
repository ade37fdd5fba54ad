/*
 * Design-time paint handlers that draw preview images of several web controls onto the control's
 * canvas. Each class overrides Paint, casts the inherited Control to the type it expects, and
 * draws with ControlCanvas plus inherited helpers such as DrawButton, DrawResource and Draw3DBox.
 * The radio-button and file handlers fall back to the inherited Paint when the control is not the
 * expected type, while the other handlers cast directly. Each class's static constructor first
 * runs the unit-level class constructor.
 */
using System;
using Borland.Vcl.Design.DesignEditors;
using Borland.Delphi;
using Borland.Vcl;
namespace IWDsnPaintHandlers
{
    [Borland.Delphi.TUnitNameAttribute("IWDsnPaintHandlers")]
    public class TIWPaintHandlerRegion32 : IWDsnPaint.TIWPaintHandlerDsn
    {
        /// <summary>
        /// Fills the region's client area with the solid brush color 16777215. It then draws
        /// Rectangle over the full Width by Height bounds, which outlines the control with the
        /// current pen and fills its interior with the same brush.
        /// </summary>
        public override void Paint()
        {
            Borland.Vcl.TCanvas lCanvas;
            IWRegion32.TIWCustomRegion32 lRegion;
            Borland.Vcl.TRect R;
            lRegion = ((IWRegion32.TIWCustomRegion32)(Control));
            lCanvas = ControlCanvas;

            lCanvas.Brush.Color = ((Borland.Vcl.TColor)(16777215));
            lCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
            R = lRegion.ClientRect;
            lCanvas.FillRect(R);
            // Built from Width and Height rather than ClientRect, so the outline follows the outer
            // bounds of the control.
            R = Borland.Vcl.Units.Types.Rect(0, 0, Control.Width, Control.Height);
            lCanvas.Rectangle(R);
        }

        /// <summary>
        /// Forces the unit's class constructor to run before this type is used, so unit-level
        /// initialization is done first; every handler class repeats this.
        /// </summary>
        static TIWPaintHandlerRegion32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }
        public TIWPaintHandlerRegion32(Borland.Vcl.TControl AControl) : base(AControl)
        { }
    }
    [Borland.Delphi.TUnitNameAttribute("IWDsnPaintHandlers")]
    public class TIWPaintHandlerRadioButtonWAP : IWDsnPaint.TIWPaintHandlerDsn
    {

        public override void Paint()
        {
            IWCompRadioButtonWAP.TIWRadioButtonWAP LWAP;
            Borland.Vcl.TCanvas LCanvas;
            int LTop = 0;

            // Any other control type is painted by the inherited handler instead of being cast.
            if (!(Control is IWCompRadioButtonWAP.TIWRadioButtonWAP))
            {
                base.Paint();
                return;
            }

            LWAP = ((IWCompRadioButtonWAP.TIWRadioButtonWAP)(Control));
            LCanvas = ControlCanvas;

            LCanvas.Pen.Color = ((Borland.Vcl.TColor)(0));
            LCanvas.Brush.Color = ((Borland.Vcl.TColor)(536870911));
            LCanvas.Pen.Style = Borland.Vcl.TPenStyle.psSolid;
            LCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;

            // Centers one line of text vertically: for a Height of 21 and a text height of 13,
            // LTop is (21 - 13) / 2 = 4, with the integer division rounding down.
            LTop = System.Convert.ToInt32((LWAP.Height - LCanvas.TextHeight(string.Intern(IWDsnPaint.StringLookup.e23215fe1cb1024a("", 63540285)))) / 2);

            // Draws one of two resources, chosen by Checked, at x = 2, then the caption at x = 16,
            // both starting at row LTop.
            DrawResource(SWSystem.Units.SWSystem.iif(LWAP.Checked, string.Intern(IWDsnPaint.StringLookup.e23215fe1cb1024a("", 438805513)), string.Intern(IWDsnPaint.StringLookup.e23215fe1cb1024a("", 1285321214))), 2, LTop);
            LCanvas.TextOut(16, LTop, LWAP.Caption);

        }
        static TIWPaintHandlerRadioButtonWAP()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }
        public TIWPaintHandlerRadioButtonWAP(Borland.Vcl.TControl AControl) : base(AControl)
        {
        }
    }
    [Borland.Delphi.TUnitNameAttribute("IWDsnPaintHandlers")]
    public class TIWPaintHandlerButtonWAP : IWDsnPaint.TIWPaintHandlerDsn
    {

        public override void Paint()
        {
            IWCompButtonWAP.TIWCustomButtonWAP LCustomButtonWAP;
            Borland.Vcl.TCanvas LCanvas;
            Borland.Vcl.TRect R;

            LCustomButtonWAP = (IWCompButtonWAP.TIWCustomButtonWAP)(Control);
            LCanvas = ControlCanvas;

            // DrawButton gets the control's bounds with right and bottom pulled in by one pixel;
            // the rectangle it returns is what gets filled and clipped to for the caption.
            R = DrawButton(Borland.Vcl.Units.Types.Rect(0,
                0,
                checked(LCustomButtonWAP.Width - 1),
                checked(LCustomButtonWAP.Height - 1)),
            1, false, false);

            LCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
            LCanvas.FillRect(R);
            // checked makes any overflow in the centering throw OverflowException. X and Y are
            // half the spare width and height of R, clamped at 0, so a caption wider than R starts
            // at 0 and is clipped by TextRect; for R 73 wide and a caption 40 wide, X is 16.
            checked
           {
               LCanvas.TextRect(R,
               Borland.Vcl.Units.Math.Max(0, (R.Right - R.Left - LCanvas.TextWidth(LCustomButtonWAP.Caption)) / 2),
               Borland.Vcl.Units.Math.Max(0, (R.Bottom - R.Top - LCanvas.TextHeight(LCustomButtonWAP.Caption)) / 2),
          LCustomButtonWAP.Caption);
           }


        }
        static TIWPaintHandlerButtonWAP()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }
        public TIWPaintHandlerButtonWAP(Borland.Vcl.TControl AControl) : base(AControl)
        {
        }
    }
    [Borland.Delphi.TUnitNameAttribute("IWDsnPaintHandlers")]
    public class TIWPaintHandlerLinkWAP : IWDsnPaint.TIWPaintHandlerDsn
    {

        public override void Paint()
        {
            Borland.Vcl.TCanvas LCanvas;
            IWWAPControls.TIWLinkBaseWAP LLink;
            LLink = ((IWWAPControls.TIWLinkBaseWAP)(Control));

            LCanvas = ControlCanvas;

            LCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
            // OR-ing fsUnderline keeps the styles the font already has and only adds underline;
            // the caption is then drawn at the top-left corner.
            LCanvas.Font.Style = LCanvas.Font.Style | ((Borland.Vcl.TFontStyles)(Borland.Vcl.TFontStyle.fsUnderline));

            LCanvas.TextOut(0, 0, LLink.Caption);


        }
        static TIWPaintHandlerLinkWAP()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }
        public TIWPaintHandlerLinkWAP(Borland.Vcl.TControl AControl) : base(AControl)
        {
        }
    }
    [Borland.Delphi.TUnitNameAttribute("IWDsnPaintHandlers")]
    public class TIWPaintHandlerFile : IWDsnPaint.TIWPaintHandlerDsn
    {

        public override void Paint()
        {
            // Any other control type is painted by the inherited handler.
            if (!(Control is IWCompEdit.TIWFile))
            {
                base.Paint();
                return;
            }

            IWCompEdit.TIWFile AWFile;
            int LButTop, LButWidth, LButHeight;
            Borland.Vcl.TRect R;
            Borland.Vcl.TCanvas LCanvas;

            LCanvas = ControlCanvas;
            AWFile = ((IWCompEdit.TIWFile)(Control));

            // The button takes a quarter of the width, capped at 75, and is 23 high or 4 less than
            // the control, whichever is smaller, centered vertically. For Width 200 and Height 30
            // this gives LButWidth 50, LButHeight 23 and LButTop (30 - 23) / 2 = 3.
            LButWidth = Borland.Vcl.Units.Math.Min(checked(AWFile.Width / 4), 75);
            // The font is set before DrawInnerButton measures its text.
            SetCanvasFont(AWFile.WebFont);
            LButHeight = Borland.Vcl.Units.Math.Min(23, checked(AWFile.Height - 4));
            LButTop = System.Convert.ToInt32(checked(AWFile.Height - LButHeight) / 2);

            // The button rectangle is the right-hand LButWidth strip, shrunk by 4 pixels on the
            // left and right; in the example it goes from x 150..200 to 154..196.
            R = checked(Borland.Vcl.Units.Types.Rect(AWFile.Width - LButWidth, LButTop, AWFile.Width, LButTop + LButHeight));
            Borland.Vcl.Units.WinGdiNative.InflateRect(ref R, -4, 0);

            DrawInnerButton(this, IWColor.Units.IWColor.fromTColor(unchecked((Borland.Vcl.TColor)(-16777201))), ControlCanvas, R, string.Intern(IWDsnPaint.StringLookup.e23215fe1cb1024a("", 1023330732)));

            // The edit area is the remaining left part, 0..150 in the example, drawn as a 3D box
            // with color 12632256 and the setColorRight and setColorBottom side flags.
            Draw3DBox(checked(Borland.Vcl.Units.Types.Rect(0, LButTop, AWFile.Width - LButWidth, LButTop + LButHeight)), 1, ((Borland.Vcl.TColor)(12632256)), IWDsnPaint.TSidesSet.setColorRight | IWDsnPaint.TSidesSet.setColorBottom);

            LCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;


            // A background color that converts to 536870911 or -1 is not used; the value 16777215
            // is used in its place.
            if (((int)IWColor.Units.IWColor.toTColor(AWFile.BGColor) != 536870911) && ((int)IWColor.Units.IWColor.toTColor(AWFile.BGColor) != -1))
            {
                LCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(AWFile.BGColor);
            }
            else
            {
                LCanvas.Brush.Color = ((Borland.Vcl.TColor)(16777215));
            }

            // Fills the edit interior 2 pixels inside the 3D box; in the example this is Rect(2,
            // 5, 148, 24).
            ControlCanvas.FillRect(checked(Borland.Vcl.Units.Types.Rect(2, LButTop + 2, AWFile.Width - LButWidth - 2, LButTop + LButHeight - 2)));
        }
        static TIWPaintHandlerFile()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }
        public TIWPaintHandlerFile(Borland.Vcl.TControl AControl) : base(AControl)
        {
        }
        /// <summary>
        /// Static helper that takes the handler as ASelf so it can call the inherited DrawButton;
        /// it fills the returned rectangle and centers AText in it.
        /// </summary>
        private static void DrawInnerButton([System.Runtime.InteropServices.In] TIWPaintHandlerFile ASelf, Borland.Vcl.TColor AColor, Borland.Vcl.TCanvas ACanvas2, Borland.Vcl.TRect R2, string AText)
        {
            R2 = ASelf.DrawButton(R2, 1, false, false);
            // A color that converts to 536870911 or -1 falls back to -16777201.
            if (((int)IWColor.Units.IWColor.toTColor(AColor) == 536870911) || ((int)IWColor.Units.IWColor.toTColor(AColor) == -1))
            {
                ACanvas2.Brush.Color = unchecked((Borland.Vcl.TColor)(-16777201));
            }
            else
            {
                ACanvas2.Brush.Color = IWColor.Units.IWColor.toTColor(AColor);
            }
            ACanvas2.FillRect(R2);
            // Clears TextFlags so TextRect draws with no flags left over from earlier use of this
            // canvas.
            ACanvas2.TextFlags = 0;
            checked
            {
                // Here the offsets are added to R2.Left and R2.Top and clamped to them, so the
                // text never starts left of or above R2.
                ACanvas2.TextRect(R2, Borland.Vcl.Units.Math.Max(R2.Left, R2.Left + (R2.Right - R2.Left - ACanvas2.TextWidth(AText)) / 2), Borland.Vcl.Units.Math.Max(R2.Top, R2.Top + (R2.Bottom - R2.Top - ACanvas2.TextHeight(AText)) / 2), AText);
            }
        }
    }
}
