/*
 * Exposes the radio group's inherited state to the designer. Each property and accessor forwards
 * straight to the base class without adding checks, so ItemIndex, Items, Layout and WebFont keep
 * whatever rules the base applies. Enabled is republished as explicit get, set and stored methods
 * instead of as a property.
 */
namespace IWExtCtrls32 {
[global::Borland.Delphi.TUnitName("IWExtCtrls32")]
public class TIWRadioGroup32 : global::IWExtCtrls32.TIWCustomRadioGroup32
{
  
  [global::System.Runtime.CompilerServices.SpecialName]
  public bool get_Enabled()
  {
    bool Result = base.Enabled;
    return Result;
  }
  [global::System.Runtime.CompilerServices.SpecialName]
  public void set_Enabled(bool Value)
  {
    base.Enabled = Value;
  }
  public bool stored_Enabled()
  {
    bool Result = base.stored_Enabled();
    return Result;
  }
  [global::System.ComponentModel.Browsable(true)]
  public global::IWFont.TIWFont WebFont
  {
    get
    {
      global::IWFont.TIWFont Result = base.WebFont;
      return Result;
    }
    set
    {
      base.WebFont = value;
    }
  }
  [global::System.ComponentModel.Browsable(true)]
  public int ItemIndex
  {
    get
    {
      int Result = base.ItemIndex;
      return Result;
    }
    // No range check is made here; any index, including one past the end of Items, reaches the
    // base unchanged.
    set
    {
      base.ItemIndex = value;
    }
  }
  [global::System.ComponentModel.Browsable(true)]
  public global::Borland.Vcl.TStringList Items
  {
    get
    {
      global::Borland.Vcl.TStringList Result = base.Items;
      return Result;
    }
    set
    {
      base.Items = value;
    }
  }
  [global::System.ComponentModel.Browsable(true)]
  public global::IWBaseHTMLControl.TIWRadioGroupLayout Layout
  {
    get
    {
      global::IWBaseHTMLControl.TIWRadioGroupLayout Result = base.Layout;
      return Result;
    }
    [param: global::System.Runtime.InteropServices.In]
    set
    {
      // Layout changes go straight to the base, which decides how the items are arranged when
      // rendered.
      base.Layout = value;
    }
  }
  static TIWRadioGroup32()
  {
    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
  }
  public TIWRadioGroup32(global::System.ComponentModel.Component AOwner)
    : base(AOwner)
  {
  }
}
}
