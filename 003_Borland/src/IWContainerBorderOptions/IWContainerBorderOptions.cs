/*
 * Declares byte-backed container border styles, cbsNone to cbsOutset, and border widths: three
 * named ones plus cbwNumeric at 3.
 */
using IWBaseFont;

namespace IWContainerBorderOptions
{
  public enum TIWContainerBorderStyle : byte { cbsNone, cbsHidden, cbsDotted, cbsDashed, cbsSolid, cbsDouble, cbsGroove, cbsRidge, cbsInset, cbsOutset };

  public enum TIWContainerBorderWidth : byte { cbwThin, cbwMedium, cbwThick, cbwNumeric };
}
