/*
 * Paints a tab control's tab strip at design time. The pages are copied into a list and sorted
 * with TabOrderCompare, and then each tab is drawn from left to right as a box 20 pixels high, as
 * wide as its title plus 4, with 3 pixels between tabs. Only the tab whose sorted position equals
 * ActivePage is left open at the bottom, so it can join the page frame that the tab page handler
 * draws.
 */
namespace IWDsnPaintHandlers
{
    using System.Runtime.CompilerServices;
    using IWDsnPaint;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWCompTabControl;

    public partial class TIWPaintHandlerTabControl : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            int index;
            int tabWidth;
            TIWTabControl tabControl = (TIWTabControl)Control;
            TCanvas controlCanvas = ControlCanvas;
            // The brush colour and style here are set on the tab control's own Brush, not on the
            // canvas brush.
            tabControl.Brush.Style = TBrushStyle.bsSolid;
            checked
            {
                // A colour of clNone or -1 has no concrete value, so the brush falls back to
                // white.
                if (IWColor.Units.IWColor.toTColor(tabControl.WebColor) != TColor.clNone && (int)IWColor.Units.IWColor.toTColor(tabControl.WebColor) != -1)
                {
                    tabControl.Brush.Color = IWColor.Units.IWColor.toTColor(tabControl.WebColor);
                }
                else
                {
                    tabControl.Brush.Color = TColor.clWhite;
                }
                tabControl.Brush.Style = TBrushStyle.bsSolid;
                controlCanvas.Pen.Width = 1;
                controlCanvas.Pen.Style = TPenStyle.psSolid;
                controlCanvas.Pen.Color = TColor.clBlack;
                TList pageList = new TList();
                try
                {
                    for (index = 0; index <= tabControl.Pages.Count - 1; index++)
                    {
                        // The pages are collected into a separate list so they can be sorted by
                        // tab order without changing the Pages collection.
                        pageList.Add(tabControl.Pages.get_Items(index) as TIWTabPage);
                    }
                    pageList.Sort(new TListSortCompare(IWCompTabControl.Units.IWCompTabControl.TabOrderCompare));
                    int tabLeft = 1;
                    for (index = 0; index <= pageList.Count - 1; index++)
                    {
                        string title = (pageList.get_Items(index) as TIWTabPage).Title;
                        tabWidth = controlCanvas.TextWidth(title) + 4;
                        // With titles 30 and 50 pixels wide, the first tab spans x 1 to 35 and the
                        // second spans 38 to 92.
                        TRect boxRect = Types.Rect(tabLeft, 0, tabLeft + tabWidth, 20);
                        controlCanvas.MoveTo(boxRect.Left, boxRect.Bottom);
                        controlCanvas.LineTo(boxRect.Left, boxRect.Top);
                        controlCanvas.LineTo(boxRect.Right, boxRect.Top);
                        controlCanvas.LineTo(boxRect.Right, boxRect.Bottom);
                        // The comparison uses the position in the sorted list, so ActivePage is
                        // treated as an index in tab order.
                        if (tabControl.ActivePage != index)
                        {
                            controlCanvas.LineTo(boxRect.Left, boxRect.Bottom);
                        }
                        controlCanvas.TextOut(boxRect.Left + 2, boxRect.Top + 2, title);
                        tabLeft = tabLeft + tabWidth + 3;
                    }
                }
                finally
                {
                    // The list is freed in the finally block, so it is released even if drawing
                    // throws.
                    object o = pageList;
                    SysUtils.FreeAndNil(ref o);
                    pageList = o as TList;
                }
            }
        }

        static TIWPaintHandlerTabControl()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerTabControl(TControl AControl)
            : base(AControl)
        {
        }
    }
}
