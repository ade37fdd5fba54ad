/*
 * Paints a radio group at design time: a silver box when the group has no items, and otherwise one
 * radio bitmap and caption per item, laid out down the control or across it. Every item step is
 * sized from the first item's text, measured with the control's web font.
 */
using System;
using System.Runtime.CompilerServices;
using IWDsnPaint;
using Borland.Vcl;
using IWBaseHTMLControl;
using IWExtCtrls;

namespace IWDsnPaintHandlers
{
    public partial class TIWPaintHandlerRadioGroup : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            TIWRadioGroup radioGroup = (TIWRadioGroup)base.Control;
            checked
            {
                if (radioGroup.Items.Count == 0)
                {
                    DrawOutline(TColor.clSilver);
                    return;
                }
                SetTransparent();
                TCanvas controlCanvas = base.ControlCanvas;
                SetCanvasFont(radioGroup.WebFont);
                int left = 0;
                int top = 0;
                if (radioGroup.Items.Count > 0)
                {
                    string s = radioGroup.Items.get_Strings(0);
                    // The row height is the first item's text height, but at least 12, plus 2; for
                    // a text height of 13 each row is 15 pixels apart.
                    int itemHeight = Math.Max(controlCanvas.TextHeight(s), 12) + 2;
                    // The horizontal step allows 18 pixels beyond the first caption's width, and
                    // every item uses that same step.
                    int itemWidth = controlCanvas.TextWidth(s) + 18;
                    for (int i = 0; i <= radioGroup.Items.Count - 1; i++)
                    {
                        // The selected item shows the checked bitmap; the caption starts 14 pixels
                        // to its right.
                        DrawResource(SWSystem.Units.SWSystem.iif(radioGroup.ItemIndex == i, "RadioButtonChecked", "RadioButtonUnchecked"), left, top);
                        controlCanvas.TextOut(left + 14, top, radioGroup.Items.get_Strings(i));
                        if (radioGroup.Layout == TIWRadioGroupLayout.glVertical)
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

        static TIWPaintHandlerRadioGroup()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerRadioGroup(TControl AControl)
            : base(AControl)
        {
        }
    }
}
