/*
 * Forces the static setup of the WAP control, checkbox, edit, label, list box, tag, render-context
 * and database units, in the order written, before the empty Initialize hook. Seven data-aware
 * control types are named and none is instantiated. No state is kept, so the order of these calls
 * is the only behaviour.
 */
using Borland.Delphi.Units;
using IWBaseControl.Units;
using IWBaseInterfaces.Units;
using IWCompCheckBoxWAP.Units;
using IWCompEditWAP.Units;
using IWCompLabelWAP.Units;
using IWCompListBoxWAP.Units;
using IWDBCommon.Units;
using IWFont.Units;
using IWControlWAP.Units;
using IWVCLBaseControl.Units;
using IWWapTag.Units;
using IWTypes.Units;
using IWWAPRenderContext.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using SWSystem.Units;
namespace IWDBStdCtrlsWAP.Units {
  public sealed class IWDBStdCtrlsWAP {
    /// <summary>
    /// The runtime runs this once, before any static member is first used. If a listed unit has
    /// already been set up elsewhere, its call here returns immediately.
    /// </summary>
    static IWDBStdCtrlsWAP() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWControlWAP.Units.IWControlWAP).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckBoxWAP.Units.IWCompCheckBoxWAP).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompEditWAP.Units.IWCompEditWAP).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompLabelWAP.Units.IWCompLabelWAP).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWWapTag.Units.IWWapTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
      // The base WAP control unit is readied last, after SysUtils. Among these lists, only this
      // one includes it, so units listed earlier cannot count on it being set up by this
      // constructor.
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPControl.Units.IWBaseWAPControl).TypeHandle);
      // Default values only; no control object is created.
      _ = default(TIWDBCheckBoxWAP);
      _ = default(TIWDBComboBoxWAP);
      _ = default(TIWDBEditWAP);
      _ = default(TIWDBLabelWAP);
      _ = default(TIWDBListBoxWAP);
      _ = default(TIWDBLookupComboBoxWAP);
      _ = default(TIWDBLookupListBoxWAP);
      // Called only after every listed unit is ready; the hook body is empty.
      IWDBStdCtrlsWAP.Initialize();
    }
    public static void Initialize() {
    }
  }
}
