// Stand-in for the IDE's VCLEditors unit (design-time API; the IDE is a host program): the owner-draw interfaces of
// the object inspector (ICustomPropertyDrawing, ICustomPropertyListDrawing), the colour property editor
// (TColorProperty) and the default drawing routines (DefaultPropertyDrawValue, DefaultPropertyListDrawValue).
namespace Borland.Vcl.Design
{
    using System;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>A property editor that draws its own name and value in the inspector.</summary>
    public interface ICustomPropertyDrawing
    {
        void PropDrawName(TCanvas ACanvas, TRect ARect, bool ASelected);
        void PropDrawValue(TCanvas ACanvas, TRect ARect, bool ASelected);
    }

    /// <summary>A property editor that measures and draws the entries of its drop-down list.</summary>
    public interface ICustomPropertyListDrawing
    {
        void ListMeasureWidth(string Value, TCanvas ACanvas, ref int AWidth);
        void ListMeasureHeight(string Value, TCanvas ACanvas, ref int AHeight);
        void ListDrawValue(string Value, TCanvas ACanvas, TRect ARect, bool ASelected);
    }

    /// <summary>Edits a TColor property: colour names in a list with swatches, and a colour dialog.</summary>
    public class TColorProperty : TPropertyEditor, ICustomPropertyDrawing, ICustomPropertyListDrawing
    {
        public TColorProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

        public override TPropertyAttributes GetAttributes()
        {
            return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paDialog | TPropertyAttributes.paValueList | TPropertyAttributes.paRevertable;
        }

        public override string GetValue()
        {
            return Graphics.ColorToString((TColor)GetOrdValue());
        }

        public override void GetValues(TGetStrProc Proc)
        {
            Graphics.GetColorValues(Proc);
        }

        public override void SetValue(string Value)
        {
            SetOrdValue((int)Graphics.StringToColor(Value));
        }

        /// <summary>Picks a colour in the colour dialog.</summary>
        public override void Edit()
        {
            TColorDialog dialog = new TColorDialog(null);
            try
            {
                dialog.Color = (TColor)GetOrdValue();
                if (dialog.Execute()) SetOrdValue((int)dialog.Color);
            }
            finally
            {
                dialog.Dispose();
            }
        }

        public void ListMeasureWidth(string Value, TCanvas ACanvas, ref int AWidth)
        {
            // room for the swatch, which is as wide as a row is high
            AWidth = AWidth + ACanvas.TextHeight("M");
        }

        public void ListMeasureHeight(string Value, TCanvas ACanvas, ref int AHeight) { }

        public void ListDrawValue(string Value, TCanvas ACanvas, TRect ARect, bool ASelected)
        {
            TColor oldPen = ACanvas.Pen.Color;
            TColor oldBrush = ACanvas.Brush.Color;
            int right = ARect.Bottom - ARect.Top + ARect.Left;
            try
            {
                ACanvas.Pen.Color = ACanvas.Brush.Color;
                ACanvas.Rectangle(ARect.Left, ARect.Top, right, ARect.Bottom);
                ACanvas.Brush.Color = Graphics.StringToColor(Value);
                ACanvas.Pen.Color = ASelected ? TColor.clWhite : TColor.clBlack;
                ACanvas.Rectangle(ARect.Left + 1, ARect.Top + 1, right - 1, ARect.Bottom - 1);
            }
            finally
            {
                ACanvas.Brush.Color = oldBrush;
                ACanvas.Pen.Color = oldPen;
            }
            TRect rest = ARect;
            rest.Left = right;
            Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyListDrawValue(Value, ACanvas, rest, ASelected);
        }

        public void PropDrawName(TCanvas ACanvas, TRect ARect, bool ASelected)
        {
            Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyDrawName(this, ACanvas, ARect);
        }

        public void PropDrawValue(TCanvas ACanvas, TRect ARect, bool ASelected)
        {
            string value = GetVisualValue();
            if (!string.IsNullOrEmpty(value)) ListDrawValue(value, ACanvas, ARect, ASelected);
            else Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyDrawValue(this, ACanvas, ARect);
        }
    }
}

namespace Borland.Vcl.Design.Units
{
    using Borland.Vcl;
    using Borland.Vcl.Design;

    /// <summary>Routines of the VCLEditors unit: how the inspector draws a name or value by default.</summary>
    public sealed class VCLEditors
    {
        private VCLEditors() { }

        /// <summary>Draws the property name, clipped to ARect.</summary>
        public static void DefaultPropertyDrawName(TPropertyEditor Prop, TCanvas ACanvas, TRect ARect)
        {
            ACanvas.TextRect(ARect, ARect.Left + 2, ARect.Top + 1, Prop == null ? string.Empty : Prop.GetName());
        }

        /// <summary>Draws the property's value as text, clipped to ARect.</summary>
        public static void DefaultPropertyDrawValue(TPropertyEditor Prop, TCanvas ACanvas, TRect ARect)
        {
            ACanvas.TextRect(ARect, ARect.Left + 1, ARect.Top + 1, Prop == null ? string.Empty : Prop.GetVisualValue());
        }

        /// <summary>Draws one entry of a value list as text, clipped to ARect.</summary>
        public static void DefaultPropertyListDrawValue(string Value, TCanvas ACanvas, TRect ARect, bool ASelected)
        {
            ACanvas.TextRect(ARect, ARect.Left + 1, ARect.Top + 1, Value ?? string.Empty);
        }
    }
}
