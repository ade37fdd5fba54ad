/*
 * Paints a design-time picture of a radio group. With no items it draws only a silver outline.
 * Otherwise, for each item it draws a checked or unchecked radio-button resource followed by the
 * item text, moving down a row in vertical layout or right a column in any other layout. Row
 * height and column width are both measured from the first item alone, so every row and every
 * column gets the same step.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWExtCtrls32;
using IWDsnPaint;
using SWSystem.Units;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    [TUnitName("IWDsnPaintHandlers")]
    public partial class TIWPaintHandlerRadioGroup32 : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            IWExtCtrls32.TIWCustomRadioGroup32 radioGroup = ((IWExtCtrls32.TIWCustomRadioGroup32)(Control));
            if (radioGroup.Items.Count == 0)
            {
                DrawOutline(TColor.clSilver);
            }
            else
            {
                SetTransparent();
                int index;
                int left;
                int top;
                int rowHeight;
                int columnWidth;
                string firstItem;
                Borland.Vcl.TCanvas canvas = ControlCanvas;
                SetCanvasFont(radioGroup.WebFont);
                left = 0;
                top = 0;
                if (radioGroup.Items.Count > 0)
                {
                    firstItem = radioGroup.Items.get_Strings(0);
                    // Rows are at least 12 pixels of text height plus 2. For a first item 13 high
                    // and 40 wide, rowHeight is 15 and columnWidth is 58.
                    rowHeight = checked(Borland.Vcl.Units.Math.Max(canvas.TextHeight(firstItem), 12) + 2);
                    // The 18 extra pixels cover the 14-pixel offset of the text from the radio
                    // image, plus a gap before the next column.
                    columnWidth = checked(canvas.TextWidth(firstItem) + 18);
                    {
                        int firstIndex;
                        int stopIndex;
                        firstIndex = 0;
                        stopIndex = checked(radioGroup.Items.Count - 1);
                        index = firstIndex;
                        if (stopIndex >= index)
                        {
                            // stopIndex is raised to Count, so the do-while loop runs from 0 to
                            // Count-1 inclusive and stops when index reaches Count.
                            stopIndex = checked(stopIndex + 1);
                            do
                            {
                                // Only the item whose index equals ItemIndex gets the checked
                                // image. An ItemIndex of -1 leaves every item unchecked.
                                DrawResource(SWSystem.Units.SWSystem.iif(radioGroup.ItemIndex == index, "RadioButtonChecked", "RadioButtonUnchecked"), left, top);
                                canvas.TextOut(checked(left + 14), top, radioGroup.Items.get_Strings(index));
                                if (radioGroup.Layout == IWBaseHTMLControl.TIWRadioGroupLayout.glVertical)
                                {
                                    top = checked(top + rowHeight);
                                }
                                else
                                {
                                    left = checked(left + columnWidth);
                                }
                                index++;
                            }
                            while (index != stopIndex);
                        }
                    }
                }
            }
        }

        static TIWPaintHandlerRadioGroup32()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerRadioGroup32(TControl AControl) : base(AControl)
        {
        }
    }
}
