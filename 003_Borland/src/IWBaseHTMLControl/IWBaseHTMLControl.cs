/*
 * Declares three byte-sized choice enums for HTML controls: button kind, property value kind and
 * radio-group layout direction.
 */
namespace IWBaseHTMLControl
{
  [Borland.Delphi.TUnitName("IWBaseHTMLControl")]
  public enum TIWButtonType : byte
  {
    btSubmit,
    btButton,
    btReset
  }
  [Borland.Delphi.TUnitName("IWBaseHTMLControl")]
  public enum TIWPropertyType : byte
  {
    ptBoolean,
    ptString,
    ptInteger,
    ptColor,
    ptPixel,
    ptFont,
    ptStringList
  }
  [Borland.Delphi.TUnitName("IWBaseHTMLControl")]
  public enum TIWRadioGroupLayout : byte
  {
    glVertical,
    glHorizontal
  }
}
