using Borland.Delphi;
using IWBaseInterfaces;

namespace IWHTML32Interfaces
{
  /// <summary>
  /// A container (form or region) rendered as HTML 3.2. Its contract is that of the base
  /// container: InitContainerContext and RenderComponents.
  /// </summary>
  [TUnitNameAttribute("IWHTML32Interfaces")]
  public interface IIWHTML32Container : IIWBaseContainer
  {
  }
}
