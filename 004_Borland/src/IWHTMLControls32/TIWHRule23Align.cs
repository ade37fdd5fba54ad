/*
 * Declares horizontal rule alignment: haLeft 0, haRight 1, haCenter 2.
 */
namespace IWHTMLControls32 {
    public enum TIWHRule23Align : byte {
        haLeft,
        haRight,
        haCenter,
    }
}
