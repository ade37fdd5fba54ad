/*
 * Byte enum of four video stretch modes, numbered from zero.
 */
namespace IWSilverlight {
    public enum TIWSilverlightVideoStretch : byte {
        stretchNone = 0,
        stretchUniform = 1,
        stretchUniformToFill = 2,
        stretchFill = 3,
    }
}
