using Borland.Delphi;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;

namespace IWHTML32Interfaces
{
  /// <summary>
  /// A control rendered as HTML 3.2: the layouts find it by this interface and render it through
  /// the base HTML control contract (HTMLName, SupportsInput, DoHTMLTag, MakeHTMLTag).
  /// </summary>
  [TUnitNameAttribute("IWHTML32Interfaces")]
  public interface IIWHTML32Control : IIWBaseHTMLControl, IIWBaseComponent, IIWBaseHTMLComponent
  {
  }
}
