using Borland.Delphi;
using Borland.Vcl;

using IWColor;
using IWMarkupLanguageTag;
using IWStreams;

namespace IWXMLTag.Units
{
/// <summary>
/// <para>
/// The Delphi class was declared as sealed.
/// </para>
/// </summary>
public sealed class IWXMLTag
{
  static IWXMLTag()
  {
    Initialization();
  }

  public static void Initialization()
  {
  }
}

}
