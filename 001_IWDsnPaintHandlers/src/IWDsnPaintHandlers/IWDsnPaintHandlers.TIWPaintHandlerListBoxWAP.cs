/*
 * Paints a design-time picture of a WAP list box: a white background with a 3D frame, then item
 * rows from the top down until the height or the items run out. Rows that are selected, by
 * ItemIndex when single-select or by the indexer when multi-select, are drawn white on black.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWDsnPaint;
using IWCompListBoxWAP;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    [TUnitName("IWDsnPaintHandlers")]
    public partial class TIWPaintHandlerListBoxWAP : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            IWCompListBoxWAP.TIWCustomListBoxWAP listBox = ((IWCompListBoxWAP.TIWCustomListBoxWAP)(Control));
            Borland.Vcl.TCanvas canvas = ControlCanvas;
            canvas.Brush.Color = TColor.clWhite;
            canvas.Brush.Style = TBrushStyle.bsSolid;
            canvas.FillRect(Borland.Vcl.Units.Types.Rect(0, 0, ((Borland.Vcl.TControl)(listBox)).Width, ((Borland.Vcl.TControl)(listBox)).Height));
            Draw3DBox();
            {
                int index = 0;
                int top = 1;
                int bottom;
                TColor fontColor = canvas.Font.Color;
                // Each pass draws one item and moves top down to that row's bottom. The loop ends
                // at the last item or once top is no longer above Height-2.
                for (; top < checked(((Borland.Vcl.TControl)(listBox)).Height - 2) && index < listBox.Items.Count; index = checked(index + 1), top = bottom)
                {
                    string itemText;
                    if (listBox.ItemsHaveValues)
                    {
                        itemText = listBox.Items.get_Values(listBox.Items.get_Names(index));
                    }
                    else
                    {
                        itemText = listBox.Items.get_Strings(index);
                    }
					// An empty or null item is drawn as a single space, so it still gets a row.
					if ((itemText != null ? itemText.Length : 0) < 1)
					{
					  itemText = " ";
					}
                    bottom = checked(top + canvas.TextHeight(itemText));
                    // The row bottom is capped at Height-2. For example, with Height 50, a row
                    // that would end at 53 is cut to 48.
                    if (bottom >= checked(((Borland.Vcl.TControl)(listBox)).Height - 2))
                    {
                        bottom = checked(((Borland.Vcl.TControl)(listBox)).Height - 2);
                    }
                    if (!listBox.MultiSelect && listBox.ItemIndex == index || (listBox.MultiSelect && listBox[index]))
                    {
                        // The font color is set white for a highlighted row; other rows restore
                        // the original font color.
                        canvas.Font.Color = TColor.clWhite;
                        canvas.Brush.Color = TColor.clBlack;
                    }
                    else
                    {
                        canvas.Font.Color = fontColor;
                        canvas.Brush.Color = TColor.clWhite;
                    }
                    checked
                    {
                        // The text sits 4 pixels in from the left and 2 pixels below the row's
                        // top, and is clipped at Width-5.
                        canvas.TextRect(Borland.Vcl.Units.Types.Rect(4, top + 2, ((Borland.Vcl.TControl)(listBox)).Width - 5, bottom), 4, top + 2, itemText);
                    }
                    canvas.Brush.Color = TColor.clNone;
                }
            }
        }

        static TIWPaintHandlerListBoxWAP()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerListBoxWAP(TControl AControl) : base(AControl)
        {
        }
    }
}
