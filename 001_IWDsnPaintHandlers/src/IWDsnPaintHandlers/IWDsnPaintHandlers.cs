/*
 * Draws design-time previews of web form controls. Each handler's Paint reads the component's
 * properties and draws onto ControlCanvas, using the TIWPaintHandlerDsn helpers SetCanvasFont,
 * Draw3DBox, DrawButton, DrawTextLines, DrawOutline and DrawResource. Many handlers follow one
 * colour rule: a BGColor or WebColor that converts to clNone or to -1 counts as unset, and white
 * or a clear brush is used instead. When there is nothing to show, the text and list handlers draw
 * a silver outline and a resource image named after the control's runtime type. The label handler
 * also writes Width and Height back to the component, so painting an auto-sized label can resize
 * it.
 */
namespace IWDsnPaintHandlers
{
  using IWColor = IWColor.Units.IWColor;
  using SWSystem = SWSystem.Units;
  using Types = Borland.Vcl.Units.Types;
  using SysUtils = Borland.Vcl.Units.SysUtils;
  using Math = Borland.Vcl.Units.Math;
  using Classes = Borland.Vcl;
  using Controls = Borland.Vcl;
  using Graphics = Borland.Vcl;

  public partial class TIWPaintHandlerLabel : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Fills the background only when a colour is set and works out a drawing width. It then places
    /// the caption by Alignment and clips it to a box as tall as the text. An unaligned auto-sized
    /// label finally takes its measured size.
    /// </summary>
    public override void Paint()
    {
      IWCompLabel.TIWCustomLabel LLabel;
      Graphics.TCanvas LCanvas;
      int width;
      int offset;
      LLabel = (IWCompLabel.TIWCustomLabel) Control;
      LCanvas = ControlCanvas;
      // Clears any text flags left on the canvas, so TextRect below draws with none set.
      LCanvas.TextFlags = 0;
      // Both clNone and -1 mean no background colour. In that case the brush is made clear, so the
      // caption is drawn without filling behind it.
      if (IWColor.toTColor(LLabel.BGColor) != Graphics.TColor.clNone && (int) IWColor.toTColor(LLabel.BGColor) != -1)
      {
        LCanvas.Brush.Color = IWColor.toTColor(LLabel.BGColor);
        LCanvas.Brush.Style = Graphics.TBrushStyle.bsSolid;
        LCanvas.FillRect(Types.Rect(0, 0, LLabel.Width, LLabel.Height));
      }
      else
      {
        LCanvas.Brush.Style = Graphics.TBrushStyle.bsClear;
      };
      SetCanvasFont(LLabel.WebFont);
      if (LLabel.Align == Controls.TAlign.alNone)
      {
        // Only an unaligned, auto-sized label measures its own caption; aligned or fixed-size
        // labels use their current Width. For left justification the measured width grows by 10%
        // and is truncated, so a 50-pixel caption gives 55.
        if (LLabel.AutoSize)
        {
          width = LCanvas.TextWidth(LLabel.Caption);
          if (LLabel.Alignment == Controls.TAlignment.taLeftJustify)
          {
            width = (int) (width * 1.1);
          };
        }
        else
          width = LLabel.Width;
        ;
      }
      else
        width = LLabel.Width;
      ;
      // Starts at 0, so an Alignment outside the three cases below draws at the left edge.
      offset = 0;
      switch (LLabel.Alignment)
      {
        case Controls.TAlignment.taLeftJustify: 
        {
          offset = 0;
          break;
        }
        case Controls.TAlignment.taRightJustify: 
        {
          // With width 100 and a 60-pixel caption, right justification gives offset 40.
          offset = width - LCanvas.TextWidth(LLabel.Caption);
          break;
        }
        case Controls.TAlignment.taCenter: 
        {
          // Each term is halved separately with integer division, so width 100 and caption 60 give
          // 50 - 30 = 20. With odd values the result can differ by a pixel from halving the
          // difference.
          offset = width / 2 - LCanvas.TextWidth(LLabel.Caption) / 2;
          break;
        }
      }
      LCanvas.TextRect(Types.Rect(offset, 0, width, LCanvas.TextHeight(LLabel.Caption)), offset, 0, LLabel.Caption);
      // Writing Width and Height here changes the component during painting, so an auto-sized
      // label follows its caption's measured size.
      if (LLabel.Align == Controls.TAlign.alNone && LLabel.AutoSize)
      {
        LLabel.Width = width;
        LLabel.Height = LCanvas.TextHeight(LLabel.Caption);
      };
    }

    /// <summary>
    /// RunClassConstructor runs the named type's static constructor if it has not run yet, and does
    /// nothing more if it has. Every handler class here repeats this call.
    /// </summary>
    static TIWPaintHandlerLabel()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    /// <param name="AControl">Declared as TControl.</param>
    public TIWPaintHandlerLabel(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerButton : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Draws a bevelled button over the control, leaving out the last pixel column and row. It
    /// fills the rectangle that DrawButton returns with WebColor, or white when that is unset, and
    /// centres the caption in it.
    /// </summary>
    public override void Paint()
    {
      IWCompButton.TIWCustomButton LButton;
      Graphics.TCanvas LCanvas;
      Borland.Vcl.TRect APos;
      LButton = (IWCompButton.TIWCustomButton) Control;
      LCanvas = ControlCanvas;
      APos = DrawButton(Types.Rect(0, 0, LButton.Width - 1, LButton.Height - 1), 1, false, false);
      LCanvas.Brush.Style = Graphics.TBrushStyle.bsSolid;
      if (IWColor.toTColor(LButton.WebColor) != Graphics.TColor.clNone && (int) IWColor.toTColor(LButton.WebColor) != -1)
        LCanvas.Brush.Color = IWColor.toTColor(LButton.WebColor);
      else
        LCanvas.Brush.Color = Graphics.TColor.clWhite;
      ;
      LCanvas.FillRect(APos);
      SetCanvasFont(LButton.WebFont);
      // Each offset is clamped at 0, so a caption larger than the face starts at the edge instead
      // of a negative position. For example, an 80-pixel-wide face and a 50-pixel caption give x =
      // 15.
      LCanvas.TextRect(APos, Math.Max(0, (APos.Right - APos.Left - LCanvas.TextWidth(LButton.Caption)) / 2), Math.Max(0, (APos.Bottom - APos.Top - LCanvas.TextHeight(LButton.Caption)) / 2), LButton.Caption);
    }

    static TIWPaintHandlerButton()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    /// <param name="AControl">Declared as TControl.</param>
    public TIWPaintHandlerButton(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerEdit : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Draws a black one-pixel frame filled with the background colour and a silver bevel inside
    /// it. It then draws Text, positioned by Alignment with a two-pixel margin and clipped before
    /// the right margin.
    /// </summary>
    public override void Paint()
    {
      IWCompEdit.TIWCustomEdit LEdit;
      Graphics.TCanvas LCanvas;
      int x;
      string s;
      Borland.Vcl.TRect rct;
      LEdit = (IWCompEdit.TIWCustomEdit) Control;
      LCanvas = ControlCanvas;
      s = LEdit.Text;
      SetCanvasFont(LEdit.WebFont);
      if (IWColor.toTColor(LEdit.BGColor) != Graphics.TColor.clNone && (int) IWColor.toTColor(LEdit.BGColor) != -1)
      {
        LCanvas.Brush.Color = IWColor.toTColor(LEdit.BGColor);
      }
      else
      {
        LCanvas.Brush.Color = Graphics.TColor.clWhite;
      };
      LCanvas.Pen.Color = Graphics.TColor.clBlack;
      LCanvas.Pen.Width = 1;
      // Rectangle fills with the current brush, so the frame's interior takes the background
      // colour chosen above.
      LCanvas.Rectangle(Types.Rect(0, 0, LEdit.Width, LEdit.Height));
      rct = Types.Rect(0, 0, LEdit.Width - 2, LEdit.Height - 2);
      Draw3DBox(rct, 1, Graphics.TColor.clSilver, (IWDsnPaint.TSidesSet) 12);
      // Sets the brush again after Draw3DBox so the text background uses BGColor. When BGColor is
      // unset the brush is not set here.
      if (IWColor.toTColor(LEdit.BGColor) != Graphics.TColor.clNone && (int) IWColor.toTColor(LEdit.BGColor) != -1)
      {
        LCanvas.Brush.Color = IWColor.toTColor(LEdit.BGColor);
      };
      x = 2;
      switch (LEdit.Alignment)
      {
        case Controls.TAlignment.taLeftJustify: 
        {
          x = 2;
          break;
        }
        case Controls.TAlignment.taRightJustify: 
        {
          // With Width 120 and 40-pixel text, right alignment gives x = 78, and centring gives 60
          // - 20 + 2 = 42.
          x = LEdit.Width - LCanvas.TextWidth(s) - 2;
          break;
        }
        case Controls.TAlignment.taCenter: 
        {
          x = LEdit.Width / 2 - LCanvas.TextWidth(s) / 2 + 2;
          break;
        }
      }
      // The clip rectangle's right edge is the smaller of the inner margin and the end of the
      // text, so long text is cut at Width - 2.
      LCanvas.TextRect(Types.Rect(x, 2, (int) Math.Min(LEdit.Width - 2, x + LCanvas.TextWidth(s)), LEdit.Height - 2), x, 2, s);
    }

    static TIWPaintHandlerEdit()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    public TIWPaintHandlerEdit(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerMemo : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Sets the background colour, draws the default 3D box and an inner rectangle, then draws
    /// Lines inside it. A scroll bar is added in the right strip only when VertScrollBar is set.
    /// </summary>
    public override void Paint()
    {
      IWCompMemo.TIWCustomMemo LMemo;
      Graphics.TCanvas LCanvas;
      LMemo = (IWCompMemo.TIWCustomMemo) Control;
      LCanvas = ControlCanvas;
      if (IWColor.toTColor(LMemo.BGColor) != Graphics.TColor.clNone && (int) IWColor.toTColor(LMemo.BGColor) != -1)
        LCanvas.Brush.Color = IWColor.toTColor(LMemo.BGColor);
      else
        LCanvas.Brush.Color = Graphics.TColor.clWhite;
      ;
      Draw3DBox();
      // The inner rectangle ends at Width - 16, the same x where the scroll bar begins. That strip
      // stays out of the text area even when no scroll bar is drawn.
      LCanvas.Rectangle(Types.Rect(2, 2, LMemo.Width - 16, LMemo.Height - 2));
      SetCanvasFont(LMemo.WebFont);
      DrawTextLines(Types.Rect(3, 2, LMemo.Width - 15, LMemo.Height - 1), LMemo.Lines, true);
      if (LMemo.VertScrollBar)
        DrawScrollBar(Types.Rect(LMemo.Width - 16, 1, LMemo.Width - 1, LMemo.Height - 1));
      ;
    }

    static TIWPaintHandlerMemo()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    public TIWPaintHandlerMemo(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerLink : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Draws the caption with a clear brush at y = 0. Only the x position changes with Alignment,
    /// measured against the canvas clip rectangle.
    /// </summary>
    public override void Paint()
    {
      IWHTMLControls.TIWLinkBase LLink;
      Graphics.TCanvas LCanvas;
      LLink = (IWHTMLControls.TIWLinkBase) Control;
      LCanvas = ControlCanvas;
      SetCanvasFont(LLink.WebFont);
      LCanvas.Brush.Style = Graphics.TBrushStyle.bsClear;
      // The brush colour changes only when WebColor is set; otherwise the previous brush colour
      // stays.
      if (IWColor.toTColor(LLink.WebColor) != Graphics.TColor.clNone && (int) IWColor.toTColor(LLink.WebColor) != -1)
        LCanvas.Brush.Color = IWColor.toTColor(LLink.WebColor);
      ;
      switch (LLink.Alignment)
      {
        case Controls.TAlignment.taLeftJustify: 
        {
          LCanvas.TextOut(0, 0, LLink.Caption);
          break;
        }
        case Controls.TAlignment.taRightJustify: 
        {
          LCanvas.TextOut(LCanvas.ClipRect.Right - LCanvas.TextWidth(LLink.Caption), 0, LLink.Caption);
          break;
        }
        case Controls.TAlignment.taCenter: 
        {
          // Centring uses the clip rectangle's width, so a clip from 0 to 120 and a 40-pixel
          // caption give x = 40.
          LCanvas.TextOut((LCanvas.ClipRect.Right - LCanvas.ClipRect.Left - LCanvas.TextWidth(LLink.Caption)) / 2, 0, LLink.Caption);
          break;
        }
      }
    }

    static TIWPaintHandlerLink()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    public TIWPaintHandlerLink(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerText : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// With no lines, draws a placeholder: transparent, silver outline and the type-named resource.
    /// Otherwise it fills the control with BGColor, or white, and draws Lines inset by one pixel.
    /// </summary>
    public override void Paint()
    {
      IWCompText.TIWCustomText LText;
      Graphics.TCanvas LCanvas;
      LText = (IWCompText.TIWCustomText) Control;
      LCanvas = ControlCanvas;
      if (LText.Lines.Count == 0)
      {
        SetTransparent();
        DrawOutline(Graphics.TColor.clSilver);
        // Centres a 24-by-24 area: a 100-by-50 control puts the image at (38, 13).
        DrawResource(Control.GetType().Name, (Control.Width - 24) / 2, (Control.Height - 24) / 2);
      }
      else
      {
        if (IWColor.toTColor(LText.BGColor) != Graphics.TColor.clNone && (int) IWColor.toTColor(LText.BGColor) != -1)
        {
          LCanvas.Brush.Color = IWColor.toTColor(LText.BGColor);
        }
        else
        {
          LCanvas.Brush.Color = Graphics.TColor.clWhite;
        };
        LCanvas.Brush.Style = Graphics.TBrushStyle.bsSolid;
        LCanvas.Pen.Color = IWColor.toTColor(LText.BGColor);
        LCanvas.FillRect(Types.Rect(0, 0, LText.Width, LText.Height));
        SetCanvasFont(LText.WebFont);
        DrawTextLines(Types.Rect(1, 1, LText.Width - 2, LText.Height - 2), LText.Lines, true);
      }
    }

    static TIWPaintHandlerText()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    public TIWPaintHandlerText(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerList : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Draws each item on its own row, prefixed with its 1-based number and a space, or with "* "
    /// when not numbered. With no items it draws the outline-and-resource placeholder instead.
    /// </summary>
    public override void Paint()
    {
      IWHTMLControls.TIWList LList;
      int I;
      int H;
      int Y;
      Graphics.TCanvas LCanvas;
      string s;
      LList = (IWHTMLControls.TIWList) Control;
      LCanvas = ControlCanvas;
      SetTransparent();
      SetCanvasFont(LList.WebFont);
      if (LList.Items.Count > 0)
      {
        // Row height is measured once, from the first item, and used for every row, so item 3 is
        // drawn at y = 2 * H. Rows are not clipped to the control here.
        H = LCanvas.TextHeight((LList.Items as Classes.TStrings).get_Strings(0));
        for (I = 0; I <= LList.Items.Count - 1; I += 1)
        {
          s = (LList.Items as Classes.TStrings).get_Strings(I);
          if (LList.Numbered)
            s = SysUtils.IntToStr(I + 1) + " " + s;
          else
            s = "* " + s;;
          Y = I * H;
          LCanvas.TextOut(0, Y, s);
        };
      }
      else
      {
        DrawOutline(Graphics.TColor.clSilver);
        DrawResource(Control.GetType().Name, (Control.Width - 24) / 2, (Control.Height - 24) / 2);
      };
    }

    static TIWPaintHandlerList()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    public TIWPaintHandlerList(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerHRule : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Fills the whole control black; no colour property is read.
    /// </summary>
    public override void Paint()
    {
      Graphics.TCanvas c;
      c = ControlCanvas;
      c.Brush.Color = Graphics.TColor.clBlack;
      c.Brush.Style = Graphics.TBrushStyle.bsSolid;
      c.FillRect(Types.Rect(0, 0, Control.Width, Control.Height));
    }

    static TIWPaintHandlerHRule()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    public TIWPaintHandlerHRule(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerImage : IWDsnPaint.TIWPaintHandlerDsn
  {
    static TIWPaintHandlerImage()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    public TIWPaintHandlerImage(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerRadioButton : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Only a TIWRadioButton is drawn here; any other control falls back to the base Paint. The
    /// image and caption share one vertical offset.
    /// </summary>
    public override void Paint()
    {
      if (Control is IWCompRadioButton.TIWRadioButton)
      {
        IWCompRadioButton.TIWRadioButton LRadio;
        Graphics.TCanvas LCanvas;
        LRadio = (IWCompRadioButton.TIWRadioButton) Control;
        LCanvas = ControlCanvas;
        LCanvas.Pen.Color = Graphics.TColor.clBlack;
        LCanvas.Brush.Color = Graphics.TColor.clNone;
        LCanvas.Pen.Style = Graphics.TPenStyle.psSolid;
        LCanvas.Brush.Style = Graphics.TBrushStyle.bsClear;
        SetCanvasFont(LRadio.WebFont);
        int YOff;
        // The offset centres the height of "O". A 20-pixel control with 14-pixel text gives YOff
        // 3, and the image goes at x 2 and the caption at x 16.
        YOff = (Control.Height - LCanvas.TextHeight("O")) / 2;
        DrawResource(SWSystem.SWSystem.iif(LRadio.Checked, "RadioButtonChecked", "RadioButtonUnchecked"), 2, YOff);
        LCanvas.TextOut(16, YOff, LRadio.Caption);
      }
      else
        base.Paint();
      ;
    }

    static TIWPaintHandlerRadioButton()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    /// <param name="AControl">Declared as TControl.</param>
    public TIWPaintHandlerRadioButton(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerComboBox : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Draws the default 3D box and the selected item's text in a field left of an 18-pixel strip.
    /// When nothing valid is selected it draws an empty rectangle instead. A drop-down button with
    /// a down arrow goes in the bottom-right corner.
    /// </summary>
    public override void Paint()
    {
      IWCompListbox.TIWCustomComboBox LCombo;
      Graphics.TCanvas LCanvas;
      Borland.Vcl.TRect r;
      LCombo = (IWCompListbox.TIWCustomComboBox) Control;
      LCanvas = ControlCanvas;
      Draw3DBox();
      SetCanvasFont(LCombo.WebFont);
      if (IWColor.toTColor(LCombo.BGColor) == Graphics.TColor.clNone || (int) IWColor.toTColor(LCombo.BGColor) == -1)
        LCanvas.Brush.Color = Graphics.TColor.clWhite;
      else
        LCanvas.Brush.Color = IWColor.toTColor(LCombo.BGColor);
      ;
      // The range check covers ItemIndex -1, meaning no selection, and an index past the end of
      // Items.
      if (LCombo.ItemIndex >= 0 && LCombo.ItemIndex < LCombo.Items.Count)
      {
        // Items hold name=value pairs here, and the value is looked up by the name at ItemIndex.
        // With duplicate names, the first matching entry's value is shown.
        if (LCombo.ItemsHaveValues)
          LCanvas.TextRect(Types.Rect(2, 2, Control.Width - 18, Control.Height - 2), 2, 2, (LCombo.Items as Classes.TStrings).get_Values((LCombo.Items as Classes.TStrings).get_Names(LCombo.ItemIndex)));
        else
          LCanvas.TextRect(Types.Rect(2, 2, Control.Width - 18, Control.Height - 2), 2, 2, (LCombo.Items as Classes.TStrings).get_Strings(LCombo.ItemIndex));
        ;
      }
      else
        LCanvas.Rectangle(2, 2, Control.Width - 18, Control.Height - 2);
      ;
      // The button spans x from Width - 17 to Width - 2 and the bottom 16 pixels. The arrow is
      // drawn inside the rectangle DrawButton returns.
      r = DrawButton(Types.Rect(Control.Width - 17, Control.Height - 18, Control.Width - 2, Control.Height - 2), 1, false, false);
      DrawArrow(r, IWDsnPaint.TArrowDirection.adDown);
    }

    static TIWPaintHandlerComboBox()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    /// <param name="AControl">Declared as TControl.</param>
    public TIWPaintHandlerComboBox(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerListBox : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Fills the background, then draws items top to bottom until the space or the items run out,
    /// highlighting selected ones. The 3D box is drawn last so it lies over the edges of the fills.
    /// </summary>
    public override void Paint()
    {
      IWCompListbox.TIWCustomListbox LListbox;
      int I;
      int J;
      Graphics.TCanvas LCanvas;
      string s;
      LListbox = (IWCompListbox.TIWCustomListbox) Control;
      LCanvas = ControlCanvas;
      if (IWColor.toTColor(LListbox.BGColor) == Graphics.TColor.clNone || (int) IWColor.toTColor(LListbox.BGColor) == -1) 
        LCanvas.Brush.Color = Graphics.TColor.clWhite;
      else 
        LCanvas.Brush.Color = IWColor.toTColor(LListbox.BGColor);;
      LCanvas.Brush.Style = Graphics.TBrushStyle.bsSolid;
      LCanvas.FillRect(Types.Rect(0, 0, LListbox.Width, LListbox.Height));
      I = 0;
      J = 1;
      // J is the top of the next row, starting at 1. Items whose row would start at or below
      // Height - 2 are not drawn.
      while (J < Control.Height - 2 && I < LListbox.Items.Count)
      {
        SetCanvasFont(LListbox.WebFont);
        // With ItemsHaveValues the name part of each entry is shown, unlike the combo box, which
        // shows the value.
        if (LListbox.ItemsHaveValues)
          s = (LListbox.Items as Classes.TStrings).get_Names(I);
        else
          s = (LListbox.Items as Classes.TStrings).get_Strings(I);;
        // An empty item is replaced by a space so TextHeight gives a line height and the item
        // still takes a row.
        if (s == null || s.Length < 1)
          s = " ";
        ;
        int hh;
        hh = J + LCanvas.TextHeight(s);
        // Clamps the row bottom: with Height 50, J 40 and 14-pixel text, 54 becomes 48, cutting
        // the last row short.
        if (hh >= Control.Height - 2)
          hh = Control.Height - 2;
        ;
        // Single-select compares with ItemIndex, and multi-select reads the control's indexer for
        // item I. Selected rows are drawn white on black.
        if (!LListbox.MultiSelect && LListbox.ItemIndex == I || LListbox.MultiSelect && LListbox[I])
        {
          this.ControlCanvas.Font.Color = Graphics.TColor.clWhite;
          this.ControlCanvas.Brush.Color = Graphics.TColor.clBlack;
        }
        else if (IWColor.toTColor(LListbox.BGColor) == Graphics.TColor.clNone || (int) IWColor.toTColor(LListbox.BGColor) == -1) 
          LCanvas.Brush.Color = Graphics.TColor.clWhite;
        else 
          LCanvas.Brush.Color = IWColor.toTColor(LListbox.BGColor);;
        // Text starts 4 pixels in and 2 pixels below the row top, clipped to the row.
        LCanvas.TextRect(Types.Rect(4, J + 2, Control.Width - 5, hh), 4, J + 2, s);
        LCanvas.Brush.Color = Graphics.TColor.clNone;
        I += 1;
        // The next row starts where this one ended, so rows of different heights stack without
        // gaps.
        J = hh;
      };
      Draw3DBox();
    }

    static TIWPaintHandlerListBox()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    public TIWPaintHandlerListBox(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerCheckBox : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Draws a silver bevel and a white square at the left, with the caption from x = 20 on a clear
    /// brush. When Checked it adds a filled black mark inside the square.
    /// </summary>
    public override void Paint()
    {
      IWCompCheckbox.TIWCustomCheckBox LCheck;
      Graphics.TCanvas LCanvas;
      LCheck = (IWCompCheckbox.TIWCustomCheckBox) Control;
      LCanvas = ControlCanvas;
      Draw3DBox(Types.Rect(1, 1, 14, 14), 1, Graphics.TColor.clSilver, (IWDsnPaint.TSidesSet) 12);
      LCanvas.Brush.Style = Graphics.TBrushStyle.bsSolid;
      LCanvas.Brush.Color = Graphics.TColor.clWhite;
      LCanvas.Rectangle(3, 3, 13, 13);
      SetCanvasFont(LCheck.WebFont);
      LCanvas.Brush.Style = Graphics.TBrushStyle.bsClear;
      LCanvas.TextRect(Types.Rect(20, 2, LCheck.Width - 1, LCheck.Height - 2), 20, 2, LCheck.Caption);
      if (LCheck.Checked)
      {
        LCanvas.Pen.Color = Graphics.TColor.clBlack;
        LCanvas.Brush.Color = Graphics.TColor.clBlack;
        LCanvas.Brush.Style = Graphics.TBrushStyle.bsSolid;
        // The seven points close back on the first, forming a filled shape within the 5-to-11
        // square inside the white box.
        LCanvas.Polygon(new Borland.Vcl.TPoint[]{Types.Point(5, 7), Types.Point(5, 9), Types.Point(7, 11), Types.Point(11, 7), Types.Point(11, 5), Types.Point(7, 9), Types.Point(5, 7)});
      }
      ;
    }

    static TIWPaintHandlerCheckBox()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    /// <param name="AControl">Declared as TControl.</param>
    public TIWPaintHandlerCheckBox(Controls.TControl AControl) : base(AControl)
    {
    }
  }

;
  public partial class TIWPaintHandlerProgressBar : IWDsnPaint.TIWPaintHandlerDsn
  {
    /// <summary>
    /// Draws a black-framed background, then a bar in WebColor whose width is proportional to
    /// Percent.
    /// </summary>
    public override void Paint()
    {
      IWCompProgressBar.TIWProgressBar LBar;
      Graphics.TCanvas LCanvas;
      LBar = (IWCompProgressBar.TIWProgressBar) Control;
      LCanvas = ControlCanvas;
      if (IWColor.toTColor(LBar.BGColor) != Graphics.TColor.clNone && (int) IWColor.toTColor(LBar.BGColor) != -1)
        LCanvas.Brush.Color = IWColor.toTColor(LBar.BGColor);
      else
        LCanvas.Brush.Color = Graphics.TColor.clWhite;
      ;
      LCanvas.Brush.Style = Graphics.TBrushStyle.bsSolid;
      LCanvas.Pen.Color = Graphics.TColor.clBlack;
      LCanvas.Rectangle(0, 0, Control.Width, Control.Height);
      // A Percent of 0 or less draws no bar.
      if (LBar.Percent > 0)
      {
        LCanvas.Brush.Color = IWColor.toTColor(LBar.WebColor);
        LCanvas.Brush.Style = Graphics.TBrushStyle.bsSolid;
        LCanvas.Pen.Color = IWColor.toTColor(LBar.WebColor);
        // Multiplying before dividing keeps integer precision: Width 200 and Percent 35 put the
        // bar's right edge at 70.
        LCanvas.Rectangle(1, 1, Control.Width * LBar.Percent / 100, Control.Height - 1);
      }
      ;
    }

    static TIWPaintHandlerProgressBar()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
    }

    public TIWPaintHandlerProgressBar(Controls.TControl AControl) : base(AControl)
    {
    }
  }
}
