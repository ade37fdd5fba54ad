/*
 * Declares a one-member marker enum and the close-tag modes, with cbAuto as 0.
 */
namespace IWMarkupLanguageTag {
    public enum TIWMarkupLanguageTagCreateMarker : byte {
        cal,
    }
    public enum TIWCloseTag : byte {
        cbAuto,
        cbFalse,
        cbTrue,
        cbSimpleClose,
    }
}
