namespace IWWapTag {
    public enum xw : byte {
        cav,
    }
}
