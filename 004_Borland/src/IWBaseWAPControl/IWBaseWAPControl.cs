/*
 * Declares WAP button-type and radio-layout enums whose members match those in IWBaseHTMLControl,
 * though the types are distinct.
 */
namespace IWBaseWAPControl {
    public enum TIWButtonType : byte {
        btSubmit,
        btButton,
        btReset,
    }
    public enum TIWRadioGroupLayout : byte {
        glVertical,
        glHorizontal,
    }
}
