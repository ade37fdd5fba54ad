/*
 * Declares the set of comparison kinds used for highlighting, then forces the static setup of the
 * grid, tag, colour, render-context, database, server-controller and application units in a fixed
 * order before an empty Initialize hook. Code elsewhere that first touches this unit gets every
 * one of those units already initialized. No other state is kept.
 */
using Borland.Delphi.Units;
using IWBaseHTMLControl.Units;
using IWBaseInterfaces.Units;
using IWDBCommon.Units;
using IWGrids.Units;
using IWHTMLTag.Units;
using IWRenderContext.Units;
using IWControl.Units;
using IWFont.Units;
using IWTypes.Units;
using Borland.Vcl;
using System.Drawing;
using System.Runtime.CompilerServices;
namespace IWDBGrids {
  /// <summary>
  /// Seven comparison kinds stored in one byte and numbered from 0: hcNone is 0, which is also the
  /// value of default, and hcLessThan is 6. Adding a member anywhere but the end renumbers every
  /// member after it, which changes any byte value that was stored or cast.
  /// </summary>
  public enum THighlightCompare : byte {
    hcNone,
    hcEqualTo,
    hcNotEqualTo,
    hcContains,
    hcDoesNotContain,
    hcGreaterThan,
    hcLessThan
  }
}
namespace IWDBGrids.Units {
  public sealed class IWDBGrids {
    /// <summary>
    /// Runs once, before the first use of any static member of this class; each call below finishes
    /// before the next one starts.
    /// </summary>
    static IWDBGrids() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
      // Among these lists, only this one readies the server controller, application and base
      // render-context units, so they are set up before the grid types are first used.
      RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
      // default(THighlightCompare) is hcNone, the member numbered 0.
      _ = default(THighlightCompare);
      _ = default(TIWDBGridColumn);
      _ = default(TIWDBGrid);
      // Called last, after all units above are ready; its body is empty.
      IWDBGrids.Initialize();
    }
    public static void Initialize() {
    }
  }
}
