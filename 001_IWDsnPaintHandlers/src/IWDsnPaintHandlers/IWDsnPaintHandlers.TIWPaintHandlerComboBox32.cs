/*
 * Paints a design-time picture of a combo box: a 3D frame, the text of the selected item or an
 * empty box when nothing valid is selected, and a drop-down button with a down arrow in the lower
 * right corner. The text area ends 18 pixels short of the right edge, which leaves room for the
 * button.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWCompListbox32;
using IWDsnPaint;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
    [TUnitName("IWDsnPaintHandlers")]
    public partial class TIWPaintHandlerComboBox32 : TIWPaintHandlerDsn
    {
        public override void Paint()
        {
            IWCompListbox32.TIWCustomComboBox32 comboBox = ((IWCompListbox32.TIWCustomComboBox32)(Control));
            Borland.Vcl.TCanvas canvas = ControlCanvas;
            Draw3DBox();
            canvas.Brush.Color = TColor.clWhite;
            // An ItemIndex of -1 or one past the end means no valid selection and falls through to
            // the empty rectangle.
            if (comboBox.ItemIndex >= 0 && comboBox.ItemIndex < comboBox.Items.Count)
            {
                // With name=value items, the value that belongs to the selected item's name is
                // shown, not the whole line.
                if (comboBox.ItemsHaveValues)
                {
                    canvas.TextRect(checked(Borland.Vcl.Units.Types.Rect(2, 2, ((Borland.Vcl.TControl)(comboBox)).Width - 18, ((Borland.Vcl.TControl)(comboBox)).Height - 2)), 2, 2, comboBox.Items.get_Values(comboBox.Items.get_Names(comboBox.ItemIndex)));
                }
                else
                {
                    canvas.TextRect(checked(Borland.Vcl.Units.Types.Rect(2, 2, ((Borland.Vcl.TControl)(comboBox)).Width - 18, ((Borland.Vcl.TControl)(comboBox)).Height - 2)), 2, 2, comboBox.Items.get_Strings(comboBox.ItemIndex));
                }
            }
            else
            {
                checked
                {
                    canvas.Rectangle(2, 2, ((Borland.Vcl.TControl)(comboBox)).Width - 18, ((Borland.Vcl.TControl)(comboBox)).Height - 2);
                }
            }
            // For a control 120 by 21 the button rectangle is 103,3 to 118,19. DrawButton returns
            // the rectangle that the arrow is centred in.
            Borland.Vcl.TRect buttonRect = DrawButton(checked(Borland.Vcl.Units.Types.Rect(((Borland.Vcl.TControl)(comboBox)).Width - 17, ((Borland.Vcl.TControl)(comboBox)).Height - 18, ((Borland.Vcl.TControl)(comboBox)).Width - 2, ((Borland.Vcl.TControl)(comboBox)).Height - 2)), 1, false, false);
            DrawArrow(buttonRect, TArrowDirection.adDown);
        }

        static TIWPaintHandlerComboBox32()
        {
            // Runs the unit's class constructor before this handler is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.Units.IWDsnPaintHandlers).TypeHandle);
        }

        public TIWPaintHandlerComboBox32(TControl AControl) : base(AControl)
        {
        }
    }
}
