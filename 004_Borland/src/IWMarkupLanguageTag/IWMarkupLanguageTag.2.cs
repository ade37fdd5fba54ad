namespace IWMarkupLanguageTag {
    public enum xm : byte {
        cal,
    }
    /// <summary>
    /// Chooses whether and how a tag is closed when it is written.
    /// </summary>
    public enum TIWCloseTag : byte {
        cbAuto,
        cbFalse,
        cbTrue,
        cbSimpleClose,
    }
}
