/*
 * Provides a property editor for color values that offers a second set of named colors alongside
 * the standard ones. Names and ordinals are converted in both directions by routines in the
 * IWColor unit: GetValues lists the names, GetValue turns the stored ordinal into a name, and
 * SetValue turns a name back into an ordinal. The same names drive the drawing: ListDrawValue
 * paints a square swatch in front of the text, both in the drop-down list and in the value cell.
 * Edit opens a modal color dialog and writes its choice back through SetValue.
 */
#pragma warning disable 1591

namespace IWDsnColor {
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Design;
    using Borland.Vcl.Design.Units;
    using Borland.Vcl.Units;
    using IWDsnColorDialog;
    
    
    //----------------------------------------------------------------------------------
    //  TIWColorEditor
    //----------------------------------------------------------------------------------
    [TUnitName("IWDsnColor")]
    public class TIWColorEditor : TColorProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing {
        
        //  define the colors we will display, besides the default entries
        public override void GetValues(TGetStrProc Proc) {
            // The base editor supplies the standard color names first, then the additional names
            // go to the same callback, so the drop-down shows both sets.
            base.GetValues(Proc);
            IWColor.Units.IWColor.GetIWColorValues(Proc);
        }
        
        //  match IWColor to Color and shows the correct name for selected color
        public override string GetValue() {
            string Ident;
            // The displayed text comes entirely from IWColorToString applied to the stored
            // ordinal; the base class's own formatting is not used.
            Ident = IWColor.Units.IWColor.IWColorToString(((TColor)(this.GetOrdValue())));
            return Ident;
        }
        
        //  match Color to IWColor and shows the correct name for selected color
        public override void SetValue(
                    [In()] string Value) {
            int I;
            I = 0;
            // Names known to IdentToIWColor are stored as their ordinal; any other text goes to
            // the base editor, which handles standard color names and numeric values.
            if (IWColor.Units.IWColor.IdentToIWColor(Value, ref I)) {
                this.SetOrdValue(I);
            }
            else {
                base.SetValue(Value);
            }
        }
        
        public void ListDrawValue(
                    [In()] string Value, 
                    TCanvas ACanvas, 
                    [In()] TRect ARect, 
                    bool ASelected) {
            TColor OldPenColor;
            TColor OldBrushColor;
            int SW;
            checked {
                OldPenColor = ACanvas.Pen.Color;
                OldBrushColor = ACanvas.Brush.Color;
                // Drawing the outer square with the pen set to the brush color clears the swatch
                // area to the current background before the color is painted.
                ACanvas.Pen.Color = ACanvas.Brush.Color;
                // SW is the right edge of a square swatch whose side equals the row height; e.g.
                // Left 2, Top 0, Bottom 16 gives SW 18, and the text is drawn from x 18 to Right.
                SW = ((ARect.Bottom - ARect.Top) 
                            + ARect.Left);
                ACanvas.Rectangle(ARect.Left, ARect.Top, SW, ARect.Bottom);
                ACanvas.Brush.Color = IWColor.Units.IWColor.StringToIWColor(Value);
                // The frame is chosen from the RGB form of the color, so system colors are judged
                // by their actual components.
                ACanvas.Pen.Color = GetFrameColor(((TColor)(Graphics.ColorToRGB(ACanvas.Brush.Color))), 
                            ASelected);
                ACanvas.Rectangle((ARect.Left + 1), (ARect.Top + 1), (SW - 1), (ARect.Bottom 
                                - 1));
                // Pen and brush are restored before the default text drawing, so the text uses the
                // caller's colors.
                ACanvas.Brush.Color = OldBrushColor;
                ACanvas.Pen.Color = OldPenColor;
                VCLEditors.DefaultPropertyListDrawValue(Value, ACanvas, Types.Rect(SW, ARect.Top, ARect.Right, 
                                ARect.Bottom), ASelected);
            }
        }
        
        /// <summary>
        /// Returns black when any of the red, green or blue bytes (bits 0-7, 8-15, 16-23) is above
        /// 192, so light swatches keep a visible edge; otherwise white when selected, else the
        /// swatch color itself. E.g. 0x00C81010 has a 200 in bits 16-23 and gives black, while
        /// 0x00404040 unselected gives 0x00404040.
        /// </summary>
        private static TColor GetFrameColor(
                    TColor AColor, 
                    bool ASelected) {
            TColor result;
            if ((((int)(AColor)) 
                        & 255) > 192) {
                result = TColor.clBlack;
            }
            else if ((((((System.UInt32)(AColor)) 
                            >> 8) 
                            & 255) > 192) 
                        || (((((System.UInt32)(AColor)) 
                            >> 16) 
                            & 255) > 192)) {
                result = TColor.clBlack;
            }
            else if (ASelected) {
                result = TColor.clWhite;
            }
            else {
                result = AColor;
            }
            return result;
        }
        
        //  use FCustomColors to retain selection between edits
        public override void Edit() {
            TIWColorForm ColorForm;
            checked {
                ColorForm = new TIWColorForm(Forms.Application, IWDsnColor.Units.IWDsnColor.FCustomColors);
                try {
                    // The dialog starts on the name that GetValue produces for the current value.
                    ColorForm.SelectedIdentifier = this.GetValue();
                    // Only a modal result of 1 writes the choice back; it passes through SetValue,
                    // so it follows the same name mapping as typed text.
                    if ((ColorForm.ShowModal() == 1)) {
                        this.SetValue(ColorForm.SelectedIdentifier);
                    }
                }
                finally {
                    ((TControl)(ColorForm)).Free();
                }
            }
        }
        
        public void PropDrawName(TCanvas ACanvas, [In()] TRect ARect, bool ASelected) {
            base.PropDrawName(ACanvas, ARect, ASelected);
        }
        
        public void PropDrawValue(TCanvas ACanvas, [In()] TRect ARect, bool ASelected) {
            // An empty visual value skips the swatch and falls back to the default text drawing.
            if (!string.IsNullOrEmpty(this.GetVisualValue())) {
                this.ListDrawValue(this.GetVisualValue(), ACanvas, ARect, true);
            }
            else {
                VCLEditors.DefaultPropertyDrawValue(this, ACanvas, ARect);
            }
        }
        
        public TIWColorEditor([In()] IDesigner ADesigner, int APropCount) : 
                base(ADesigner, APropCount) {
        }
        
        public void ListMeasureWidth([In()] string Value, TCanvas ACanvas, ref int AWidth) {
            base.ListMeasureWidth(Value, ACanvas, ref AWidth);
        }
        
        public void ListMeasureHeight([In()] string Value, TCanvas ACanvas, ref int AHeight) {
            base.ListMeasureHeight(Value, ACanvas, ref AHeight);
        }
    }
}
#pragma warning restore 1591
