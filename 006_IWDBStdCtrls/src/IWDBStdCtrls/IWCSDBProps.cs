/*
 * Holds a render-data struct, plus a unit whose static setup readies only the runtime system unit
 * before an empty hook.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
namespace IWDBStdCtrls {
  /// <summary>
  /// Auto layout lets the runtime reorder these fields, so the struct cannot be marshalled to
  /// unmanaged code by layout. It groups a render context, two string arrays, a flag and two tag
  /// references.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  internal struct NavigatorImageRenderData {
    public IWRenderContext.TIWBaseHTMLComponentContext AContext;
    public string[] DBNavButtonImages;
    public bool LValidDataset;
    public string[] DBNavButtonNames;
    public IWHTMLTag.TIWHTMLTag LineTag;
    public IWHTMLTag.TIWHTMLTag LTable;
  }
}
namespace IWVCLDBAssemblyInfo.Units {
  public sealed class IWVCLDBAssemblyInfo {
    static IWVCLDBAssemblyInfo() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      IWVCLDBAssemblyInfo.Initialize();
    }
    public static void Initialize() {
    }
  }
}
