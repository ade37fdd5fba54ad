using System;

// Types of the IWDsnPaint unit that TIWPaintHandlerDsn (Draw3DBox, DrawArrow) and the paint
// handlers name but no file declared.
namespace IWDsnPaint
{
    /// <summary>
    /// The sides of a 3D box that Draw3DBox draws in the light colour (the others get the dark
    /// one). A Delphi set: one bit a side, left, top, right, bottom; the handlers pass 12 for
    /// right and bottom.
    /// </summary>
    [Flags]
    public enum TSidesSet : byte { ssLeft = 1, ssTop = 2, ssRight = 4, ssBottom = 8 }

    /// <summary>
    /// The way the triangle DrawArrow paints points.
    /// </summary>
    public enum TArrowDirection : byte { adUp, adDown, adLeft, adRight }
}
