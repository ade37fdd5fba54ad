/*
 * Makes the dynamic image's Picture property visible in the designer, forwarding reads and writes
 * to the inherited property, so lazy creation and the Assign-based copy still apply.
 */
namespace IWExtCtrls32 {
[global::Borland.Delphi.TUnitName("IWExtCtrls32")]
public class TIWImage32 : global::IWExtCtrls32.TIWDynamicImage32
{
  
  [global::System.ComponentModel.Browsable(true)]
  public global::Borland.Vcl.TPicture Picture
  {
    get
    {
      global::Borland.Vcl.TPicture Result = base.Picture;
      return Result;
    }
    set
    {
      base.Picture = value;
    }
  }
  static TIWImage32()
  {
    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
  }
  public TIWImage32(global::System.ComponentModel.Component AOwner)
    : base(AOwner)
  {
  }
}
}
