/*
 * Forces the static setup of the control, tag, render-context, database, JPEG and graphics units
 * that this unit relies on, in the order written, and ends with an empty Initialize hook. It names
 * a single control type and keeps no state.
 */
using Borland.Delphi.Units;
using IWBaseControl.Units;
using IWControl.Units;
using IWBaseInterfaces.Units;
using IWExtCtrlsWAP.Units;
using IWControlWAP.Units;
using IWNETJpeg.Units;
using IWDBCommon.Units;
using IWVCLBaseControl.Units;
using IWVCLClasses.Units;
using IWWAPRenderContext.Units;
using IWWapTag.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
namespace IWDBExtCtrlsWAP.Units {
  public sealed class IWDBExtCtrlsWAP {
    /// <summary>
    /// Runs at most once, before the first use of any static member of this class. A failure in any
    /// listed unit stops the ones after it from running here.
    /// </summary>
    static IWDBExtCtrlsWAP() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWControlWAP.Units.IWControlWAP).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrlsWAP.Units.IWExtCtrlsWAP).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWWapTag.Units.IWWapTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      // Graphics is readied last in this list, after SysUtils, so no unit listed earlier can count
      // on it already being set up by this constructor.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      // Names the image type without creating an instance.
      _ = default(TIWDBImageWAP);
      // Empty hook, called only after every dependency above is ready.
      IWDBExtCtrlsWAP.Initialize();
    }
    public static void Initialize() {
    }
  }
}
