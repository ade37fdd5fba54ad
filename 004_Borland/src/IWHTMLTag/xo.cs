namespace IWHTMLTag {
    public enum xo : byte {
        can,
    }
}
