/*
 * Declares menu auto-size, orientation and item-spacing options; each enum's first member, value
 * 0, is its default.
 */
namespace IWCompMenu {
    public enum TIWMenuAutoSize : byte {
        mnaNone,
        mnaFullWidth,
        mnaFullHeight,
    }
    public enum TIWMenuOrientation : byte {
        iwOHorizontal,
        iwOVertical,
    }
    public enum TIWSpaceItems : byte {
        itsNone,
        itsEvenlySpaced,
    }
}
