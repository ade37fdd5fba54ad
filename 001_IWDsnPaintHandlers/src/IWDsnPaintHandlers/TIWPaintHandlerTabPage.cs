/*
 * Paints a tab page at design time by drawing its frame only when it is its parent's active page.
 * The tab offsets are recomputed with the same width and gap rules as the tab strip, walking Pages
 * in its stored order, and the frame leaves a gap under this page's tab so that the tab and the
 * page appear as one outline.
 */
using System.Runtime.CompilerServices;
using IWDsnPaint;
using Borland.Vcl;
using IWCompTabControl;

namespace IWDsnPaintHandlers
{
    public partial class TIWPaintHandlerTabPage : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            checked
            {
                TIWTabPage tabPage = (TIWTabPage)Control;
                // The page's Parent must be a TIWTabControl; any other parent makes this cast
                // throw InvalidCastException.
                TIWTabControl tabControl = (TIWTabControl)tabPage.Parent;
                int tabLeft = 1;
                for (int index = 0; index <= tabControl.Pages.Count - 1; index++)
                {
                    int tabWidth = base.ControlCanvas.TextWidth((tabControl.Pages.get_Items(index) as TIWTabPage).Title) + 4;
                    // The frame is drawn only when the active index falls on this page itself;
                    // otherwise the page stays blank.
                    if (tabControl.ActivePage == index && object.Equals(tabControl.Pages.get_Items(index), tabPage))
                    {
                        TCanvas controlCanvas = base.ControlCanvas;
                        controlCanvas.Pen.Color = TColor.clBlack;
                        controlCanvas.Pen.Style = TPenStyle.psSolid;
                        // The path starts at the tab's left edge, runs around the left, bottom and
                        // right sides of the page, and ends at the tab's right edge, leaving the
                        // top open under the tab.
                        controlCanvas.MoveTo(tabLeft, 0);
                        controlCanvas.LineTo(1, 0);
                        controlCanvas.LineTo(1, tabPage.Height - 1);
                        controlCanvas.LineTo(tabPage.Width - 1, tabPage.Height - 1);
                        controlCanvas.LineTo(tabPage.Width - 1, 0);
                        controlCanvas.LineTo(tabLeft + tabWidth - 1, 0);
                        break;
                    }
                    tabLeft = tabLeft + tabWidth + 3;
                }
            }
        }

        static TIWPaintHandlerTabPage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerTabPage(TControl AControl)
            : base(AControl)
        {
        }
    }
}
