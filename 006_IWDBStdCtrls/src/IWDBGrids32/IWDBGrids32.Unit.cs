/*
 * Declares a callback type, readies a fixed list of units in order, and offers a Register method
 * that puts one grid control class onto a component palette page. The static constructor runs the
 * non-32 data grid unit and the 32 grid units before the empty Initialize hook. Register is
 * separate and is not run by that setup.
 */
using Borland.Delphi.Units;
using IWBaseHTMLControl.Units;
using IWBaseInterfaces.Units;
using IWControl32.Units;
using IWDBCommon.Units;
using IWHTMLTag.Units;
using IWFont.Units;
using IWRenderContext.Units;
using IWGrids32.Units;
using IWTypes.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
namespace IWDBGrids32 {
  /// <summary>
  /// Callback that receives the sender first and then a string value. A variable of this type stays
  /// null until a handler is assigned, and invoking it while null throws, so callers must check it
  /// first.
  /// </summary>
  public delegate void TIWOnClickWithValue32(object ASender, string AValue);
}
namespace IWDBGrids32.Units {
  public sealed class IWDBGrids32 {
    static IWDBGrids32() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
      // The non-32 data grid unit is readied before the 32 grid unit, so anything this unit takes
      // from it is already set up.
      RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids.Units.IWDBGrids).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWGrids32.Units.IWGrids32).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
      // Null for the delegate type and discarded; no handler is bound.
      _ = default(TIWOnClickWithValue32);
      _ = default(TIWDBGridColumn32);
      _ = default(TIWDBGrid32);
      IWDBGrids32.Initialize();
    }
    /// <summary>
    /// Builds a one-element array that holds TIWDBGrid32's class reference and registers it on the
    /// palette page given by page. To add a control, enlarge the array and fill the new slot, or
    /// the extra class is never registered. The static constructor does not call this.
    /// </summary>
    public static void Register() {
      string page = "Intraweb 32";
      Borland.Delphi.TComponentClass[] componentClasses = new Borland.Delphi.TComponentClass[1];
      componentClasses[0] = TIWDBGrid32.MetaClass.Instance;
      Borland.Vcl.Units.Classes.RegisterComponents(page, componentClasses);
    }
    public static void Initialize() {
    }
  }
}
