/*
 * Paints design-time previews of web controls. Each class is built around a control, casts
 * `this.Control` to its own component type in `Paint`, and draws onto `ControlCanvas` with helpers
 * from `TIWPaintHandlerDsn`, such as `DrawButton`, `DrawArrow`, `Draw3DBox`, `DrawResource` and
 * `SetCanvasFont`. Colours are read through `IWColor.toTColor`. Where the code checks for
 * `clDefault` or an all-bits-set value, it treats that colour as unset and substitutes white or
 * `clBtnFace`. Every class's static constructor forces the unit's class constructor to run first,
 * so unit-level initialisation is done before any painter is used. The navigator painter is the
 * only one that changes its control, resizing it to fit the buttons it drew.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWColor;
using IWCompButton32;
using IWCompButtonWAP;
using IWCompEdit32;
using IWCompRadioButton32;
using IWCompRadioButtonWAP;
using IWCompRectangle32;
using IWContainerBorderOptions;
using IWControl;
using IWCSStdCtrls;
using IWDBStdCtrls;
using IWGridCommon;
using IWHTMLControls32;
using IWRegion;
using IWRegion32;
using SWSystem;
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace IWDsnPaintHandlers
{
	public partial class TIWPaintHandlerImageWAP : IWDsnPaint.TIWPaintHandlerDsn
	{
		public TIWPaintHandlerImageWAP(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}

		static TIWPaintHandlerImageWAP()
		{
			// `RunClassConstructor` runs the unit type's static initialiser if it has not run yet,
			// so unit-level setup is complete before this painter is first touched; the other
			// painters below repeat this pattern.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerCSNavigator : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Draws each navigator button whose bit is set in `VisibleButtons`, always in this fixed
		/// order: First, Prior, Next, Last, Insert, Delete, Edit, Post, Cancel, Refresh. Each
		/// button is an `ImageWidth` by `ImageHeight` cell placed at (x, y). After each drawn
		/// button the position advances, so hidden buttons leave no gap. When the control is not
		/// aligned, the final x or y becomes the control's width or height.
		/// </summary>
		public override void Paint()
		{
			int x;
			TIWCSCustomNavigator AXControl;
			int y;
			int HInc;
			int VInc;
			TRect R;
			IntPtr Instance;
			Borland.Vcl.TBitmap BM;
			Borland.Vcl.TCanvas CC;
			Borland.Vcl.TCanvas BC;
			x = 0;
			AXControl = (TIWCSCustomNavigator)this.Control;
			y = 0;
			VInc = 0;
			HInc = 0;
			// Despite their names, `VInc` is added to x and `HInc` to y. Horizontal layout steps
			// right by the image width plus a 2 px gap; vertical layout steps down by the image
			// height plus 2.
			switch (AXControl.Orientation)
			{
				case TIWOrientation.orHorizontal:
					VInc = AXControl.ImageWidth + 2;
					HInc = 0;
					break;

				case TIWOrientation.orVertical:
					VInc = 0;
					HInc = AXControl.ImageHeight + 2;
					break;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbFirst) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);
				// The arrow is drawn inside the rectangle `DrawButton` returned, inset 3 px on
				// three sides and 4 px at the bottom.
				DrawArrow(Borland.Vcl.Units.Types.Rect(R.Left + 3, R.Top + 3, R.Right - 3, R.Bottom - 4),
					IWDsnPaint.TArrowDirection.adLeft);
				// A vertical bar 5 px inside the left edge turns the left arrow into a "go to
				// first" glyph.
				this.ControlCanvas.MoveTo(R.Left + 5, R.Top + 5);
				this.ControlCanvas.LineTo(R.Left + 5, R.Bottom - 5);
				x = x + VInc;
				y = y + HInc;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbPrior) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);
				DrawArrow(Borland.Vcl.Units.Types.Rect(R.Left + 3, R.Top + 3, R.Right - 3, R.Bottom - 4),
					IWDsnPaint.TArrowDirection.adLeft);
				x = x + VInc;
				y = y + HInc;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbNext) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);
				DrawArrow(Borland.Vcl.Units.Types.Rect(R.Left + 3, R.Top + 3, R.Right - 3, R.Bottom - 4), IWDsnPaint.TArrowDirection.adRight);
				x = x + VInc;
				y = y + HInc;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbLast) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);
				DrawArrow(Borland.Vcl.Units.Types.Rect(R.Left + 3, R.Top + 3, R.Right - 3, R.Bottom - 4), IWDsnPaint.TArrowDirection.adRight);
				// A matching bar 5 px inside the right edge marks "go to last".
				this.ControlCanvas.MoveTo(R.Right - 5, R.Top + 5);
				this.ControlCanvas.LineTo(R.Right - 5, R.Bottom - 5);
				x = x + VInc;
				y = y + HInc;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbInsert) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);

				// The plus sign is two overlapping black rectangles measured from the cell origin
				// (x, y), not from `R`: a 3×10 upright bar and a 9×4 cross bar.
				CC = this.ControlCanvas;
				CC.Brush.Color = TColor.clBlack;
				CC.Rectangle(x + 9, y + 6, x + 12, y + 16);
				CC.Rectangle(x + 6, y + 9, x + 15, y + 13);
				x = x + VInc;
				y = y + HInc;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbDelete) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);
				BC = this.ControlCanvas;
				BC.Brush.Color = TColor.clBlack;
				// A single 10×4 horizontal bar forms the minus sign, at the same height as the
				// plus sign's cross bar.
				BC.Rectangle(x + 6, y + 9, x + 16, y + 13);
				x = x + VInc;
				y = y + HInc;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbEdit) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);
				// The Edit button shows an up arrow, using slightly different insets from the
				// other arrow buttons.
				DrawArrow(Borland.Vcl.Units.Types.Rect(R.Left + 2, R.Top + 3, R.Right - 3, R.Bottom - 2), IWDsnPaint.TArrowDirection.adUp);
				x = x + VInc;
				y = y + HInc;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbPost) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);
				// The Post, Cancel and Refresh glyphs are bitmaps loaded by resource name from
				// whichever module holds them. The `finally` block frees the bitmap even if
				// finding or loading the resource throws.
				BM = new Borland.Vcl.TBitmap();
				try
				{
					Instance = SWSystem.Units.SWSystem.FindInstanceContainingResource("IW_POST", 2);
					BM.LoadFromResourceName(Instance, "IW_POST");
					// Post is drawn 3 px down, while Cancel and Refresh use 1 px; each glyph is 2
					// px in from the cell's left edge.
					this.ControlCanvas.Draw(x + 2, y + 3, BM);
				}

				finally
				{
					BM.Free();
				}

				x = x + VInc;
				y = y + HInc;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbCancel) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);
				BM = new Borland.Vcl.TBitmap();
				try
				{
					Instance = SWSystem.Units.SWSystem.FindInstanceContainingResource("IW_CANCEL", 2);
					BM.LoadFromResourceName(Instance, "IW_CANCEL");
					this.ControlCanvas.Draw(x + 2, y + 1, BM);
				}

				finally
				{
					BM.Free();
				}

				x = x + VInc;
				y = y + HInc;
			}

			if ((AXControl.VisibleButtons & TButtonSet.nbRefresh) != 0)
			{
				R = DrawButton(Borland.Vcl.Units.Types.Rect(x, y, x + AXControl.ImageWidth, y + AXControl.ImageHeight), x, false, false);
				BM = new Borland.Vcl.TBitmap();
				try
				{
					Instance = SWSystem.Units.SWSystem.FindInstanceContainingResource("IW_REFRESH", 2);
					BM.LoadFromResourceName(Instance, "IW_REFRESH");
					this.ControlCanvas.Draw(x + 2, y + 1, BM);
				}

				finally
				{
					BM.Free();
				}

				x = x + VInc;
				y = y + HInc;
			}

			// The size is written back only when `Align` is `alNone`. The new size includes the
			// trailing 2 px gap after the last button. For example, three horizontal buttons with
			// `ImageWidth` 20 give x = 3 × 22 = 66, so `Width` becomes 66. If no buttons are
			// visible, the size becomes 0.
			if (AXControl.Align == Borland.Vcl.TAlign.alNone)
				switch (AXControl.Orientation)
				{
					case IWDBStdCtrls.TIWOrientation.orHorizontal:
						AXControl.Width = x;
						break;

					case IWDBStdCtrls.TIWOrientation.orVertical:
						AXControl.Height = y;
						break;
				}
		}

		static TIWPaintHandlerCSNavigator()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerCSNavigator(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}

	public partial class TIWPaintHandlerButton32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Draws the button frame 1 px short of the right and bottom edges, then centres the
		/// caption in the returned face. The offsets are measured from 0 and clamped at 0, so a
		/// caption wider than the face starts at the left edge rather than at a negative position.
		/// For example, a face 75 px wide with a 35 px caption gives x = 20.
		/// </summary>
		public override void Paint()
		{
			TIWCustomButton32 AXControl = (TIWCustomButton32)this.Control;
			Borland.Vcl.TCanvas C = this.ControlCanvas;
			TRect R = DrawButton(Borland.Vcl.Units.Types.Rect(0, 0, AXControl.Width - 1, AXControl.Height - 1), 1, false, false);
			C.Brush.Style = TBrushStyle.bsClear;
			C.FillRect(R);
			C.TextRect(R, Borland.Vcl.Units.Math.Max(0, ((R.Right - R.Left) - C.TextWidth(AXControl.Caption)) / 2),
				Borland.Vcl.Units.Math.Max(0, ((R.Bottom - R.Top) - C.TextHeight(AXControl.Caption)) / 2), AXControl.Caption);
		}

		static TIWPaintHandlerButton32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerButton32(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerList32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Lists every item on its own line, with the line height taken from the first item's text
		/// height. Numbered lists prefix the 1-based index, giving "1 apple"; otherwise each line
		/// starts with "* ". An empty list instead gets a silver outline and the class-named
		/// resource icon, centred as a 24×24 image. For example, a 100×50 control puts the icon at
		/// (38, 13).
		/// </summary>
		public override void Paint()
		{
			int I;
			TIWList32 AXControl = (TIWList32)this.Control;
			Borland.Vcl.TCanvas C = this.ControlCanvas;
			SetTransparent();
			SetCanvasFont(AXControl.WebFont);
			if (AXControl.Items.Count > 0)
			{
				// Every row is spaced by this one height, so items in a taller font can overlap
				// the next row.
				int H = C.TextHeight(AXControl.Items.get_Strings(0));
				int T = 0;
				for (I = T; I <= (AXControl.Items.Count - 1); I++)
				{
					string S = AXControl.Items.get_Strings(I);
					if (AXControl.Numbered)
						S = Borland.Vcl.Units.SysUtils.IntToStr(I + 1) + " " + S;
					else
						S = "* " + S;
					C.TextOut(0, I * H, S);
				}
			}
			else
			{
				DrawOutline(TColor.clSilver);
				DrawResource(TControl.ClassName(Borland.Delphi.TObjectHelper.ClassType(this.Control)), (this.Control.Width - 24) / 2, (this.Control.Height - 24) / 2);
			}
		}

		static TIWPaintHandlerList32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerList32(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}

	public partial class TIWPaintHandlerLink32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Draws the caption at the top-left corner with a clear brush, adding underline to
		/// whatever font style `SetCanvasFont` applied.
		/// </summary>
		public override void Paint()
		{
			Borland.Vcl.TCanvas C;
			TIWLinkBase32 AXControl = (TIWLinkBase32)this.Control;
			C = this.ControlCanvas;
			SetCanvasFont(AXControl.WebFont);
			C.Brush.Style = TBrushStyle.bsClear;
			C.Font.Style = C.Font.Style | TFontStyles.fsUnderline;
			C.TextOut(0, 0, AXControl.Caption);
		}

		static TIWPaintHandlerLink32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerLink32(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRadioButton32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// A control of another type falls back to the base painter. Otherwise, the checked or
		/// unchecked radio image is drawn at x = 2 and the caption at x = 16, both vertically
		/// centred using the height of "O". For example, with height 21 and text height 13, both
		/// are drawn at y = 4.
		/// </summary>
		public override void Paint()
		{
			Borland.Vcl.TCanvas C;
			if (!(this.Control is TIWRadioButton32))
			{
				base.Paint();
				return;
			}

			TIWRadioButton32 AXControl = (TIWRadioButton32)this.Control;
			C = this.ControlCanvas;
			C.Pen.Color = TColor.clBlack;
			C.Brush.Color = TColor.clDefault;
			C.Pen.Style = TPenStyle.psSolid;
			C.Brush.Style = TBrushStyle.bsClear;
			SetCanvasFont(AXControl.WebFont);
			int X = (AXControl.Height - C.TextHeight("O")) / 2;
			DrawResource(SWSystem.Units.SWSystem.iif(AXControl.Checked, "RadioButtonChecked", "RadioButtonUnchecked"), 2, X);
			C.TextOut(16, X, AXControl.Caption);
		}

		static TIWPaintHandlerRadioButton32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerRadioButton32(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRectangle32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Fills the whole control black, then places the text according to `Alignment` and
		/// `VAlign`. Without a matching case, the text stays at (`BorderWidth`, `BorderWidth`).
		/// </summary>
		public override void Paint()
		{
			TIWCustomRectangle32 AXControl = (TIWCustomRectangle32)this.Control;
			Borland.Vcl.TCanvas C = this.ControlCanvas;
			C.Brush.Color = TColor.clBlack;
			C.Brush.Style = TBrushStyle.bsSolid;
			C.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, AXControl.Width, AXControl.Height));
			C.Brush.Style = TBrushStyle.bsClear;
			SetCanvasFont(AXControl.WebFont);
			// An unset or all-bits-set font colour would not show on the black fill. The canvas
			// draws it in white; the component's WebFont.Color is left as it is.
			if (IWColor.Units.IWColor.toTColor(AXControl.WebFont.Color) == TColor.clNone || ((uint)IWColor.Units.IWColor.toTColor(AXControl.WebFont.Color) == uint.MaxValue))
				C.Font.Color = TColor.clWhite;
			// `Right` and `Bottom` here hold the text's width and height, not corner coordinates;
			// only `Left` and `Top` are used as the draw position.
			TRect R = Borland.Vcl.Units.Types.Rect(AXControl.BorderWidth, AXControl.BorderWidth, C.TextWidth(AXControl.Text), C.TextHeight(AXControl.Text));
			// Right alignment leaves `BorderWidth` at the right edge. Centring subtracts the
			// border only once. For example, with width 200, border 2 and text width 50, centring
			// gives Left = (200 − 2 − 50) / 2 = 74.
			switch (AXControl.Alignment)
			{
				case TAlignment.taRightJustify:
					R.Left = this.Control.Width - AXControl.BorderWidth - R.Right;
					break;

				case TAlignment.taCenter:
					R.Left = ((this.Control.Width - AXControl.BorderWidth) - R.Right) / 2;
					break;
			}

			// Middle centres without regard to the border. Bottom leaves `BorderWidth` below the
			// text. Baseline puts the text flush with the bottom edge. Top pushes the text down by
			// the border.
			switch (AXControl.VAlign)
			{
				case TIWGridVAlign.vaMiddle:
					R.Top = ((this.Control.Height - R.Bottom)) / 2;
					break;

				case TIWGridVAlign.vaBottom:
					R.Top = this.Control.Height - AXControl.BorderWidth - R.Bottom;
					break;

				case TIWGridVAlign.vaBaseline:
					R.Top = this.Control.Height - R.Bottom;
					break;

				case TIWGridVAlign.vaTop:
					R.Top = 0 + AXControl.BorderWidth;
					break;
			}

			C.TextOut(R.Left, R.Top, AXControl.Text);
		}

		static TIWPaintHandlerRectangle32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerRectangle32(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerFile32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Draws a file input as a sunken edit box on the left with a "Browse..." button on the
		/// right. The button's width is a quarter of the control, capped at 75 px. Both parts share
		/// a height of at most 23 px, kept 2 px short of the control per side, and are vertically
		/// centred. For example, a 200×30 control gives W = 50, H = 23 and Y = 3. The button
		/// rectangle (150,3,200,26) is shrunk 4 px horizontally to (154,3,196,26), and the box's
		/// interior fill is (2,5,148,24).
		/// </summary>
		public override void Paint()
		{
			if (!(this.Control is TIWFile32))
			{
				base.Paint();
				return;
			}

			TIWFile32 AXControl = (TIWFile32)this.Control;
			int Y, H, W;
			TRect R;
			Borland.Vcl.TCanvas C = this.ControlCanvas;
			W = Borland.Vcl.Units.Math.Min(AXControl.Width / 4, 75);
			SetCanvasFont(AXControl.WebFont);
			H = Borland.Vcl.Units.Math.Min(23, (this.Control.Height - 4));
			Y = (((this.Control.Height - H)) / 2);
			R = Borland.Vcl.Units.Types.Rect(this.Control.Width - W, Y, this.Control.Width, Y + H);
			Borland.Vcl.Units.Windows.InflateRect(ref R, -4, 0);
			ButtonWithColor(this, IWColor.Units.IWColor.fromTColor(TColor.clBtnFace), this.ControlCanvas, R, "Browse...");
			// Only the right and bottom sides are passed, as a silver 1 px frame.
			Draw3DBox(Borland.Vcl.Units.Types.Rect(0, Y, this.Control.Width - W, Y + H), 1, TColor.clSilver,
				IWDsnPaint.TSidesSet.ssRight | IWDsnPaint.TSidesSet.ssBottom);
			C.Brush.Style = TBrushStyle.bsSolid;
			// The box interior uses the control's `BGColor` unless it is `clDefault` or all bits
			// set, in which case it is white.
			if ((IWColor.Units.IWColor.toTColor(AXControl.BGColor) != TColor.clDefault) &&
				((uint)IWColor.Units.IWColor.toTColor(AXControl.BGColor) != uint.MaxValue))
				C.Brush.Color = IWColor.Units.IWColor.toTColor(AXControl.BGColor);
			else
				C.Brush.Color = TColor.clWhite;
			this.ControlCanvas.FillRect(Borland.Vcl.Units.Types.Rect(2, Y + 2, this.Control.Width - W - 2, Y + H - 2));
		}

		static TIWPaintHandlerFile32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerFile32(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}

		/// <summary>
		/// Draws a button frame in `ARect` and fills the face returned by `DrawButton` with
		/// `AColor`, or with `clBtnFace` when `AColor` is `clDefault` or all bits set. The caption
		/// is centred in the face. Unlike the `Button32` painter, the offsets here are absolute and
		/// clamped to the face's left and top edges, so oversized text starts at the corner.
		/// Clearing `TextFlags` first means no canvas text flags carry over into `TextRect`.
		/// </summary>
		private static void ButtonWithColor([In] TIWPaintHandlerFile32 Self, TColor AColor, Borland.Vcl.TCanvas ACanvas, TRect ARect, string ACaption)
		{
			ARect = Self.DrawButton(ARect, 1, false, false);
			if (IWColor.Units.IWColor.toTColor(AColor) == TColor.clDefault || ((uint)IWColor.Units.IWColor.toTColor(AColor) == uint.MaxValue))
				ACanvas.Brush.Color = TColor.clBtnFace;
			else
				ACanvas.Brush.Color = IWColor.Units.IWColor.toTColor(AColor);
			ACanvas.FillRect(ARect);
			ACanvas.TextFlags = 0;
			ACanvas.TextRect(ARect, Borland.Vcl.Units.Math.Max(ARect.Left, ARect.Left + ((ARect.Right - ARect.Left) - ACanvas.TextWidth(ACaption)) / 2),
				Borland.Vcl.Units.Math.Max(ARect.Top, ARect.Top + ((ARect.Bottom - ARect.Top) - ACanvas.TextHeight(ACaption)) / 2), ACaption);
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRegion : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Fills the client area with the region's `Color`, or white when unset. It then draws a
		/// border in the `BorderOptions` style, colour and pixel width. An unset border colour
		/// falls back to the fill colour, so such a border blends in.
		/// </summary>
		public override void Paint()
		{
			int BorderWidth;
			TColor BrdColor;
			TRect R;
			TIWCustomRegion AXControl = (TIWCustomRegion)this.Control;
			TColor FillColor = AXControl.Color;
			Borland.Vcl.TCanvas C = this.ControlCanvas;
			if ((IWColor.Units.IWColor.toTColor(FillColor) != TColor.clDefault) && ((uint)IWColor.Units.IWColor.toTColor(FillColor) != uint.MaxValue))
				C.Brush.Color = IWColor.Units.IWColor.toTColor(FillColor);
			else
				C.Brush.Color = TColor.clWhite;
			C.Brush.Style = TBrushStyle.bsSolid;
			R = AXControl.ClientRect;
			C.FillRect(R);
			if ((IWColor.Units.IWColor.toTColor(AXControl.BorderOptions.Color) != TColor.clDefault) &&
				((uint)IWColor.Units.IWColor.toTColor(AXControl.BorderOptions.Color) != uint.MaxValue))
				BrdColor = IWColor.Units.IWColor.toTColor(AXControl.BorderOptions.Color);
			else
				BrdColor = IWColor.Units.IWColor.toTColor(FillColor);
			BorderWidth = AXControl.BorderOptions.PixelWidth;
			C.Pen.Width = BorderWidth;
			C.Pen.Style = TPenStyle.psSolid;
			C.Pen.Color = BrdColor;
			R = Borland.Vcl.Units.Types.Rect(0, 0, this.Control.Width, this.Control.Height);
			// The rectangle is shrunk by half the pen width because a pen stroke straddles its
			// path. For example, a 4 px border is inset 2 px so the full stroke stays inside the
			// control.
			Borland.Vcl.Units.Windows.InflateRect(ref R, 0 - BorderWidth / 2, 0 - BorderWidth / 2);
			// A border width of 0 draws no border, whatever the style.
			if (C.Pen.Width > 0)
				switch (AXControl.BorderOptions.Style)
				{
					case TIWContainerBorderStyle.cbsNone:
					case TIWContainerBorderStyle.cbsHidden:
						break;

					case TIWContainerBorderStyle.cbsDotted:
						{
							C.Pen.Style = TPenStyle.psDot;
							C.Rectangle(R);
							break;
						}

					case TIWContainerBorderStyle.cbsDashed:
						{
							C.Pen.Style = TPenStyle.psDash;
							C.Rectangle(R);
							break;
						}

					case TIWContainerBorderStyle.cbsSolid:
						{
							C.Rectangle(R);
							break;
						}

					case TIWContainerBorderStyle.cbsDouble:
						{
							// A double border uses two strokes a third of `BorderWidth` thick. The
							// outer stroke is inset by that thickness and the inner one by a third
							// plus 1. For example, `BorderWidth` 6 gives a 2 px pen, with
							// rectangles inset 2 and 3 px.
							C.Pen.Width = BorderWidth / 3;
							R = Borland.Vcl.Units.Types.Rect(0, 0, this.Control.Width, this.Control.Height);
							Borland.Vcl.Units.Windows.InflateRect(ref R, 0 - C.Pen.Width, 0 - C.Pen.Width);
							C.Rectangle(R);
							R = Borland.Vcl.Units.Types.Rect(0, 0, this.Control.Width, this.Control.Height);
							Borland.Vcl.Units.Windows.InflateRect(ref R, 0 - ((BorderWidth) / 3 + 1), 0 - ((BorderWidth) / 3 + 1));
							C.Rectangle(R);
							break;
						}

					case TIWContainerBorderStyle.cbsGroove:
						{
							// A groove is built from two 3D boxes, each half the border width. The
							// outer one covers the right and bottom sides; the inner one, inset by
							// that half width, covers the left and top sides.
							R = Borland.Vcl.Units.Types.Rect(0, 0, this.Control.Width, this.Control.Height);
							Draw3DBox(R, BorderWidth / 2, BrdColor, IWDsnPaint.TSidesSet.ssRight | IWDsnPaint.TSidesSet.ssBottom);
							Borland.Vcl.Units.Windows.InflateRect(ref R, 0 - BorderWidth / 2, 0 - BorderWidth / 2);
							Draw3DBox(R, BorderWidth / 2, BrdColor, IWDsnPaint.TSidesSet.ssLeft | IWDsnPaint.TSidesSet.ssTop);
							break;
						}

					case TIWContainerBorderStyle.cbsRidge:
						{
							R = Borland.Vcl.Units.Types.Rect(0, 0, this.Control.Width, this.Control.Height);
							// Ridge, inset and outset are all drawn the same way here, as one
							// right/bottom 3D box of the full width. They use
							// `BorderOptions.Color` directly, without the fill-colour fallback
							// applied to `BrdColor`.
							Draw3DBox(R, BorderWidth, IWColor.Units.IWColor.toTColor(AXControl.BorderOptions.Color), IWDsnPaint.TSidesSet.ssRight | IWDsnPaint.TSidesSet.ssBottom);
							break;
						}

					case TIWContainerBorderStyle.cbsInset:
						{
							R = Borland.Vcl.Units.Types.Rect(0, 0, this.Control.Width, this.Control.Height);
							Draw3DBox(R, BorderWidth, IWColor.Units.IWColor.toTColor(AXControl.BorderOptions.Color), IWDsnPaint.TSidesSet.ssRight | IWDsnPaint.TSidesSet.ssBottom);
							break;
						}

					case TIWContainerBorderStyle.cbsOutset:
						{
							R = Borland.Vcl.Units.Types.Rect(0, 0, this.Control.Width, this.Control.Height);
							Draw3DBox(R, BorderWidth, IWColor.Units.IWColor.toTColor(AXControl.BorderOptions.Color), IWDsnPaint.TSidesSet.ssRight | IWDsnPaint.TSidesSet.ssBottom);
							break;
						}
				}
		}

		static TIWPaintHandlerRegion()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerRegion(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}

	public partial class TIWPaintHandlerRegion32 : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Always fills the client area white and outlines the full control bounds. The outline
		/// uses the canvas's pen as it stands, since nothing here sets it.
		/// </summary>
		public override void Paint()
		{
			TIWCustomRegion32 AXControl = (TIWCustomRegion32)this.Control;
			Borland.Vcl.TCanvas C = this.ControlCanvas;
			C.Brush.Color = TColor.clWhite;
			C.Brush.Style = TBrushStyle.bsSolid;
			TRect R = AXControl.ClientRect;
			C.FillRect(R);
			R = Borland.Vcl.Units.Types.Rect(0, 0, this.Control.Width, this.Control.Height);
			C.Rectangle(R);
		}

		static TIWPaintHandlerRegion32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerRegion32(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRadioButtonWAP : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Works like the `RadioButton32` painter, but does not call `SetCanvasFont`. The centring
		/// height of "O" and the caption are therefore measured and drawn in whatever font the
		/// canvas already has.
		/// </summary>
		public override void Paint()
		{
			Borland.Vcl.TCanvas C;
			if (!(this.Control is TIWRadioButtonWAP))
			{
				base.Paint();
				return;
			}

			TIWRadioButtonWAP AXControl = (TIWRadioButtonWAP)this.Control;
			C = this.ControlCanvas;
			C.Pen.Color = TColor.clBlack;
			C.Brush.Color = TColor.clDefault;
			C.Pen.Style = TPenStyle.psSolid;
			C.Brush.Style = TBrushStyle.bsClear;
			int Y = (AXControl.Height - C.TextHeight("O")) / 2;
			DrawResource(SWSystem.Units.SWSystem.iif(AXControl.Checked, "RadioButtonChecked", "RadioButtonUnchecked"), 2, Y);
			C.TextOut(16, Y, AXControl.Caption);
		}

		static TIWPaintHandlerRadioButtonWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerRadioButtonWAP(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}

	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerButtonWAP : IWDsnPaint.TIWPaintHandlerDsn
	{
		/// <summary>
		/// Works the same way as the `Button32` painter: a frame inset 1 px on the right and
		/// bottom, with the caption centred in the face using offsets from 0 clamped at 0.
		/// </summary>
		public override void Paint()
		{
			TIWCustomButtonWAP AXControl = (TIWCustomButtonWAP)this.Control;
			Borland.Vcl.TCanvas C = this.ControlCanvas;
			TRect R = DrawButton(Borland.Vcl.Units.Types.Rect(0, 0, AXControl.Width - 1, AXControl.Height - 1), 1, false, false);
			C.Brush.Style = TBrushStyle.bsClear;
			C.FillRect(R);
			C.TextRect(R, Borland.Vcl.Units.Math.Max(0, ((R.Right - R.Left) - C.TextWidth(AXControl.Caption)) / 2),
				Borland.Vcl.Units.Math.Max(0, ((R.Bottom - R.Top) - C.TextHeight(AXControl.Caption)) / 2), AXControl.Caption);
		}

		static TIWPaintHandlerButtonWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnPaintHandlers).TypeHandle);
		}

		public TIWPaintHandlerButtonWAP(Borland.Vcl.TControl AControl)
			: base(AControl)
		{
		}
	}
}
