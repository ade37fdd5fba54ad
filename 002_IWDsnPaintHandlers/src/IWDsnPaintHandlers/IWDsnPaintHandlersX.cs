/*
 * Draws design-time previews of IntraWeb 32 and WAP controls, one handler class per control type,
 * each overriding Paint to draw onto the ControlCanvas it inherits from TIWPaintHandlerDsn. Every
 * Paint first casts Control to the control type it serves, so a handler attached to any other
 * control fails with an InvalidCastException. The handlers build the picture from base-class
 * helpers such as Draw3DBox, DrawButton, DrawArrow, DrawTextLines and DrawResource. Painting has
 * side effects: the navigator and both label handlers write Width or Height back to the control,
 * so they resize it as they draw.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using IWCompListBoxWAP;
using Borland.Vcl.Units;
using IWHTMLControls;
using IWDsnPaint;
using IWCompCheckBoxWAP;
using IWCompEditWAP;
using IWCompLabelWAP;
using SWSystem.Units;
using IWBaseHTMLControl;
using IWBaseWAPControl;
using IWDBStdCtrls;
using IWControl;
using IWCompEdit32;
using IWCompListbox32;
using IWCompCheckbox32;
using IWCompLabel32;
using IWCompMemo32;
using IWCompText32;
using IWExtCtrls32;
using static Borland.Vcl.Units.Types;

namespace IWDsnPaintHandlers
{
	//// Classes
	public class TIWPaintHandlerDBNavigator : TIWPaintHandlerDsn
	{
		public override void  Paint()
		{
			// Passed by ref to every DrawNavButton call, which overwrites LInstance with the
			// module holding that call's bitmap.
			ResourceState LState = default(ResourceState);

			int X = 0;
			int Y = 0;
			int LWidth = 0;
			int LDX = 0;

			TIWDBNavigator LDBNavigator = (TIWDBNavigator) Control;

			TIWOrientation LOrientation = LDBNavigator.Orientation;
			// LWidth becomes DrawNavButton's X step and LDX its Y step, so only one axis advances.
			// With ImageWidth 20 horizontally, each button moves X by 26.
			switch (LOrientation)
			{
				case TIWOrientation.orHorizontal :
					LWidth = LDBNavigator.ImageWidth + 6;
					LDX = 0;
					break;
				case TIWOrientation.orVertical :
					LWidth = 0;
					LDX = LDBNavigator.ImageHeight + 6;
					break;
			}

			// Buttons are tested and drawn in this fixed order whatever order the VisibleButtons
			// flags were set in, and hidden buttons take no space.
			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbFirst) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_first", ref X, ref Y, LWidth, LDX);

			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbPrior) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_prior", ref X, ref Y, LWidth, LDX);

			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbNext) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_next", ref X, ref Y, LWidth, LDX);

			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbLast) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_last", ref X, ref Y, LWidth, LDX);

			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbInsert) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_insert", ref X, ref Y, LWidth, LDX);

			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbDelete) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_delete", ref X, ref Y, LWidth, LDX);

			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbEdit) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_edit", ref X, ref Y, LWidth, LDX);

			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbPost) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_post", ref X, ref Y, LWidth, LDX);

			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbCancel) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_cancel", ref X, ref Y, LWidth, LDX);

			if ((LDBNavigator.VisibleButtons & TDBNavPlusButtons.nbRefresh) != 0)
				DrawNavButton(this, ref LState, "IW_DT_DBNav_refresh", ref X, ref Y, LWidth, LDX);

			// The final cursor equals the total button extent, for example 4 visible buttons at
			// ImageWidth 20 give Width 104. This only happens when Align is alNone, so an aligned
			// navigator keeps its size.
			if (LDBNavigator.Align == TAlign.alNone)
			{
				switch (LDBNavigator.Orientation)
				{
					case TIWOrientation.orHorizontal :
						LDBNavigator.Width = X;
						break;
					case TIWOrientation.orVertical :
						LDBNavigator.Height = Y;
						break;
				}
			}
		}


		///// Methods
		private static void DrawNavButton(TIWPaintHandlerDBNavigator __instance, ref ResourceState AState, string AResName, ref int AX, ref int AY, int ADX, int ADY)
		{
			// Loads the named bitmap from whichever module FindInstanceContainingResource reports
			// and frames it in a button 6 pixels larger in each direction. It then moves the
			// cursor by the caller's fixed step, which comes from the navigator's image size, not
			// the bitmap's size.
			TBitmap LBitmap = new TBitmap();
			try
			{
				AState.LInstance = SWSystem.Units.SWSystem.FindInstanceContainingResource(AResName, 2);
				LBitmap.LoadFromResourceName(AState.LInstance, AResName);
				// The top-left pixel becomes the transparency key, so every pixel of that colour
				// lets the button face show through.
				LBitmap.TransparentColor = LBitmap.Canvas.get_Pixels(0, 0);
				LBitmap.Transparent = true;
				// For a 16x16 bitmap at (0,0), the frame is Rect(0,0,22,22) and the bitmap is
				// drawn at (3,3), centred in the frame.
				__instance.DrawButton(Rect(AX, AY, AX + LBitmap.Width + 6, AY + LBitmap.Height + 6), 0, false, false);
				__instance.ControlCanvas.Draw(AX + 3, AY + 3, LBitmap);
			}
			finally
			{
				// FreeAndNil clears its ref argument, so the temporary LObject is set to null
				// while the bitmap it points to is freed.
				object LObject = LBitmap;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
			}
			// The cursor advances after the finally block, so if loading or drawing throws, the
			// bitmap is still freed but AX and AY keep their values.
			AX = AX + ADX;
			AY = AY + ADY;
		}

		///// Constructors

		public TIWPaintHandlerDBNavigator(TControl AControl) : base(AControl)
		{

		}
	}

	public class TIWPaintHandlerEdit32 : TIWPaintHandlerDsn
	{
		public override void Paint()
		{
			TIWCustomEdit32 LEdit32 = (TIWCustomEdit32) Control;
			
			int X;

			TCanvas LCanvas = ControlCanvas;
			LCanvas.Rectangle(Rect(0, 0, LEdit32.Width, LEdit32.Height));
			Draw3DBox();

			X = 2;
			// The right edge is the smaller of the text end and the inner border. With Width 100
			// and text 150 wide, the clip is Rect(2,2,98,Height-2).
			LCanvas.TextRect(Rect(X, 2, Borland.Vcl.Units.Math.Min(LEdit32.Width - 2, X+LCanvas.TextWidth(LEdit32.Text)), LEdit32.Height-2), X, 2, LEdit32.Text);
		}


		///// Constructors

		public TIWPaintHandlerEdit32(TControl AControl) : base(AControl)
		{

		}
	}

	public class TIWPaintHandlerComboBox32 : TIWPaintHandlerDsn
	{
		public override void Paint()
		{
			// The text area stops at Width-18, leaving a 16-pixel strip for the drop button, which
			// sits 16 pixels tall against the bottom edge.
			TIWCustomComboBox32 LCombo = (TIWCustomComboBox32) Control;

			TCanvas LCanvas = ControlCanvas;
			Draw3DBox();
			// The white brush is set before both branches, so it fills the TextRect background and
			// also the empty Rectangle drawn when no item is selected.
			LCanvas.Brush.Color = TColor.clWhite;

			String LValue;
			if ((LCombo.ItemIndex >= 0) && (LCombo.ItemIndex < LCombo.Items.Count))
			{
				// For name=value items this shows the value part, looked up by the name at
				// ItemIndex. If two entries share a name, the value comes from the first match.
				if (LCombo.ItemsHaveValues)
					LValue = LCombo.Items.get_Values(LCombo.Items.get_Names(LCombo.ItemIndex));

				else

					LValue = LCombo.Items.get_Strings(LCombo.ItemIndex);

				LCanvas.TextRect(Rect(2, 2, LCombo.Width - 18, LCombo.Height - 2), 2, 2, LValue);

			}
			else

				LCanvas.Rectangle(2, 2, LCombo.Width - 18, LCombo.Height - 2);

			// The rectangle DrawButton returns is used to place the arrow.
			TRect LRect = DrawButton(Rect(LCombo.Width - 17, LCombo.Height - 18, LCombo.Width - 2, LCombo.Height - 2), 1, false, false);

			DrawArrow(LRect, TArrowDirection.adDown);
		}


		///// Constructors

		public TIWPaintHandlerComboBox32(TControl AControl) : base(AControl)
		{

		}
	}

	public class TIWPaintHandlerCheckBox32 : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			// The check box is a fixed 15x15 framed square with a white inner square from 2 to 14.
			// The caption starts at x=20 and is clipped to the control bounds.
			TIWCustomCheckBox32 LCheck = (TIWCustomCheckBox32) Control;

			TCanvas LCanvas;

			LCanvas = ControlCanvas;
			Draw3DBox(Rect(0, 0, 15, 15), 2, TColor.clSilver, (TSidesSet) 12);
			LCanvas.Brush.Style = TBrushStyle.bsSolid;
			LCanvas.Brush.Color = TColor.clWhite;
			LCanvas.Rectangle(2, 2, 14, 14);
			SetCanvasFont(LCheck.WebFont);
			// A clear brush keeps TextRect from painting a background behind the caption.
			LCanvas.Brush.Style = TBrushStyle.bsClear;
			LCanvas.TextRect(Rect(20, 2, LCheck.Width - 1, LCheck.Height - 2), 20, 2, LCheck.Caption);

			if (LCheck.Checked)
			{
				LCanvas.Pen.Color = TColor.clBlack;
				LCanvas.Brush.Color = TColor.clBlack;
				LCanvas.Brush.Style = TBrushStyle.bsSolid;
				// A closed seven-point outline (the first and last points are the same) forms a
				// tick inside the 5..11 area of the inner square.
				LCanvas.Polygon(new TPoint[]{Point(5, 7), Point(5, 9), Point(7, 11), Point(11, 7), Point(11, 5), Point(7, 9), Point(5, 7)});
			}
		}


		///// Constructors

		public TIWPaintHandlerCheckBox32(TControl AControl) : base(AControl)
		{

		}

	}

	public class TIWPaintHandlerLabel32 : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			// Draws the caption with the control's web font, then sizes the label to exactly the
			// measured text, so each repaint auto-sizes it and an empty caption gives width 0.
			TIWCustomLabel32 LLabel = (TIWCustomLabel32) Control;

			TCanvas LCanvas = ControlCanvas;

			LCanvas.TextFlags = 0;
			LCanvas.Brush.Style = TBrushStyle.bsClear;
			SetCanvasFont(LLabel.WebFont);
			int LWidth = LCanvas.TextWidth(LLabel.Caption);
			int X = 0;

			// The clip rectangle equals the text extent, so nothing outside the text is painted.
			LCanvas.TextRect(Rect(X, 0, LWidth, LCanvas.TextHeight(LLabel.Caption)), X, 0, LLabel.Caption);

			LLabel.Width = LWidth;
			LLabel.Height = LCanvas.TextHeight(LLabel.Caption);
		}

		///// Constructors
		public TIWPaintHandlerLabel32(TControl AControl) : base(AControl)
		{

		}
	}


	public class TIWPaintHandlerListBox32 : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			// Draws items top-down starting at Y=1. It stops when the next row would begin at or
			// below Height-2, or when the items run out.
			TIWCustomListbox32 LListBox = (TIWCustomListbox32) Control;

			TCanvas LCanvas = ControlCanvas;
			LCanvas.Brush.Color = TColor.clWhite;
			LCanvas.Brush.Style = TBrushStyle.bsSolid;
			LCanvas.FillRect(Rect(0, 0, LListBox.Width, LListBox.Height));
			Draw3DBox();

			int I = 0, Y = 1, LBottomY;
			for (; (Y < LListBox.Height - 2) && (I < LListBox.Items.Count); Y = LBottomY, I++)
			{

				string LString;

				if (LListBox.ItemsHaveValues)
					LString = LListBox.Items.get_Values(LListBox.Items.get_Names(I));
				else
					LString = LListBox.Items.get_Strings(I);
				if (LString==null || LString.Length < 1) 
					LString = "";
				// The row bottom is clamped to the inner edge. With Height 50 and text 16 high,
				// the rows end at 17, 33 and then 48 instead of 49, and the loop stops.
				LBottomY = Y + LCanvas.TextHeight(LString);
				if (LBottomY >= (LListBox.Height - 2))
					LBottomY = (LListBox.Height - 2);
				// Single-select lists highlight only ItemIndex, while multi-select lists ask
				// get_Selected for each row. Selected rows are drawn white on black.
				if ((!LListBox.MultiSelect && LListBox.ItemIndex == I) || (LListBox.MultiSelect && LListBox.get_Selected(I)))
				{
					LCanvas.Font.Color = TColor.clWhite;
					LCanvas.Brush.Color = TColor.clBlack;
				} else
				{
					LCanvas.Font.Color = TColor.clBlack;
					LCanvas.Brush.Color = TColor.clWhite;
				}

				LCanvas.TextRect(Rect(4, Y + 2, LListBox.Width - 5, LBottomY), 4, Y + 2, LString);
				// The brush colour is reset after each row, and the next row sets its own colours
				// again.
				LCanvas.Brush.Color = TColor.clNone;
			}

		}

		///// Constructors
		public TIWPaintHandlerListBox32(TControl AControl) : base(AControl)
		{

		}

	}

	public class TIWPaintHandlerMemo32 : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			// The text box stops at Width-16 and the scroll bar fills the strip from Width-16 to
			// Width-1, so the two share their boundary column.
			TIWCustomMemo32 LMemo = (TIWCustomMemo32) Control;

			TCanvas LCanvas = ControlCanvas;
			LCanvas.Brush.Color = TColor.clWindow;
			Draw3DBox();
			LCanvas.Rectangle(Rect(2, 2, LMemo.Width - 16, LMemo.Height - 2));
			DrawTextLines(Rect(3, 2, LMemo.Width - 15, LMemo.Height - 1), LMemo.Lines, false);
			DrawScrollBar(Rect(LMemo.Width - 16, 1, LMemo.Width - 1, LMemo.Height - 1));
		}

		///// Constructors

		public TIWPaintHandlerMemo32(TControl AControl) : base(AControl)
		{

		}

	}

	public class TIWPaintHandlerText32 : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			TIWCustomText32 LText = (TIWCustomText32) Control;

			TCanvas LCanvas = ControlCanvas;

			SetTransparent();
			// Without lines, shows a silver outline and a resource named after the control's
			// runtime class, centred as a 24x24 image. For example, Width 100 puts it at x=38.
			if (LText.Lines.Count == 0)
			{
				DrawOutline(TColor.clSilver);
				DrawResource(Control.GetType().Name, (Control.Width - 24) / 2, (Control.Height - 24) / 2);
			}
			else
			{
				SetCanvasFont(LText.WebFont);
				DrawTextLines(Rect(1, 1, LText.Width - 2, LText.Height - 2), LText.Lines, false);
			}
		}

		///// Constructors

		public TIWPaintHandlerText32(TControl AControl) : base(AControl)
		{

		}

	}

	/// <summary>
	/// Declares no Paint override, so image controls are painted by the inherited
	/// TIWPaintHandlerDsn behaviour.
	/// </summary>
	public class TIWPaintHandlerImage32 : TIWPaintHandlerDsn
	{

		///// Constructors

		public TIWPaintHandlerImage32(TControl AControl) : base(AControl)
		{

		}

	}

	public class TIWPaintHandlerRadioGroup32 : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			// Step sizes come from the first item only, so every row or column gets that caption's
			// size. A first caption 40 wide and 10 high gives steps of 58 across and 14 down.
			TIWCustomRadioGroup32 LRadio = (TIWCustomRadioGroup32) Control;

			if (LRadio.Items.Count == 0)
				DrawOutline(TColor.clSilver);

			else
			{
				SetTransparent();

				TCanvas LCanvas = ControlCanvas;

				SetCanvasFont(LRadio.WebFont);
				int LX = 0, LY = 0;

				if (LRadio.Items.Count > 0)
				{
					string LString = LRadio.Items.get_Strings(0);
					int LHeightPB = Borland.Vcl.Units.Math.Max(LCanvas.TextHeight(LString), 12) + 2;
					int LWidthPB = LCanvas.TextWidth(LString) + 18;
					int I = 0;
					for (I = 0; I <= LRadio.Items.Count - 1; I++)
					{
						if (LRadio.ItemIndex == I)
						{
							// The chosen image resource is drawn at the item's origin and the
							// caption is written 14 pixels to its right.
							DrawResource("IW_DT_RD32_Sel", LX, LY);
						} else
						{
							DrawResource("IW_DT_RD32_UnSel", LX, LY);
						}
						LCanvas.TextOut(LX + 14, LY, LRadio.Items.get_Strings(I));
						// Only one coordinate advances, so items form a single column for
						// rgrVertical and a single row otherwise.
						if (LRadio.Layout == TIWRadioGroupLayout.rgrVertical)
							LY = LY + LHeightPB;

						else

							LX = LX + LWidthPB;
					}
				}
			}
		}

		///// Constructors

		public TIWPaintHandlerRadioGroup32(TControl AControl) : base(AControl)
		{

		}
	}


	// Components WAP
	public class TIWPaintHandlerLabelWAP : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			// Works like the 32 label but never calls SetCanvasFont, so the caption is measured
			// and drawn in whatever font the canvas already has, and the label is resized to that
			// text.
			TIWCustomLabelWAP LLabel = (TIWCustomLabelWAP) Control;

			TCanvas LCanvas = ControlCanvas;

			LCanvas.TextFlags = 0;
			LCanvas.Brush.Style = TBrushStyle.bsClear;

			int LWidth = LCanvas.TextWidth(LLabel.Caption);
			int X = 0;

			LCanvas.TextRect(Rect(X, 0, LWidth, LCanvas.TextHeight(LLabel.Caption)), X, 0, LLabel.Caption);

			LLabel.Width = LWidth;
			LLabel.Height = LCanvas.TextHeight(LLabel.Caption);
		}

		///// Constructors

		public TIWPaintHandlerLabelWAP(TControl AControl) : base(AControl)
		{

		}

	}

	public class TIWPaintHandlerEditWAP : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			TIWCustomEditWAP LEdit32 = (TIWCustomEditWAP) Control;

			TCanvas LCanvas = ControlCanvas;
			LCanvas.Rectangle(Rect(0, 0, LEdit32.Width, LEdit32.Height));
			Draw3DBox();

			int X = 2;
			// Clips the text the same way as the 32 edit, to the smaller of the text end and
			// Width-2.
			LCanvas.TextRect(Rect(X, 2, Borland.Vcl.Units.Math.Min(LEdit32.Width - 2, X + LCanvas.TextWidth(LEdit32.Text)), LEdit32.Height - 2), X, 2, LEdit32.Text);
		}

		///// Constructors

		public TIWPaintHandlerEditWAP(TControl AControl) : base(AControl)
		{

		}

	}

	public class TIWPaintHandlerCheckBoxWAP : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			TCanvas LCanvas;
			// Draws the same framed square and tick as the 32 check box, but leaves the canvas
			// font unchanged for the caption.
			TIWCustomCheckBoxWAP LCheck = (TIWCustomCheckBoxWAP) Control;

			LCanvas = ControlCanvas;
			Draw3DBox(Rect(0, 0, 15, 15), 2, TColor.clSilver, (TSidesSet) 12);
			LCanvas.Brush.Style = TBrushStyle.bsSolid;
			LCanvas.Brush.Color = TColor.clWhite;
			LCanvas.Rectangle(2, 2, 14, 14);
			LCanvas.Brush.Style = TBrushStyle.bsClear;
			LCanvas.TextRect(Rect(20, 2, LCheck.Width - 1, LCheck.Height - 2), 20, 2, LCheck.Caption);

			if (LCheck.Checked)
			{
				LCanvas.Pen.Color = TColor.clBlack;
				LCanvas.Brush.Color = TColor.clBlack;
				LCanvas.Brush.Style = TBrushStyle.bsSolid;
				LCanvas.Polygon(new TPoint[]{Point(5, 7), Point(5, 9), Point(7, 11), Point(11, 7), Point(11, 5), Point(7, 9), Point(5, 7)});
			}

		}

		///// Constructors

		public TIWPaintHandlerCheckBoxWAP(TControl AControl) : base(AControl)
		{

		}

	}

	public class TIWPaintHandlerComboBoxWAP : TIWPaintHandlerDsn
	{
		///// Methods
		public override void  Paint()
		{
			TIWCustomComboBoxWAP LCombo = (TIWCustomComboBoxWAP) Control;
			TCanvas LCanvas = ControlCanvas;

			Draw3DBox();
			LCanvas.Brush.Color = TColor.clWhite;

			// The item text is drawn only when ItemIndex is a valid index. Otherwise the text area
			// is left as an empty white rectangle beside the drop button.
			if ((LCombo.ItemIndex >= 0) && (LCombo.ItemIndex < LCombo.Items.Count))
			{
				string LValue;
				if (LCombo.ItemsHaveValues)
					LValue = LCombo.Items.get_Values(LCombo.Items.get_Names(LCombo.ItemIndex));

				else

					LValue = LCombo.Items.get_Strings(LCombo.ItemIndex);

				LCanvas.TextRect(Rect(2, 2, LCombo.Width - 18, LCombo.Height - 2), 2, 2, LValue);

			}
			else

				LCanvas.Rectangle(2, 2, LCombo.Width - 18, LCombo.Height - 2);

			TRect LRect = DrawButton(Rect(LCombo.Width - 17, LCombo.Height - 18, LCombo.Width - 2, LCombo.Height - 2), 1, false, false);

			DrawArrow(LRect, TArrowDirection.adDown);
		}

		///// Constructors
		public TIWPaintHandlerComboBoxWAP(TControl AControl) : base(AControl)
		{

		}

	}

}
