/*
 * Draws design-time previews of web controls, with one handler class per control type. Each Paint
 * casts the wrapped Control to its concrete type and draws on the base handler's ControlCanvas.
 * Brush, pen and font settings persist on that canvas from one step to the next, so the order of
 * steps in each Paint matters. Most handlers follow the same sequence: pick a brush from the
 * control's colour, falling back to white when the converted colour is 536870911 or -1; call
 * SetCanvasFont; then place text using TextWidth and TextHeight. Size arithmetic runs in checked
 * blocks, so an overflow throws instead of wrapping.
 */
using System;

using IWCompProgressBar;
using IWHTMLControls;
using IWCompListbox;
using IWCompRadioButton;
using IWColor;
using IWControl;
using SWSystem;
namespace IWDsnPaintHandlers
{
	using IWDsnPaint;
	using Borland.Vcl;
	using Borland.Delphi;
	using Borland.Vcl.Units;

	public class TIWPaintHandlerLabel : TIWPaintHandlerDsn
	{
		/// <summary>
		/// Forces the class constructor of the IWDsnPaintHandlers unit type to run before this
		/// handler is used, so shared unit state is initialised first. Every handler below repeats
		/// this.
		/// </summary>
		static TIWPaintHandlerLabel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerLabel(TControl AControl) : base(AControl)
		{
		}

		/// <summary>
		/// Draws the caption. When Align is alNone and AutoSize is on, it also writes the measured
		/// size back to the control, so painting can change Width and Height.
		/// </summary>
		public override void Paint()
		{
			IWCompLabel.TIWCustomLabel vControl = (IWCompLabel.TIWCustomLabel)this.Control;
			TCanvas lCanvas = this.ControlCanvas;
			lCanvas.TextFlags = 0;
			// The background is filled only when a usable colour converts. Otherwise the brush is
			// made clear and the control area is not filled.
			if ((int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != -1)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
				lCanvas.Brush.Style = TBrushStyle.bsSolid;
				lCanvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, vControl.Width, vControl.Height));
			}
			else
			{
				lCanvas.Brush.Style = TBrushStyle.bsClear;
			}
			SetCanvasFont(vControl.WebFont);
			int vLeft;
			int vCalcWidth;
			if (vControl.Align == TAlign.alNone)
			{
				if (vControl.AutoSize)
				{
					// With AutoSize the layout width comes from the caption itself. For centre or
					// right alignment this makes the computed left offset come out at or near 0.
					vCalcWidth = lCanvas.TextWidth(vControl.Caption);
					if (vControl.Alignment == TAlignment.taLeftJustify)
					{
						// Left-justified auto-sized labels get 10% extra width, rounded: a caption
						// 83 pixels wide gives round(91.3) = 91.
						vCalcWidth = checked((int)System.Math.Round(vCalcWidth * 1.1));
					}
				}
				else
				{
					vCalcWidth = vControl.Width;
				}
			}
			else
			{
				vCalcWidth = vControl.Width;
			}
			vLeft = 0;
			switch (vControl.Alignment)
			{
				case TAlignment.taLeftJustify:
					vLeft = 0;
					break;
				case TAlignment.taCenter:
					// Halves the box and the text separately with integer division: width 100 and
					// text 61 give 50 - 30 = 20. Text wider than the box gives a negative left.
					vLeft = checked(vCalcWidth / 2 - lCanvas.TextWidth(vControl.Caption) / 2);
					break;
				case TAlignment.taRightJustify:
					// Width 100 and text 60 give 40. A caption wider than the box starts left of
					// 0, and its left part is clipped.
					vLeft = checked(vCalcWidth - lCanvas.TextWidth(vControl.Caption));
					break;
			}
			// The clip rectangle runs from vLeft to vCalcWidth and is one text line high, so
			// multi-line or overlong captions are cut off.
			lCanvas.TextRect(Borland.Vcl.Units.Types.Rect(vLeft, 0, vCalcWidth, lCanvas.TextHeight(vControl.Caption)), vLeft, 0, vControl.Caption);
			if (vControl.Align == TAlign.alNone)
			{
				if (vControl.AutoSize)
				{
					// This second check mirrors the first so that only the auto-sized, unaligned
					// case resizes the control.
					vControl.Width = vCalcWidth;
					vControl.Height = lCanvas.TextHeight(vControl.Caption);
				}
			}
		}
	}

	public class TIWPaintHandlerButton : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerButton()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerButton(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			IWCompButton.TIWCustomButton vControl = (IWCompButton.TIWCustomButton)this.Control;
			TCanvas lCanvas = this.ControlCanvas;
			TRect lRect;

			// The rectangle returned by DrawButton is the area that is filled and that the caption
			// is centred in.
			lRect = DrawButton(checked(Borland.Vcl.Units.Types.Rect(0, 0, vControl.Width - 1, vControl.Height - 1)), 1, false, false);
			lCanvas.Brush.Style = TBrushStyle.bsSolid;
			if ((int)IWColor.Units.IWColor.toTColor(vControl.WebColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.WebColor) != -1)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.WebColor);
			}
			else
			{
				lCanvas.Brush.Color = TColor.clWhite;
			}
			lCanvas.FillRect(lRect);
			SetCanvasFont(vControl.WebFont);
			checked
			{
				// Halves the free space and clamps it at 0. A 74-wide rect with 50-wide text gives
				// a left of 12, and text wider than the rect starts at the rect's edge instead of
				// going negative.
				lCanvas.TextRect(lRect, Borland.Vcl.Units.Math.Max(0, (lRect.Right - lRect.Left - lCanvas.TextWidth(vControl.Caption)) / 2), Borland.Vcl.Units.Math.Max(0, (lRect.Bottom - lRect.Top - lCanvas.TextHeight(vControl.Caption)) / 2), vControl.Caption);
			}
		}
	}

	public class TIWPaintHandlerEdit : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerEdit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerEdit(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			IWCompEdit.TIWCustomEdit vControl = (IWCompEdit.TIWCustomEdit)Control;
			TCanvas lCanvas = this.ControlCanvas;
			int lTextLeft;
			TRect lRect;
			string vText = vControl.Text;

			SetCanvasFont(vControl.WebFont);
			if ((int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != -1)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
			}
			else
			{
				lCanvas.Brush.Color = TColor.clWhite;
			}
			// A black one-pixel border is drawn with Rectangle, which also fills the interior with
			// the brush chosen above.
			lCanvas.Pen.Color = TColor.clBlack;
			lCanvas.Pen.Width = 1;
			lCanvas.Rectangle(0, 0, vControl.Width, vControl.Height);
			lRect = checked(Borland.Vcl.Units.Types.Rect(0, 0, vControl.Width - 2, vControl.Height - 2));
			Draw3DBox(lRect, 1, TColor.clSilver, TSidesSet.sdRight | TSidesSet.sdBottom);
			// Restores the control colour as the text background after Draw3DBox. In the white
			// fallback case the brush is left as Draw3DBox leaves it.
			if ((int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != -1)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
			}
			lTextLeft = 2;
			switch (vControl.Alignment)
			{
				case TAlignment.taLeftJustify:
					lTextLeft = 2;
					break;
				case TAlignment.taCenter:
					// The +2 matches the left padding: width 100 and text 40 give 50 - 20 + 2 =
					// 32.
					lTextLeft = checked(vControl.Width / 2 - lCanvas.TextWidth(vText) / 2 + 2);
					break;
				case TAlignment.taRightJustify:
					// Width 100 and text 40 give 58, which leaves 2 pixels before the border.
					lTextLeft = checked(vControl.Width - lCanvas.TextWidth(vText) - 2);
					break;
			}
			// The clip's right edge is the smaller of the inner border and the end of the text.
			// This stops long text from drawing over the border.
			lCanvas.TextRect(checked(Borland.Vcl.Units.Types.Rect(lTextLeft, 2, Borland.Vcl.Units.Math.Min(vControl.Width - 2, lTextLeft + lCanvas.TextWidth(vText)), vControl.Height - 2)), lTextLeft, 2, vText);
		}
	}

	public class TIWPaintHandlerMemo : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerMemo()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerMemo(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			IWCompMemo.TIWCustomMemo vControl = (IWCompMemo.TIWCustomMemo)this.Control;
			TCanvas lCanvas = this.ControlCanvas;

			if ((int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != -1)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
			}
			else
			{
				lCanvas.Brush.Color = TColor.clWhite;
			}
			// Draws the frame first. The inner rectangle then leaves a 16-pixel strip on the right
			// for the scroll bar.
			Draw3DBox();
			lCanvas.Rectangle(checked(Borland.Vcl.Units.Types.Rect(2, 2, vControl.Width - 16, vControl.Height - 2)));
			SetCanvasFont(vControl.WebFont);
			// The text area starts one pixel inside the inner rectangle's left edge.
			DrawTextLines(checked(Borland.Vcl.Units.Types.Rect(3, 2, vControl.Width - 15, vControl.Height - 1)), vControl.Lines, true);
			if (vControl.VertScrollBar)
			{
				// Draws the scroll bar only when VertScrollBar is set. Otherwise the right strip
				// stays as drawn above.
				DrawScrollBar(checked(Borland.Vcl.Units.Types.Rect(vControl.Width - 16, 1, vControl.Width - 1, vControl.Height - 1)));
			}
		}
	}

	public class TIWPaintHandlerLink : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerLink()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerLink(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			IWHTMLControls.TIWLinkBase vControl = (IWHTMLControls.TIWLinkBase)this.Control;
			TCanvas lCanvas = this.ControlCanvas;

			SetCanvasFont(vControl.WebFont);
			// The brush style stays clear here; only the brush colour is taken from WebColor when
			// it converts.
			lCanvas.Brush.Style = TBrushStyle.bsClear;
			if ((int)IWColor.Units.IWColor.toTColor(vControl.WebColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.WebColor) != -1)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.WebColor);
			}
			switch (vControl.Alignment)
			{
				case TAlignment.taLeftJustify:
					lCanvas.TextOut(0, 0, vControl.Caption);
					break;
				case TAlignment.taRightJustify:
					// Alignment is measured against the canvas ClipRect, not against the control's
					// Width.
					lCanvas.TextOut(checked(lCanvas.ClipRect.Right - lCanvas.TextWidth(vControl.Caption)), 0, vControl.Caption);
					break;
				case TAlignment.taCenter:
					// Centres within the clip width without adding ClipRect.Left: a clip of 0..120
					// with text 60 wide gives x = 30.
					lCanvas.TextOut(checked(lCanvas.ClipRect.Right - lCanvas.ClipRect.Left - lCanvas.TextWidth(vControl.Caption)) / 2, 0, vControl.Caption);
					break;
			}
		}
	}

	public class TIWPaintHandlerText : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerText()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerText(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			IWCompText.TIWCustomText vControl = (IWCompText.TIWCustomText)this.Control;
			TCanvas lCanvas = this.ControlCanvas;

			// With no lines, the handler draws a silver outline and a resource named after the
			// control's class, centred by subtracting 24 from each dimension. Its size is 24
			// pixels, so the offsets are measured from that.
			if (vControl.Lines.Count == 0)
			{
				SetTransparent();
				DrawOutline(TColor.clSilver);
				checked
				{
					DrawResource(TControl.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Control) as TControl.ControlClass), (Control.Width - 24) / 2, (Control.Height - 24) / 2);
				}
			}
			else
			{
				if ((int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != -1)
				{
					lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
				}
				else
				{
					lCanvas.Brush.Color = TColor.clWhite;
				}
				lCanvas.Brush.Style = TBrushStyle.bsSolid;
				// The pen colour is converted from BGColor directly, without the 536870911 / -1
				// fallback used for the brush.
				lCanvas.Pen.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
				lCanvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, vControl.Width, vControl.Height));
				SetCanvasFont(vControl.WebFont);
				// The lines are drawn inset by one pixel inside the filled area.
				DrawTextLines(checked(Borland.Vcl.Units.Types.Rect(1, 1, vControl.Width - 2, vControl.Height - 2)), vControl.Lines, true);
			}
		}
	}

	public class TIWPaintHandlerList : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerList(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			IWHTMLControls.TIWList vControl = (IWHTMLControls.TIWList)this.Control;
			int j;
			int lHeight;

			TCanvas lCanvas = this.ControlCanvas;
			SetTransparent();
			SetCanvasFont(vControl.WebFont);
			if (vControl.Items.Count > 0)
			{
				// The first item's height is used as the row height for every item. With height
				// 16, item 3 is drawn at y = 48.
				lHeight = lCanvas.TextHeight(vControl.Items[0]);
				string vItem;
				checked
				{
					// Every item is drawn, whatever the control's Height.
					for (j = 0; j <= vControl.Items.Count - 1; j++)
					{
						vItem = vControl.Items[j];
						if (vControl.Numbered)
						{
							// Numbered lists prefix the 1-based index and a provider string.
							// Unnumbered lists prefix a different provider string.
							vItem = Borland.Vcl.Units.SysUtils.IntToStr(j + 1) + StringProvider.Get(StringsProperty.StringsProperty_7) + vItem;
						}
						else
						{
							vItem = StringProvider.Get(StringsProperty.StringsProperty_6) + vItem;
						}
						lCanvas.TextOut(0, j * lHeight, vItem);
					}
				}
			}
			else
			{
				// An empty list draws the same outline-and-resource placeholder as an empty text
				// control.
				DrawOutline(TColor.clSilver);
				checked
				{
					DrawResource(TControl.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Control) as TControl.ControlClass), (Control.Width - 24) / 2, (Control.Height - 24) / 2);
				}
			}
		}
	}

	public class TIWPaintHandlerHRule : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerHRule()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerHRule(TControl AControl) : base(AControl)
		{
		}

		/// <summary>
		/// Fills the whole control rectangle with solid black.
		/// </summary>
		public override void Paint()
		{
			TCanvas lCanvas = this.ControlCanvas;
			lCanvas.Brush.Color = TColor.clBlack;
			lCanvas.Brush.Style = TBrushStyle.bsSolid;
			lCanvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, this.Control.Width, this.Control.Height));
		}
	}

	/// <summary>
	/// Declares no Paint override, so painting comes from the base handler.
	/// </summary>
	public class TIWPaintHandlerImage : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerImage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerImage(TControl AControl) : base(AControl)
		{
		}
	}

	public class TIWPaintHandlerRadioButton : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerRadioButton()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerRadioButton(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			// Control types other than TIWRadioButton are painted by the base handler.
			if (!(this.Control is IWCompRadioButton.TIWRadioButton))
			{
				base.Paint();
			}
			else
			{
				TCanvas lCanvas;
				IWCompRadioButton.TIWRadioButton rb = (IWCompRadioButton.TIWRadioButton)this.Control;
				lCanvas = this.ControlCanvas;
				lCanvas.Pen.Color = TColor.clBlack;
				lCanvas.Brush.Color = TColor.clNone;
				lCanvas.Pen.Style = TPenStyle.psSolid;
				lCanvas.Brush.Style = TBrushStyle.bsClear;
				SetCanvasFont(rb.WebFont);
				int tms;
				checked
				{
					// The vertical offset centres one line of text measured from a provider
					// string: Height 20 and text height 14 give 3. The same offset is used for the
					// image and the caption.
					tms = (rb.Height - lCanvas.TextHeight(StringProvider.Get(StringsProperty.StringsProperty_8))) / 2;
					// iif picks one of two resource names by Checked. The image goes at x = 2 and
					// the caption at x = 16.
					DrawResource(SWSystem.Units.SWSystem.iif(rb.Checked, StringProvider.Get(StringsProperty.StringsProperty_9), StringProvider.Get(StringsProperty.StringsProperty_10)), 2, tms);
					lCanvas.TextOut(16, tms, rb.Caption);
				}
			}
		}
	}

	public class TIWPaintHandlerComboBox : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerComboBox()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerComboBox(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			IWCompListbox.TIWCustomComboBox vControl = (IWCompListbox.TIWCustomComboBox)this.Control;
			TCanvas lCanvas = this.ControlCanvas;
			Draw3DBox();
			SetCanvasFont(vControl.WebFont);
			if ((int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != -1)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
			}
			else
			{
				lCanvas.Brush.Color = TColor.clWhite;
			}
			// A non-short-circuit & is used, so both bounds are always evaluated. An ItemIndex of
			// -1 or past the end draws an empty rectangle instead of text.
			if (vControl.ItemIndex >= 0 & vControl.ItemIndex < vControl.Items.Count)
			{
				if (vControl.ItemsHaveValues)
				{
					// For name=value items, this shows the value whose name sits at ItemIndex, not
					// the raw line.
					lCanvas.TextRect(checked(Borland.Vcl.Units.Types.Rect(2, 2, vControl.Width - 18, vControl.Height - 2)), 2, 2, vControl.Items.get_Values(vControl.Items.get_Names(vControl.ItemIndex)));
				}
				else
				{
					string vItem = vControl.Items[vControl.ItemIndex];
					lCanvas.TextRect(checked(Borland.Vcl.Units.Types.Rect(2, 2, vControl.Width - 18, vControl.Height - 2)), 2, 2, vItem);
				}
			}
			else
			{
				checked
				{
					lCanvas.Rectangle(2, 2, vControl.Width - 18, vControl.Height - 2);
				}
			}
			// The drop-down button sits in the bottom-right corner, 15 pixels wide and 16 pixels
			// high. The arrow is drawn inside the rectangle DrawButton returns.
			TRect lRect = DrawButton(checked(Borland.Vcl.Units.Types.Rect(vControl.Width - 17, vControl.Height - 18, vControl.Width - 2, vControl.Height - 2)), 1, false, false);
			DrawArrow(lRect, TArrowDirection.adDown);
		}
	}

	public class TIWPaintHandlerListBox : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerListBox()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerListBox(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			IWCompListbox.TIWCustomListbox vControl = (IWCompListbox.TIWCustomListbox)this.Control;
			string lTxt;
			int j;
			int ttop;
			int thgt;

			TCanvas lCanvas = this.ControlCanvas;
			if ((int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != -1)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
			}
			else
			{
				lCanvas.Brush.Color = TColor.clWhite;
			}
			lCanvas.Brush.Style = TBrushStyle.bsSolid;
			lCanvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, vControl.Width, vControl.Height));
			ttop = 1;
			checked
			{
				// Rows stop once the next top reaches Height - 2 or the items run out, so extra
				// items are not drawn.
				for (j = 0; ttop < vControl.Height - 2 && j < vControl.Items.Count; j++)
				{
					// Called on every row because a selected row changes the font colour to white.
					// Resetting it here keeps the following unselected rows in the control's font
					// colour.
					SetCanvasFont(vControl.WebFont);
					if (vControl.ItemsHaveValues)
					{
						lTxt = vControl.Items.get_Names(j);
					}
					else
					{
						lTxt = vControl.Items[j];
					}
					// Null or empty text is replaced by a provider string, so the row still has a
					// measured height.
					if (lTxt == null || lTxt.Length < 1)
					{
						lTxt = StringProvider.Get(StringsProperty.StringsProperty_22);
					}
					thgt = ttop + lCanvas.TextHeight(lTxt);
					// The last visible row is clamped to the bottom edge. That clamp also ends the
					// loop on the next check.
					if (thgt >= vControl.Height - 2)
					{
						thgt = vControl.Height - 2;
					}
					// Single-select lists highlight ItemIndex, and multi-select lists highlight
					// each Selected row, in white on black.
					if (!vControl.MultiSelect && vControl.ItemIndex == j || vControl.MultiSelect && vControl.get_Selected(j))
					{
						ControlCanvas.Font.Color = TColor.clWhite;
						ControlCanvas.Brush.Color = TColor.clBlack;
					}
					else if ((int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != -1)
					{
						lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
					}
					else
					{
						lCanvas.Brush.Color = TColor.clWhite;
					}
					lCanvas.TextRect(Borland.Vcl.Units.Types.Rect(4, ttop + 2, vControl.Width - 5, thgt), 4, ttop + 2, lTxt);
					// The brush is reset after each row, so the colour chosen for the next row
					// starts from the branches above.
					lCanvas.Brush.Color = TColor.clNone;
					ttop = thgt;
				}
			}
			// The frame is drawn after the rows so that it lies over them.
			Draw3DBox();
		}
	}

	public class TIWPaintHandlerCheckBox : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerCheckBox()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerCheckBox(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			TCanvas lCanvas;
			IWCompCheckbox.TIWCustomCheckBox vControl = (IWCompCheckbox.TIWCustomCheckBox)this.Control;
			lCanvas = this.ControlCanvas;
			// A 13-pixel framed box is drawn at the top-left, with a white square inside it from 3
			// to 13. The caption is then drawn from x = 20.
			Draw3DBox(Borland.Vcl.Units.Types.Rect(1, 1, 14, 14), 1, TColor.clSilver, TSidesSet.sdRight | TSidesSet.sdBottom);
			lCanvas.Brush.Style = TBrushStyle.bsSolid;
			lCanvas.Brush.Color = TColor.clWhite;
			lCanvas.Rectangle(3, 3, 13, 13);
			SetCanvasFont(vControl.WebFont);
			lCanvas.Brush.Style = TBrushStyle.bsClear;
			checked
			{
				lCanvas.TextRect(Borland.Vcl.Units.Types.Rect(20, 2, vControl.Width - 1, vControl.Height - 2), 20, 2, vControl.Caption);
			}
			if (vControl.Checked)
			{
				lCanvas.Pen.Color = TColor.clBlack;
				lCanvas.Brush.Color = TColor.clBlack;
				lCanvas.Brush.Style = TBrushStyle.bsSolid;
				TCanvas lPolyCanvas = lCanvas;
				// Seven points whose last repeats the first, forming a closed tick-shaped polygon
				// inside the 3..13 square. It is filled black only when Checked.
				TPoint[] points = new TPoint[7];
				points[0] = Borland.Vcl.Units.Types.Point(5, 7);
				points[1] = Borland.Vcl.Units.Types.Point(5, 9);
				points[2] = Borland.Vcl.Units.Types.Point(7, 11);
				points[3] = Borland.Vcl.Units.Types.Point(11, 7);
				points[4] = Borland.Vcl.Units.Types.Point(11, 5);
				points[5] = Borland.Vcl.Units.Types.Point(7, 9);
				points[6] = Borland.Vcl.Units.Types.Point(5, 7);
				lPolyCanvas.Polygon(points);
			}
		}
	}

	public class TIWPaintHandlerProgressBar : TIWPaintHandlerDsn
	{
		static TIWPaintHandlerProgressBar()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerProgressBar(TControl AControl) : base(AControl)
		{
		}

		public override void Paint()
		{
			IWCompProgressBar.TIWProgressBar vControl = (IWCompProgressBar.TIWProgressBar)this.Control;
			TCanvas lCanvas = this.ControlCanvas;

			if ((int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != 536870911 && (int)IWColor.Units.IWColor.toTColor(vControl.BGColor) != -1)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.BGColor);
			}
			else
			{
				lCanvas.Brush.Color = TColor.clWhite;
			}
			lCanvas.Brush.Style = TBrushStyle.bsSolid;
			lCanvas.Pen.Color = TColor.clBlack;
			lCanvas.Rectangle(0, 0, vControl.Width, vControl.Height);
			// A zero or negative Percent draws only the outlined background.
			if (vControl.Percent > 0)
			{
				lCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(vControl.WebColor);
				lCanvas.Brush.Style = TBrushStyle.bsSolid;
				lCanvas.Pen.Color = IWColor.Units.IWColor.toTColor(vControl.WebColor);
				checked
				{
					// Multiplies before dividing to keep precision: width 200 at 35% gives a bar
					// ending at 70. The multiplication is checked for overflow.
					lCanvas.Rectangle(1, 1, vControl.Width * vControl.Percent / 100, vControl.Height - 1);
				}
			}
		}
	}
}
