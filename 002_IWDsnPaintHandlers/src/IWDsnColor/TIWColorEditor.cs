/*
 * Edits color properties at design time, adding extra named colors from the IWColor helpers to the
 * standard color property. Text is turned into a value by trying IWColor names first and falling
 * back to the base conversion. Drop-down entries and the property value are painted as a swatch
 * followed by the text. Edit opens a modal picker preloaded with the current name and applies the
 * choice through SetValue.
 */
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using System.Runtime.InteropServices;
using Borland.Delphi;
using IWDsnColor.Units;
using System.Runtime.CompilerServices;
using Borland.Vcl.Design.Units;
using IWDsnColorDialog;
using Borland.Studio.ToolsAPI;

namespace IWDsnColor
{
  [TUnitNameAttribute("IWDsnColor")]
  public class TIWColorEditor: TColorProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing {
    public override void GetValues(TGetStrProc Proc){
      // Base color names are listed first, then the IWColor names are appended through the same
      // callback.
      base.GetValues(Proc);
      IWColor.Units.IWColor.GetIWColorValues(Proc);
    }
    
    public override string GetValue(){
      string result = IWColor.Units.IWColor.IWColorToString((TColor)GetOrdValue());
      return result;
    }
    
    public override void SetValue([In] string Value){
      int I = new int();
      // Names that IWColor recognises are stored directly; anything else goes to the base parser.
      if (IWColor.Units.IWColor.IdentToIWColor(Value,ref I))
        SetOrdValue(I);
      else base.SetValue(Value);
    }
    
    public void ListDrawValue([In] string Value, TCanvas ACanvas, [In] TRect ARect, bool ASelected) {
      var frame = new ListItemState();
      frame.ASelected = ASelected;
      // W is the swatch's right edge, making a square as wide as the row is high: for Left 0, Top
      // 2 and Bottom 18 it is 16, and the text is later drawn from x = 16.
      int W = ARect.Bottom - ARect.Top + ARect.Left;
      TColor pc = ACanvas.Pen.Color;
      TColor bc = ACanvas.Brush.Color;
      // With the pen set to the background color, this first rectangle blanks the swatch area
      // without a visible border.
      ACanvas.Pen.Color = ACanvas.Brush.Color;
      ACanvas.Rectangle(ARect.Left, ARect.Top, W, ARect.Bottom);
      ACanvas.Brush.Color = IWColor.Units.IWColor.StringToIWColor(Value);
      // ColorToRGB turns the brush color into plain RGB before the brightness test, so the channel
      // bytes hold real values.
      ACanvas.Pen.Color = PickReadableColor(ref frame, (TColor)(Borland.Vcl.Units.Graphics.ColorToRGB(ACanvas.Brush.Color)));
      ACanvas.Rectangle(ARect.Left+1, ARect.Top+1, W-1, ARect.Bottom-1);
      ACanvas.Brush.Color = bc;
      ACanvas.Pen.Color = pc;
      VCLEditors.DefaultPropertyListDrawValue(Value, ACanvas, Borland.Vcl.Units.Types.Rect(W,ARect.Top,ARect.Right,ARect.Bottom), frame.ASelected);
    }

    public override void Edit() {
      var F = new TIWColorForm((Component)Borland.Vcl.Units.Forms.Application, IWDsnColor.Units.IWDsnColor.lx);
      try {
        F.SelectedIdentifier = GetValue();
        if (F.ShowModal() == Borland.Vcl.Units.Controls.mrOk) {
            string AValue = F.SelectedIdentifier;
            SetValue(AValue);
        }
      } finally {
        F.Free();
      } 
    }

    public void PropDrawName(TCanvas ACanvas, [In] TRect ARect, bool ASelected) {
      base.PropDrawName(ACanvas, ARect, ASelected);
    }

    public void PropDrawValue(TCanvas ACanvas, [In] TRect ARect, bool ASelected) {
      if (!string.IsNullOrEmpty(GetVisualValue()))
        ListDrawValue(GetVisualValue(), ACanvas, ARect, true);
      else VCLEditors.DefaultPropertyDrawValue(this, ACanvas, ARect);
    }

    public TIWColorEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }

    public void ListMeasureWidth([In] string Value, TCanvas ACanvas, ref int AWidth) {
      base.ListMeasureWidth(Value, ACanvas, ref AWidth);
    }

    public void ListMeasureHeight([In] string Value, TCanvas ACanvas, ref int AHeight) {
      base.ListMeasureHeight(Value, ACanvas, ref AHeight);
    }

    private static TColor PickReadableColor([In] ref ListItemState state, TColor color) {
      TColor result;
      // Any channel byte above 192 gives a black outline: 0x0000C8 has a byte of 200 and gets
      // black, while 0x00C0C0C0 does not. Otherwise a selected row gets white and an unselected
      // one gets the swatch color itself.
      if (((int)color & 255) > 192 || (((int)color >> 8) & 255) > 192 || (((int)color >> 16) & 255) > 192)
        result = TColor.clBlack;
      else if (state.ASelected)
        result = TColor.clWhite;
      else result = color;
      return result;
    }
  }
}
