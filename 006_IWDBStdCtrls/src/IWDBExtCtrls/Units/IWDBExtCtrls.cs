/*
 * Brings this unit's dependencies to a ready state by running each listed unit's static
 * constructor in the order written, then calls the empty Initialize hook. The list covers
 * graphics, JPEG, database, markup tag, render-context and control units, plus the standard
 * data-aware control unit, so all of them are set up before anything here is used. No fields are
 * kept, so the order of these calls is the only behaviour.
 */
using Borland.Delphi.Units;
using IWBaseControl.Units;
using IWBaseHTMLControl.Units;
using IWBaseInterfaces.Units;
using IWDBCommon.Units;
using IWExtCtrls.Units;
using IWVCLBaseControl.Units;
using IWVCLClasses.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
namespace IWDBExtCtrls.Units {
  public sealed class IWDBExtCtrls {
    /// <summary>
    /// The runtime runs this before the first access to any static member, including an outside
    /// call to Initialize, and runs it at most once per process.
    /// </summary>
    static IWDBExtCtrls() {
      // RunClassConstructor returns at once for a type that is already initialized, so units
      // repeated across these lists cost nothing. Order still matters: a unit whose setup reads
      // another unit's static state must come after it.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      // Only names the three types; taking a default creates no object.
      _ = default(TIWImageDataLink);
      _ = default(TIWDBImage);
      _ = default(TIWDBRadioGroup);
      // Runs last, so every unit above is ready by then; the body is empty, so nothing more
      // happens.
      IWDBExtCtrls.Initialize();
    }
    public static void Initialize() {
    }
  }
}
