using Borland.Delphi;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;

namespace IWHTML32Interfaces
{
  /// <summary>
  /// A component rendered as HTML 3.2. It adds nothing to the base HTML component contract; it
  /// marks the components the HTML 3.2 forms and layouts take.
  /// </summary>
  [TUnitNameAttribute("IWHTML32Interfaces")]
  public interface IIWHTML32Component : IIWBaseHTMLComponent, IIWBaseComponent
  {
  }
}
