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
  /// <summary>
  /// Makes AWebApplication the current session of the calling thread and returns the one it replaces.
  /// </summary>
  [Borland.Delphi.TUnitName("IWApplication")]
  public delegate TIWApplication TSetWebApplicationThreadVar(TIWApplication AWebApplication);
  [Borland.Delphi.TUnitName("IWApplication")]
  public delegate TIWApplication TGetWebApplicationThreadVar();
}
