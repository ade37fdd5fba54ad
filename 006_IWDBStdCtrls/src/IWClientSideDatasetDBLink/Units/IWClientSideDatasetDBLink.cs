/*
 * Forces a fixed list of other units to finish their static setup, in the order written, and then
 * calls an empty Initialize hook. No state is kept, so the only effect is the order in which those
 * static constructors run.
 */
using Borland.Delphi.Units;
using IWBaseComponent.Units;
using IWBaseHTMLComponent.Units;
using IWBaseInterfaces.Units;
using IWClientSideDatasetBase.Units;
using IWVCLClasses.Units;
using IWResourceStrings.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
namespace IWClientSideDatasetDBLink.Units {
  public sealed class IWClientSideDatasetDBLink {
    /// <summary>
    /// Because this type declares a static constructor, it runs once, before any static member is
    /// first used, so a call to Initialize from elsewhere is enough to set off the whole chain.
    /// </summary>
    static IWClientSideDatasetDBLink() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetBase.Units.IWClientSideDatasetBase).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      // Takes the type's default value and throws it away; no instance is created.
      _ = default(TIWClientSideDatasetDBLink);
      IWClientSideDatasetDBLink.Initialize();
    }
    public static void Initialize() {
    }
  }
}
