/*
 * Declares a marker enum whose only member, can, is 0.
 */
namespace IWHTMLTag {
    public enum TIWHTMLTagCreateMarker : byte {
        can,
    }
}
