/*
 * Declares a byte-sized enumeration with a single member, cav.
 */
namespace IWWapTag {
    public enum TIWWAPTagCreateMarker : byte {
        cav,
    }
}
