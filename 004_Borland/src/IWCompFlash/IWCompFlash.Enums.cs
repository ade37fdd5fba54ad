/*
 * Declares Flash embedding options for alignment, quality, stage alignment and scaling. Alignment,
 * stage alignment and scaling start with a none or default member at 0. Quality starts at fqLow.
 */
namespace IWCompFlash {
    public enum TIWFlashAlign : byte {
        faNone,
        faLeft,
        faTop,
        faRight,
        faBottom,
    }
    public enum TIWFlashQuality : byte {
        fqLow,
        fqAutoLow,
        fqAutoHigh,
        fqMedium,
        fqHigh,
        fqBest,
    }
    public enum TIWFlashSAlign : byte {
        fsNone,
        fsLeft,
        fsTop,
        fsRight,
        fsBottom,
        fsTopLeft,
        fsTopRight,
        fsBottomLeft,
        fsBottomRight,
    }
    public enum TIWFlashScale : byte {
        fsDefault,
        fsShowAll,
        fsNoBorder,
        fsExactFit,
    }
}
