/*
 * Design-time painters for several web controls, each a subclass of TIWPaintHandlerDsn. Each Paint
 * casts Control to one control type and draws an approximation of it on ControlCanvas, using base
 * helpers such as Draw3DBox, DrawButton, DrawArrow, SetCanvasFont and DrawResource. A web color
 * that converts to clNone or to -1 is treated as unset and replaced with a fixed default such as
 * white or clBtnFace. Paint is not purely read-only: the navigator painter resizes its control to
 * fit the buttons it drew.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;

namespace IWDsnPaintHandlers
{
	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerListBoxWAP : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Forces the unit-level class constructor to run before this type is first used, so unit
		/// initialization has happened before any handler is built; every handler in this file
		/// repeats the same step.
		/// </summary>
		static TIWPaintHandlerListBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerListBoxWAP(TControl AControl) : base(AControl)
		{
		}
		
		/// <summary>
		/// Clears the control to white and draws a 3D frame. It then stacks items from the top: dx
		/// is the top of the current row and dy its bottom, clipped to Height-2. For example, with
		/// Height 50 and a text height of 13, rows span 1–14, 14–27, 27–40 and 40–48 (clipped),
		/// then dx equals 48 and drawing stops, even if more items remain.
		/// </summary>
		public override void Paint()
		{
			int dx;
			int idx;
			int dy;
			IWCompListBoxWAP.TIWCustomListBoxWAP ct;
			Borland.Vcl.TCanvas c;
			string s;
			
			ct = (IWCompListBoxWAP.TIWCustomListBoxWAP) Control;
			
			c = ControlCanvas;
			
			c.Brush.Color = TColor.clWhite;
			c.Brush.Style = TBrushStyle.bsSolid;
			c.FillRect(Types.Rect(0, 0, ct.Width, ct.Height));
			
			Draw3DBox();
			
			dx = 1;
			idx = 0;
			// Keeps the canvas font color so rows after a selected row go back to it instead of
			// staying white.
			TColor fontColor = c.Font.Color;
			while (((dx < (ct.Height-2)) && (idx < ct.Items.Count)))
			{
		        if (ct.ItemsHaveValues)
				{
					// With name=value items, only the value part of the pair is shown, looked up
					// through its name.
					s = ct.Items.get_Values(ct.Items.get_Names(idx));
				}
				else
				{
					s = ct.Items.get_Strings(idx);
				}
				
		        // An empty item becomes a single space, so every row is measured from non-empty
		        // text and still gets a height.
		        if ((s ?? "").Length < 1)
				{
					s = string.Intern(@" ");
				}
				
				dy = dx + c.TextHeight(s);
				
				// Clipping keeps the last row inside the 1-pixel border; it also makes dx reach
				// Height-2, which ends the loop.
				if(dy >= (ct.Height-2))
				{
					dy = ct.Height - 2;
				}
				
				// Single-select lists highlight only ItemIndex, while multi-select lists ask each
				// index for its own selected state; highlighted rows are white text on black.
				if (((ct.MultiSelect == false) && (ct.ItemIndex == idx)) || ((ct.MultiSelect == true) && (ct.get_Selected(idx) == true)))
				{
					c.Font.Color = TColor.clWhite;
					c.Brush.Color = TColor.clBlack;
				}
				else
				{
					c.Font.Color = fontColor;
					c.Brush.Color = TColor.clWhite;
				}
				
				// Text starts 2 pixels below the row top and 4 from the left, and is clipped to
				// the row rectangle so a clipped last row is cut off rather than spilling over the
				// frame.
				c.TextRect(Types.Rect(4, dx + 2, ct.Width - 5, dy), 4, dx + 2, s);
				
				c.Brush.Color = TColor.clNone;

		        dx = dy;
                ++idx;
			}
		}
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerImageWAP : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// No Paint override here, so this control is painted by the inherited base Paint.
		/// </summary>
		static TIWPaintHandlerImageWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerImageWAP(TControl AControl) : base(AControl)
		{
		}
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerCSNavigator : IWDsnPaint.TIWPaintHandlerDsn
	{
		static TIWPaintHandlerCSNavigator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerCSNavigator(TControl AControl) : base(AControl)
		{
		}
		
		/// <summary>
		/// Draws the visible buttons in a fixed order: First, Rewind, FastForward, Last, Insert,
		/// Delete, Edit, Post, Cancel, Refresh. Each button is ImageWidth by ImageHeight at (x, y),
		/// and x or y then moves on by the image size plus a 2-pixel gap along the orientation. For
		/// example, with a horizontal layout, ImageWidth 20 and four visible buttons, x ends at 88.
		/// </summary>
		public override void Paint()
		{
			int x;
			int y;
			IWCSStdCtrls.TIWCSCustomNavigator Ctl;
			int xInc;
			int yInc;
			TRect R;
			Borland.Vcl.TBitmap BMP;
			int hInst;
			Borland.Vcl.TCanvas canvas;
		
			x = 0;
			y = 0;
			xInc = 0;
			yInc = 0;

			Ctl = (IWCSStdCtrls.TIWCSCustomNavigator) Control;

			switch (Ctl.Orientation)
			{
				case IWDBStdCtrls.TIWOrientation.ioHorizontal:
				{
					// Only one of xInc and yInc is non-zero, so buttons line up in a single row or
					// a single column.
					xInc = Ctl.ImageWidth + 2;
					yInc = 0;
					break;
				}
				
				case IWDBStdCtrls.TIWOrientation.ioVertical:
				{
					xInc = 0;
					yInc = Ctl.ImageHeight + 2;
					break;
				}
			}
			
			// VisibleButtons is a flag set; each block runs only when its flag bit is present.
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbFirst) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);
				
				// The arrow area is inset 3 pixels on three sides and 4 at the bottom of the
				// rectangle DrawButton returned.
				DrawArrow(Types.Rect(R.Left + 3, R.Top + 3, R.Right - 3, R.Bottom - 4), IWDsnPaint.TArrowDirection.adLeft);
				
				// A vertical bar 5 pixels inside the left edge turns the plain left arrow into the
				// First glyph; Rewind below is the same arrow without the bar.
				ControlCanvas.MoveTo(R.Left + 5, R.Top + 5);
				
				ControlCanvas.LineTo(R.Left + 5, R.Bottom - 5);
				
				x = (x + xInc);
				
				y = (y + yInc);
			}
			
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbRewind) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);
				
				DrawArrow(Types.Rect(R.Left + 3, R.Top + 3, R.Right - 3, R.Bottom - 4), IWDsnPaint.TArrowDirection.adLeft);
				
				x = (x + xInc);
				
				y = (y + yInc);
			}
			
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbFastForward) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);
				
				DrawArrow(Types.Rect(R.Left + 3, R.Top + 3, R.Right - 3, R.Bottom - 4), IWDsnPaint.TArrowDirection.adRight);
				
				x = (x + xInc);
				
				y = (y + yInc);
			}
			
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbLast) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);
				
				DrawArrow(Types.Rect(R.Left + 3, R.Top + 3, R.Right - 3, R.Bottom - 4), IWDsnPaint.TArrowDirection.adRight);
				
				// The matching bar near the right edge marks Last, unlike the bare right arrow of
				// FastForward.
				ControlCanvas.MoveTo(R.Right - 5, R.Top + 5);
				
				ControlCanvas.LineTo(R.Right - 5, R.Bottom - 5);
				
				x = (x + xInc);
				
				y = (y + yInc);
			}
			
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbInsert) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);

				canvas = ControlCanvas;
				
				canvas.Brush.Color = TColor.clBlack;

				// The plus sign is two overlapping filled rectangles, positioned from x and y
				// directly rather than from R.
				canvas.Rectangle(x + 9, y + 6, x + 12, y + 16);
				canvas.Rectangle(x + 6, y + 9, x + 15, y + 13);
				
				x = (x + xInc);
				y = (y + yInc);
			}
			
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbDelete) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);

                canvas = ControlCanvas;
				
				canvas.Brush.Color = TColor.clBlack;
				
                // Delete draws only the horizontal bar, giving a minus sign.
                canvas.Rectangle(x + 6, y + 9, x + 16, y + 13);
				
				x = (x + xInc);
				y = (y + yInc);
			}
			
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbEdit) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);
				
				DrawArrow(Types.Rect(R.Left + 2, R.Top + 3, R.Right - 3, R.Bottom - 2), IWDsnPaint.TArrowDirection.adUp);
				
				x = (x + xInc);
				y = (y + yInc);
			}
			
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbPost) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);
				
				// The bitmap is loaded from a named resource in whichever module contains it, and
				// it is freed in finally even if loading or drawing throws.
				BMP = new Borland.Vcl.TBitmap();
				
				try
				{
					hInst = SWSystem.Units.SWSystem.FindInstanceContainingResource(@"IW_POST", 2);
					
					BMP.LoadFromResourceName(hInst, @"IW_POST");
					
					ControlCanvas.Draw(x + 2, y + 3, BMP);
				}
				finally
				{
					BMP.Free();
				}

				x = (x + xInc);
				y = (y + yInc);
			}
			
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbCancel) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);
				
				BMP = new Borland.Vcl.TBitmap();
				
				try
				{
					hInst = SWSystem.Units.SWSystem.FindInstanceContainingResource(@"IW_CANCEL", 2);
					
					BMP.LoadFromResourceName(hInst, @"IW_CANCEL");
					
					ControlCanvas.Draw(x + 2, y + 1, BMP);
				}
				finally
				{
					BMP.Free();
				}
				
				x = (x + xInc);
				y = (y + yInc);
			}
			
			if ((Ctl.VisibleButtons & IWCSTypes.TIWNavigatorButtons.nbRefresh) != 0)
			{
				R = DrawButton(Types.Rect(x, y, x + Ctl.ImageWidth, y + Ctl.ImageHeight), x, false, false);
				
				BMP = new Borland.Vcl.TBitmap();
				
				try
				{
					hInst = SWSystem.Units.SWSystem.FindInstanceContainingResource(@"IW_REFRESH", 2);
					
					BMP.LoadFromResourceName(hInst, @"IW_REFRESH");
					
					ControlCanvas.Draw(x + 2, y + 1, BMP);
				}
				finally
				{
					BMP.Free();
				}
				
				x = (x + xInc);
				y = (y + yInc);
			}
			
			// Only an unaligned navigator is resized: its width or height becomes the final x or
			// y, so in the example above Width becomes 88.
			if (Ctl.Align == Borland.Vcl.TAlign.alNone)
			{
				switch (Ctl.Orientation)
				{
					case IWDBStdCtrls.TIWOrientation.ioHorizontal:
					{
						Ctl.Width = x;
						break;
					}
					
					case IWDBStdCtrls.TIWOrientation.ioVertical:
					{
						Ctl.Height = y;
						break;
					}
				}
			}
		}
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerButton32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		static TIWPaintHandlerButton32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerButton32(TControl AControl) : base(AControl)
		{
		}
		
		/// <summary>
		/// Draws a button face over the whole control, then centers the caption inside the
		/// rectangle DrawButton returns.
		/// </summary>
		public override void Paint()
		{
			IWCompButton32.TIWCustomButton32 opler;
			Borland.Vcl.TCanvas canvas;
			TRect r;
			
			opler = (IWCompButton32.TIWCustomButton32) Control;
			canvas = ControlCanvas;
			
			r = DrawButton(Types.Rect(0,0,((TControl) opler).Width-1,((TControl) opler).Height-1), 1, false, false);
			
			// With a clear brush, TextRect draws the caption without painting a background over
			// the button face.
			canvas.Brush.Style = TBrushStyle.bsClear;
			
			canvas.FillRect(r);
			
			// Offsets are clamped at 0 so a caption wider or taller than the face starts at the
			// edge and is clipped; for example, a face 100 wide with text 40 wide gives an x
			// offset of 30.
			canvas.TextRect(r,
			Borland.Vcl.Units.Math.Max(0, ((r.Right-r.Left-canvas.TextWidth(opler.Caption))/2))
	, Borland.Vcl.Units.Math.Max(0, ((r.Bottom-r.Top-canvas.TextHeight(opler.Caption)) / 2))
			, opler.Caption);
		}
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerList32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		static TIWPaintHandlerList32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerList32(TControl AControl) : base(AControl)
		{
		}
		
		/// <summary>
		/// With items, each line is drawn at y = i * height, where height comes from the first item
		/// only, so all rows share one pitch. Without items, a silver outline and a resource named
		/// after the control's class are drawn, centered as a 24 by 24 image.
		/// </summary>
		public override void Paint()
		{
			int i;
			
			IWHTMLControls32.TIWList32 iWList321;
			Borland.Vcl.TCanvas canvas;
			int height;
			int num;
			string s;

			iWList321 = (IWHTMLControls32.TIWList32) Control;
			
			canvas = ControlCanvas;
			
			SetTransparent();
			SetCanvasFont(iWList321.WebFont);
			
			if (iWList321.Items.Count > 0)
			{
				height = canvas.TextHeight(iWList321.Items.get_Strings(0));

				num = (iWList321.Items.Count - 1);
				i = 0;
				if (num >= i)
				{
					// num becomes Count, so the do-while visits indexes 0 through Count-1 exactly
					// once each.
					num++;
					do
					{
						s = iWList321.Items.get_Strings(i);
						if (iWList321.Numbered)
						{
							// Numbered items get a 1-based prefix; for example, index 2 holding
							// "Apple" shows as "3.  Apple".
							s = (SysUtils.IntToStr((i + 1)) + string.Intern(@".  ") + s);
						}
						else
						{
							s = (string.Intern(@"* ") + s);
						}
						canvas.TextOut(0, (i * height), s);
						i = i + 1;
					}
					while (i != num);
				}
			}
			else
			{
				DrawOutline(TColor.clSilver);
				
				DrawResource(TControl.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Control) as TControl.ControlClass), (Control.Width - 24) / 2, (Control.Height - 24) / 2);
			}
		}
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerLink32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		static TIWPaintHandlerLink32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerLink32(TControl AControl) : base(AControl)
		{
		}
		
		/// <summary>
		/// Draws the caption at the top-left corner in the web font, with a clear background and
		/// underline added to whatever styles the web font already set.
		/// </summary>
		public override void Paint()
		{
			Borland.Vcl.TCanvas canvas;
			IWHTMLControls32.TIWLinkBase32 ourLink;

			ourLink = (IWHTMLControls32.TIWLinkBase32) Control;

			canvas = ControlCanvas;
			
			SetCanvasFont(ourLink.WebFont);
			canvas.Brush.Style = TBrushStyle.bsClear;

			canvas.Font.Style = canvas.Font.Style | TFontStyles.fsUnderline;
			canvas.TextOut(0, 0, ourLink.Caption);
		}
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerRadioButton32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		static TIWPaintHandlerRadioButton32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerRadioButton32(TControl AControl) : base(AControl)
		{
		}
		
		public override void Paint()
		{
			Borland.Vcl.TCanvas canvas;
			IWCompRadioButton32.TIWRadioButton32 radio;
			
			// Any other control type falls back to the base painter.
			if (!(Control is IWCompRadioButton32.TIWRadioButton32))
			{
				base.Paint();
				return;
			}
			
			radio = (IWCompRadioButton32.TIWRadioButton32) Control;
			
			canvas = ControlCanvas;
			
			canvas.Pen.Color = TColor.clBlack;
			canvas.Brush.Color = TColor.clNone;

			canvas.Pen.Style = TPenStyle.psSolid;
			canvas.Brush.Style = TBrushStyle.bsClear;
			
			SetCanvasFont(radio.WebFont);
			
			// btnTop centers one line of text vertically; both the check bitmap at x=2 and the
			// caption at x=16 use it.
			int btnTop = (radio.Height - canvas.TextHeight("X")) / 2;
			
			// The checked state picks between the on and off bitmap resources.
			DrawResource(SWSystem.Units.SWSystem.iif(radio.Checked, "dclintraweb_90_90NET.DsnCtlPanel.limagecheckon.bmp", "dclintraweb_90_90NET.DsnCtlPanel.limagecheckoff.bmp"), 2, btnTop);
			
			canvas.TextOut(16, btnTop, radio.Caption);
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerRectangle32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		static TIWPaintHandlerRectangle32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerRectangle32(TControl AControl) : base(AControl)
		{
		}
		
		/// <summary>
		/// Fills the control black, then places its text by Alignment and VAlign.
		/// </summary>
		public override void Paint()
		{
			IWCompRectangle32.TIWCustomRectangle32 REC;
			Borland.Vcl.TCanvas canvas;
			TRect cRect;

			REC = (IWCompRectangle32.TIWCustomRectangle32) Control;
			
			canvas = ControlCanvas;
			
			canvas.Brush.Color = TColor.clBlack;
			canvas.Brush.Style = TBrushStyle.bsSolid;
			
			canvas.FillRect(Types.Rect(0, 0, REC.Width, REC.Height));

			canvas.Brush.Style = TBrushStyle.bsClear;
			
			SetCanvasFont(REC.WebFont);

			// An unset font color becomes white so the text stays visible on the black fill.
			if ((IWColor.Units.IWColor.toTColor(REC.WebFont.Color) == TColor.clNone) || ((int)IWColor.Units.IWColor.toTColor(REC.WebFont.Color) == -1))
			{
				canvas.Font.Color = TColor.clWhite;
			}
			
			// Right and Bottom hold the text width and height, not coordinates; the alignment
			// cases below use them as sizes, and Left/Top stay at BorderWidth unless a case
			// changes them.
			cRect = Types.Rect(REC.BorderWidth, REC.BorderWidth, canvas.TextWidth(REC.Text), canvas.TextHeight(REC.Text));

			switch (REC.Alignment)
			{
				case TAlignment.taRightJustify:
				{
					// For example, Width 200, BorderWidth 2 and text width 60 give Left 138;
					// centering gives (200-2-60)/2 = 69.
					cRect.Left = (REC.Width - REC.BorderWidth - cRect.Right);
					break;
				}
				
				case TAlignment.taCenter:
				{
					cRect.Left = ((REC.Width - REC.BorderWidth - cRect.Right) / 2);
					break;
				}
			}

			switch (REC.VAlign)
			{
				case IWGridCommon.TIWGridVAlign.iwvaMiddle:
				{
					cRect.Top = ((REC.Height - cRect.Bottom) / 2);
					break;
				}
				
				case IWGridCommon.TIWGridVAlign.iwvaBottom:
				{
					cRect.Top = (REC.Height - REC.BorderWidth - cRect.Bottom);
					break;
				}
				
				case IWGridCommon.TIWGridVAlign.iwvaBaseline:
				{
					// Baseline aligns text to the full height with no border allowance, unlike
					// iwvaBottom.
					cRect.Top = (REC.Height - cRect.Bottom);
					break;
				}
				
				case IWGridCommon.TIWGridVAlign.iwvaTop:
				{
					cRect.Top = (0 + REC.BorderWidth);
					break;
				}
			}
								
			canvas.TextOut(cRect.Left, cRect.Top, REC.Text);
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerFile32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		static TIWPaintHandlerFile32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerFile32(TControl AControl) : base(AControl)
		{
		}
		
		/// <summary>
		/// Draws a file input as a sunken edit box with a "..." button on the right. For example,
		/// Width 200 and Height 30 give a button strip 50 wide, a box 23 high at top 3, and a
		/// button rectangle of (154,3,196,26) after the 4-pixel horizontal inset.
		/// </summary>
		public override void Paint()
		{
			if (!(Control is IWCompEdit32.TIWFile32))
			{
				base.Paint();
				return;
			}
			
			IWCompEdit32.TIWFile32 file;
			
			int top;
			int height;
			int num3;
			TRect R;
			
			Borland.Vcl.TCanvas canvas;
			
			canvas = ControlCanvas;
			
			// The button strip is a quarter of the width, capped at 75 pixels.
			num3 = Borland.Vcl.Units.Math.Min((Control.Width / 4), 0x4b);
			// The font is set before DrawCaption runs so the caption is measured in the control's
			// web font.
			SetCanvasFont(((IWCompEdit32.TIWFile32) Control).WebFont);
			// The box height is at most 23 pixels and at most Height-4.
			height = Borland.Vcl.Units.Math.Min(0x17, (Control.Height - 4));
			top = ((Control.Height - height) / 2);
			R = Types.Rect((Control.Width - num3), top, Control.Width, top + height);
			Borland.Vcl.Units.WinGdiNative.InflateRect(ref R, -4, 0);

			file = (IWCompEdit32.TIWFile32) Control;


			DrawCaption(this, IWColor.Units.IWColor.fromTColor(TColor.clBtnFace), ControlCanvas, R, string.Intern(@". . ."));
			
			// Only the right and bottom sides are passed for the edit box frame.
			Draw3DBox(Types.Rect(0, top, (Control.Width - num3), top + height), 1, TColor.clSilver, IWDsnPaint.TSidesSet.sdRight | IWDsnPaint.TSidesSet.sdBottom);
			
			ControlCanvas.Brush.Style = TBrushStyle.bsSolid;
			
			if ((IWColor.Units.IWColor.toTColor(file.BGColor) != TColor.clNone) && ((int)IWColor.Units.IWColor.toTColor(file.BGColor) != -1))
			{
				ControlCanvas.Brush.Color = IWColor.Units.IWColor.toTColor(file.BGColor);
			}
			else
			{
				ControlCanvas.Brush.Color = TColor.clWhite;
			}
			
			// The interior fill is inset 2 pixels inside the frame and uses BGColor, or white when
			// BGColor is unset.
			ControlCanvas.FillRect(Types.Rect(2, (top + 2), (Control.Width - num3 - 2), ((top + height) - 2)));
		}
		
		/// <summary>
		/// Draws a button through the handler's DrawButton and fills the inner rectangle it returns
		/// with the given color, or clBtnFace when that color is unset. It then centers the
		/// caption, clamped so it never starts left of or above R.
		/// </summary>
		private static void DrawCaption(TIWPaintHandlerFile32 handler, TColor color, Borland.Vcl.TCanvas canvas, TRect R, string caption)
		{
			R = handler.DrawButton(R, 1, false, false);
			
			if ((IWColor.Units.IWColor.toTColor(color) == TColor.clNone) || ((int)IWColor.Units.IWColor.toTColor(color) == -1))
			{
				canvas.Brush.Color = TColor.clBtnFace;
			}
			else
			{
				canvas.Brush.Color = IWColor.Units.IWColor.toTColor(color);
			}
			
			canvas.FillRect(R);
			canvas.TextFlags = 0;
			
			canvas.TextRect(R,
				Borland.Vcl.Units.Math.Max(R.Left, R.Left + (R.Right - R.Left - canvas.TextWidth(caption)) / 2),
				Borland.Vcl.Units.Math.Max(R.Top, R.Top + (R.Bottom - R.Top - canvas.TextHeight(caption)) / 2),
				caption);
		}
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public class TIWPaintHandlerRegion : IWDsnPaint.TIWPaintHandlerDsn
	{
		static TIWPaintHandlerRegion()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
		}
		
		public TIWPaintHandlerRegion(TControl AControl) : base(AControl)
		{
		}
		
		/// <summary>
		/// Fills the client area with the region color or white, then draws the border in
		/// BorderOptions.Style using PixelWidth as pen width. The pen takes the border color, or
		/// the base color when the border color is unset.
		/// </summary>
		public override void Paint()
		{
			Borland.Vcl.TCanvas Canvas;
			IWRegion.TIWCustomRegion Region;
			
			int W;
			TColor BaseColor;
			TColor FormPenColor;
			TRect R;

			Region = (IWRegion.TIWCustomRegion) Control;
			
			BaseColor = Region.Color;

			Canvas = ControlCanvas;
			
			if ((IWColor.Units.IWColor.toTColor(BaseColor) != TColor.clNone) && ((int)IWColor.Units.IWColor.toTColor(BaseColor) != -1))
			{
				Canvas.Brush.Color = IWColor.Units.IWColor.toTColor(BaseColor);
			}
			else
			{
				Canvas.Brush.Color = TColor.clWhite;
			}
			
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			
			R = Control.ClientRect;
			
			Canvas.FillRect(R);

			if ((IWColor.Units.IWColor.toTColor(Region.BorderOptions.Color) != TColor.clNone) && ((int)IWColor.Units.IWColor.toTColor(Region.BorderOptions.Color) != -1))
			{
				FormPenColor = IWColor.Units.IWColor.toTColor(Region.BorderOptions.Color);
			}
			else
			{
				FormPenColor = IWColor.Units.IWColor.toTColor(BaseColor);
			}
			
			W = Region.BorderOptions.PixelWidth;
			
			Canvas.Pen.Width = W;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Color = FormPenColor;
			
			R = Types.Rect(0, 0, Control.Width, Control.Height);
			// The rectangle is pulled in by half the pen width so a pen centered on its outline
			// stays inside the control.
			Borland.Vcl.Units.WinGdiNative.InflateRect(ref R, (0 - (W / 2)), (0 - (W / 2)));

			// A zero or negative width skips every border style, leaving only the fill.
			if (Canvas.Pen.Width <= 0)
			{
				return;
			}

			switch (Region.BorderOptions.Style)
			{
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsNone:
				{
					break;
				}
				
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsHidden:
				{
					break;
				}
				
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsDotted:
				{
					Canvas.Pen.Style = TPenStyle.psDot;
					Canvas.Rectangle(R);
					break;
				}
				
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsDashed:
				{
					Canvas.Pen.Style = TPenStyle.psDash;
					Canvas.Rectangle(R);
					break;
				}
				
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsSolid:
				{
					Canvas.Rectangle(R);
					break;
				}
				
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsDouble:
				{
					// Double draws two rectangles with a pen a third as wide; for example, W=6
					// gives a pen of 2 with outlines inset 2 and 3 pixels.
					Canvas.Pen.Width = (W / 3);
					R = Types.Rect(0, 0, Control.Width, Control.Height);
					Borland.Vcl.Units.WinGdiNative.InflateRect(ref R, (0 - Canvas.Pen.Width), (0 - Canvas.Pen.Width));
					Canvas.Rectangle(R);
					R = Types.Rect(0, 0, Control.Width, Control.Height);
					Borland.Vcl.Units.WinGdiNative.InflateRect(ref R, (0 - ((W / 3) + 1)), (0 - ((W / 3) + 1)));
					Canvas.Rectangle(R);
					break;
				}
				
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsGroove:
				{
					R = Types.Rect(0, 0, Control.Width, Control.Height);
					// Groove draws the right and bottom sides on the full rectangle at half width,
					// then the left and top sides on a rectangle inset by that half width.
					Draw3DBox(R, (W / 2), FormPenColor, IWDsnPaint.TSidesSet.sdRight | IWDsnPaint.TSidesSet.sdBottom);
					Borland.Vcl.Units.WinGdiNative.InflateRect(ref R, (0 - (W / 2)), (0 - (W / 2)));
					Draw3DBox(R, (W / 2), FormPenColor, IWDsnPaint.TSidesSet.sdLeft | IWDsnPaint.TSidesSet.sdTop);
					break;
				}
				
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsOutset:
				{
					R = Types.Rect(0, 0, Control.Width, Control.Height);
					Draw3DBox(R, W, IWColor.Units.IWColor.toTColor(Region.BorderOptions.Color), IWDsnPaint.TSidesSet.sdRight | IWDsnPaint.TSidesSet.sdBottom);
					break;
				}
				
				// Ridge and Inset draw the same single right-and-bottom 3D box as Outset, at full
				// width in the border color.
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsRidge:
				case IWContainerBorderOptions.TIWContainerBorderStyle.ibsInset:
				{
					R = Types.Rect(0, 0, Control.Width, Control.Height);
					Draw3DBox(R, W, IWColor.Units.IWColor.toTColor(Region.BorderOptions.Color), IWDsnPaint.TSidesSet.sdRight | IWDsnPaint.TSidesSet.sdBottom);
					break;
				}
			}
		}
	}
}
