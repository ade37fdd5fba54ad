/*
 * Design-time painters for a tab control, a tab page, a radio group and a rectangle. Each one
 * casts Control to its own type and draws on ControlCanvas with the base helpers. The tab control
 * and the tab page use the same layout rule: tabs start at x=1, each is its title width plus 4
 * wide, and a 3-pixel gap follows each one. The page leaves a gap in its top edge where that rule
 * places the active tab, so changing the rule in one class means changing it in the other.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public class TIWPaintHandlerTabControl : IWDsnPaint.TIWPaintHandlerDsn
	{
		public override void Paint()
		{
			int i;
			int tabLeft;
			IWCompTabControl.TIWTabControl tabControl = (IWCompTabControl.TIWTabControl)Control;
			TCanvas canvas = ControlCanvas;
			((TWinControl)tabControl).Brush.Style = TBrushStyle.bsSolid;
			// The web colour goes on the control's own brush; white is used when the colour is
			// none or undefined.
			if (IWColor.Units.IWColor.toTColor(tabControl.WebColor) != ColorNone && IWColor.Units.IWColor.toTColor(tabControl.WebColor) != ColorUndefined)
			{
				((TWinControl)tabControl).Brush.Color = IWColor.Units.IWColor.toTColor(tabControl.WebColor);
			}
			else
			{
				((TWinControl)tabControl).Brush.Color = ColorWhite;
			}
			((TWinControl)tabControl).Brush.Style = TBrushStyle.bsSolid;
			canvas.Pen.Width = 1;
			canvas.Pen.Style = TPenStyle.psSolid;
			canvas.Pen.Color = ColorBlack;
			// The pages are copied into a separate list so they can be sorted by tab order without
			// reordering tabControl.Pages. The list is freed in finally.
			TList pages = new TList();
			try
			{
				for (i = 0; i <= tabControl.Pages.Count - 1; i++)
				{
					pages.Add(tabControl.Pages.get_Items(i) as IWCompTabControl.TIWTabPage);
				}
				pages.Sort(new TListSortCompare(IWCompTabControl.Units.IWCompTabControl.TabOrderCompare));
				tabLeft = 1;
				for (i = 0; i <= pages.Count - 1; i++)
				{
					string title = (pages.get_Items(i) as IWCompTabControl.TIWTabPage).Title;
					int tabWidth = canvas.TextWidth(title) + 4;
					// Tabs are 20 px tall. A title 40 px wide spans x=1 to 45, and the next tab
					// starts at 48.
					TRect tabRect = Borland.Vcl.Units.Types.Rect(tabLeft, 0, tabLeft + tabWidth, 20);
					canvas.MoveTo(tabRect.Left, tabRect.Bottom);
					canvas.LineTo(tabRect.Left, tabRect.Top);
					canvas.LineTo(tabRect.Right, tabRect.Top);
					canvas.LineTo(tabRect.Right, tabRect.Bottom);
					// ActivePage is compared with the position in the sorted list. Only inactive
					// tabs get a closed bottom edge, so the active tab stays open toward its page.
					if (tabControl.ActivePage != i)
					{
						canvas.LineTo(tabRect.Left, tabRect.Bottom);
					}
					canvas.TextOut(tabRect.Left + 2, tabRect.Top + 2, title);
					tabLeft = tabLeft + tabWidth + 3;
				}
			}
			finally
			{
				object pagesObject = pages;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref pagesObject);
			}
		}

		public TIWPaintHandlerTabControl(TControl AControl) : base(AControl)
		{
		}
	}

	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public class TIWPaintHandlerTabPage : IWDsnPaint.TIWPaintHandlerDsn
	{
		public override void Paint()
		{
			IWCompTabControl.TIWTabPage page = (IWCompTabControl.TIWTabPage)Control;
			IWCompTabControl.TIWTabControl tabControl = (IWCompTabControl.TIWTabControl)((TControl)page).Parent;
			int tabLeft = 1;
			// Widths are summed in Pages order. The frame is drawn only if this page is the active
			// one, and it runs from the tab's left edge around the page to the tab's right edge,
			// leaving the top open under the tab.
			for (int i = 0; i <= tabControl.Pages.Count - 1; i++)
			{
				int tabWidth = ControlCanvas.TextWidth((tabControl.Pages.get_Items(i) as IWCompTabControl.TIWTabPage).Title) + 4;
				if (tabControl.ActivePage == i && object.Equals(tabControl.Pages.get_Items(i), page))
				{
					TCanvas canvas = ControlCanvas;
					canvas.Pen.Color = ColorBlack;
					canvas.Pen.Style = TPenStyle.psSolid;
					canvas.MoveTo(tabLeft, 0);
					canvas.LineTo(1, 0);
					canvas.LineTo(1, ((TControl)page).Height - 1);
					canvas.LineTo(((TControl)page).Width - 1, ((TControl)page).Height - 1);
					canvas.LineTo(((TControl)page).Width - 1, 0);
					canvas.LineTo(tabLeft + tabWidth - 1, 0);
					break;
				}
				tabLeft = tabLeft + tabWidth + 3;
			}
		}

		public TIWPaintHandlerTabPage(TControl AControl) : base(AControl)
		{
		}
	}

	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public class TIWPaintHandlerRadioGroup : IWDsnPaint.TIWPaintHandlerDsn
	{
		public override void Paint()
		{
			IWExtCtrls.TIWRadioGroup radioGroup = (IWExtCtrls.TIWRadioGroup)Control;
			// A group with no items is drawn as the plain design outline.
			if (((TStrings)radioGroup.Items).Count == 0)
			{
				DrawOutline();
			}
			else
			{
				SetTransparent();
				TCanvas canvas = ControlCanvas;
				SetCanvasFont(radioGroup.WebFont);
				int left = 0;
				int top = 0;
				if (((TStrings)radioGroup.Items).Count > 0)
				{
					string firstItem = ((TStrings)radioGroup.Items).get_Strings(0);
					// Row height and column width come from the first item only. For example, a
					// text height of 13 gives a vertical step of 15.
					int itemHeight = Borland.Vcl.Units.Math.Max(canvas.TextHeight(firstItem), 12) + 2;
					int itemWidth = canvas.TextWidth(firstItem) + 18;
					for (int i = 0; i <= ((TStrings)radioGroup.Items).Count - 1; i++)
					{
						// The bitmap resource depends on whether this item is the ItemIndex, and
						// the item text starts 14 px to its right.
						DrawResource(
							SWSystem.Units.SWSystem.iif(radioGroup.ItemIndex == i, IWDsnPaint.StringLookup.GetString("", 1855180947), IWDsnPaint.StringLookup.GetString("", 1222137356)),
							left,
							top);
						canvas.TextOut(left + 14, top, ((TStrings)radioGroup.Items).get_Strings(i));
						if (radioGroup.Layout == IWBaseHTMLControl.TIWRadioGroupLayout.glVertical)
						{
							top = top + itemHeight;
						}
						else
						{
							left = left + itemWidth;
						}
					}
				}
			}
		}

		public TIWPaintHandlerRadioGroup(TControl AControl) : base(AControl)
		{
		}
	}

	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public class TIWPaintHandlerRectangle : IWDsnPaint.TIWPaintHandlerDsn
	{
		public override void Paint()
		{
			IWCompRectangle.TIWCustomRectangle rectangle = (IWCompRectangle.TIWCustomRectangle)Control;
			TCanvas canvas = ControlCanvas;
			TColor webColor = IWColor.Units.IWColor.toTColor(((IWControl.TIWCustomControl)rectangle).WebColor);
			int borderWidth = rectangle.BorderOptions.Width;
			// When there is a visible border, the whole area is filled with the border colour,
			// then the area inset by borderWidth is filled with the web colour, or white if there
			// is none.
			if (borderWidth > 0
				&& IWColor.Units.IWColor.toTColor(rectangle.BorderOptions.Color) != ColorNone
				&& IWColor.Units.IWColor.toTColor(rectangle.BorderOptions.Color) != ColorUndefined)
			{
				canvas.Brush.Style = TBrushStyle.bsSolid;
				canvas.Brush.Color = IWColor.Units.IWColor.toTColor(rectangle.BorderOptions.Color);
				canvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, ((TControl)rectangle).Width, ((TControl)rectangle).Height));
				if (webColor != ColorNone && webColor != ColorUndefined)
				{
					canvas.Brush.Color = webColor;
				}
				else
				{
					canvas.Brush.Color = ColorWhite;
				}
				canvas.FillRect(Borland.Vcl.Units.Types.Rect(borderWidth, borderWidth, ((TControl)rectangle).Width - borderWidth, ((TControl)rectangle).Height - borderWidth));
			}
			else if (webColor == ColorNone || webColor == ColorUndefined)
			{
				DrawOutline();
			}
			else
			{
				if (webColor != ColorNone && webColor != ColorUndefined)
				{
					canvas.Brush.Color = webColor;
				}
				else
				{
					canvas.Brush.Color = ColorWhite;
				}
				canvas.Brush.Style = TBrushStyle.bsSolid;
				canvas.Pen.Color = webColor;
				canvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, ((TControl)rectangle).Width, ((TControl)rectangle).Height));
			}
			SetCanvasFont(rectangle.WebFont);
			// Right and Bottom hold the text's width and height, not coordinates. With width 200,
			// border 2 and text width 50, right alignment gives Left 148 and centring gives 74.
			TRect textRect = Borland.Vcl.Units.Types.Rect(borderWidth + 1, borderWidth + 1, canvas.TextWidth(rectangle.Text), canvas.TextHeight(rectangle.Text));
			switch (rectangle.Alignment)
			{
				case TAlignment.taRightJustify:
					textRect.Left = ((TControl)rectangle).Width - borderWidth - textRect.Right;
					break;
				case TAlignment.taCenter:
					textRect.Left = (((TControl)rectangle).Width - borderWidth - textRect.Right) / 2;
					break;
			}
			switch (rectangle.VAlign)
			{
				case IWGridCommon.TIWGridVAlign.vaMiddle:
					// Vertical centring ignores the border, while bottom alignment subtracts it.
					textRect.Top = (((TControl)rectangle).Height - textRect.Bottom) / 2;
					break;
				case IWGridCommon.TIWGridVAlign.vaBottom:
					textRect.Top = ((TControl)rectangle).Height - borderWidth - textRect.Bottom;
					break;
			}
			canvas.TextOut(textRect.Left, textRect.Top, rectangle.Text);
		}

		public TIWPaintHandlerRectangle(TControl AControl) : base(AControl)
		{
		}
	}
}
