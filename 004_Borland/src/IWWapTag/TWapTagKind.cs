/*
 * Single-member enum; wtkDefault is 0, so it is also the type's default value.
 */
namespace IWWapTag {
    public enum TWapTagKind : byte {
        wtkDefault = 0,
    }
}
