using Borland.Delphi;
using Borland.Vcl;

using IWColor;
using IWStreams;

namespace IWMarkupLanguageTag.Units
{
/// <summary>
/// <para>
/// The Delphi class was declared as sealed.
/// </para>
/// </summary>
public sealed class IWMarkupLanguageTag
{
  static IWMarkupLanguageTag()
  {
    Initialization();
  }

  public static void Initialization()
  {
  }

  private static class UnitTypes
  {
    private static TIWTagParamsStringList FTagParams;
    private static TIWCloseTag FCloseTag;
    private static TIWMarkupLanguageTagCollection FTags;
  }
}

}
