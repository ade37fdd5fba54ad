using Borland.Vcl;

namespace IWApplication
{
  /// <summary>
  /// Callback that receives its parameters as a string list.
  /// </summary>
  [Borland.Delphi.TUnitName("IWApplication")]
  public delegate void TIWCallbackFunction(TStringList AParams);
  [Borland.Delphi.TUnitName("IWApplication")]
  public delegate string TGetAppPath();
}
