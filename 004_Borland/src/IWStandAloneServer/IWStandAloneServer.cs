/*
 * Lists the browser choices, with wbDefault as zero. Declares logging callbacks that pass the
 * sender with either a text line or a byte count held in an int.
 */
namespace IWStandAloneServer {
    public enum TIWWebBrowser : byte {
        wbDefault = 0,
        wbIE = 1,
        wbNS6 = 2,
        wbMozilla = 3,
        wbOpera = 4,
        wbFirefox = 5,
    }
    public delegate void TOnDebugLog(object ASender, string ALog);
    public delegate void TOnDebugLogBytes(object ASender, int ABytes);
    public delegate void TOnUpdateTotalBytes(object ASender, int ABytes);
}
