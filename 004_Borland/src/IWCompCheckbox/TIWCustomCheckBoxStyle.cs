/*
 * Declares the two check box styles; stNormal is 0, the enum's default value.
 */
namespace IWCompCheckbox {
    public enum TIWCustomCheckBoxStyle : byte {
        stNormal,
        stCool,
    }
}
