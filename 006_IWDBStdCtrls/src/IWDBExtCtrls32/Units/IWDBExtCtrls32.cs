/*
 * Readies the dependencies of this unit's two control types by forcing the listed units' static
 * constructors to run in the order written, then calls an empty Initialize hook. This list uses
 * the 32-suffixed extended control unit and has no HTML 4.0 interface or font unit.
 */
using Borland.Delphi.Units;
using IWBaseInterfaces.Units;
using IWDBCommon.Units;
using IWVCLClasses.Units;
using IWTypes.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
namespace IWDBExtCtrls32.Units {
  public sealed class IWDBExtCtrls32 {
    /// <summary>
    /// If a listed static constructor throws, the call surfaces a TypeInitializationException and
    /// this static constructor fails with it, so this type cannot be used for the rest of the
    /// process.
    /// </summary>
    static IWDBExtCtrls32() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      // Default values are taken and discarded; neither type is instantiated.
      _ = default(TIWDBImage32);
      _ = default(TIWDBRadioGroup32);
      // The body is empty, so this call adds nothing beyond ending the chain.
      IWDBExtCtrls32.Initialize();
    }
    public static void Initialize() {
    }
  }
}
