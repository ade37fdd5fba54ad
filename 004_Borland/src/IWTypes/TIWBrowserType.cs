/*
 * Pairs a browser with its subtype in one sequentially laid-out value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWTypes
{
  [StructLayout(LayoutKind.Sequential, Pack = 8)]
  public struct TIWBrowserType
  {
    public TIWBrowser Browser;
    public TIWBrowserSubtype SubType;
    static TIWBrowserType()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.IWTypes).TypeHandle);
    }
  }
}
