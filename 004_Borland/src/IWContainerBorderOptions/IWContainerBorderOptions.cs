/*
 * Declares container border styles, ten values from cbsNone at 0 to cbsOutset at 9, plus four
 * border widths.
 */
namespace IWContainerBorderOptions {
    public enum TIWContainerBorderStyle : byte {
        cbsNone,
        cbsHidden,
        cbsDotted,
        cbsDashed,
        cbsSolid,
        cbsDouble,
        cbsGroove,
        cbsRidge,
        cbsInset,
        cbsOutset,
    }
    public enum TIWContainerBorderWidth : byte {
        cbwThin,
        cbwMedium,
        cbwThick,
        cbwNumeric,
    }
}
