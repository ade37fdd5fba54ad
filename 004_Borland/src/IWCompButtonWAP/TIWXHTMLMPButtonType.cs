/*
 * Declares the XHTML-MP button kinds; btReset is 1 here but 2 in the HTML button enum.
 */
namespace IWCompButtonWAP {
    public enum TIWXHTMLMPButtonType : byte {
        btSubmit,
        btReset,
    }
}
