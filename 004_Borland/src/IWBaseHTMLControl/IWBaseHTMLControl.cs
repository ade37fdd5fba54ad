/*
 * Declares byte-sized enums for HTML button kinds, property value kinds and radio-group layout.
 * Ordinals follow declaration order from zero, so reordering members changes their values.
 */
namespace IWBaseHTMLControl {
    public enum TIWButtonType : byte {
        btSubmit,
        btButton,
        btReset,
    }
    public enum TIWPropertyType : byte {
        ptBoolean,
        ptString,
        ptInteger,
        ptColor,
        ptPixel,
        ptFont,
        ptStringList,
    }
    public enum TIWRadioGroupLayout : byte {
        glVertical,
        glHorizontal,
    }
}
