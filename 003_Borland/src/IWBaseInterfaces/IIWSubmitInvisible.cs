using Borland.Delphi;

namespace IWBaseInterfaces
{
  /// <summary>
  /// Marks a control that takes part in submits even while it is not visible: when the form looks
  /// for the control a submit names, a hidden control is skipped unless it supports this
  /// interface. It has no members.
  /// </summary>
  [TUnitNameAttribute("IWBaseInterfaces")]
  public interface IIWSubmitInvisible
  {
  }
}
