/*
 * Declares three WAP image alignments: top 0, bottom 1, middle 2.
 */
namespace IWExtCtrlsWAP {
    public enum TWAPImgAlign : byte {
        twiaTop,
        twiaBottom,
        twiaMiddle,
    }
}
