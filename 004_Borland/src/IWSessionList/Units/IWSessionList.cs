using Borland.Delphi;
using Borland.Vcl;

using IWException;

namespace IWSessionList.Units
{
/// <summary>
/// <para>
/// The Delphi class was declared as sealed.
/// </para>
/// </summary>
public sealed class IWSessionList
{
  static IWSessionList()
  {
    Initialization();
  }

  public static void Initialization()
  {
  }

  private static class UnitTypes
  {
    private static TIWSessionList FSessionList;
    private static EIWSessionListException FSessionListException;
  }
}

}
