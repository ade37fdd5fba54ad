namespace Borland.Vcl
{
  /// <summary>
  /// Marks a dispatcher that holds web actions (the web-broker dispatchers); nothing calls
  /// through it, so it has no members.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
  public interface IWebDispatchActions
  {
  }
}
