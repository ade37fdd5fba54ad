/*
 * Declares applet alignments and URL window scrolling choices, each starting at 0.
 */
namespace IWHTMLControls {
    public enum TIWAppletAlignment : byte {
        aaTop,
        aaMiddle,
        aaBottom,
        aaLeft,
        aaRight,
    }
    public enum TIWURLWindowScrolling : byte {
        usYes,
        usNo,
        usAuto,
    }
}
