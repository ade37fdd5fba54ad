/*
 * Sets up the vertical flow layout unit when its type is first initialized. The static constructor
 * forces the class constructors of the layout, rendering, streaming, form and server units it
 * depends on to run in the listed order. It then calls the empty Initialize from the controller
 * half, so this unit registers nothing itself.
 */
using System.Runtime.CompilerServices;

namespace IWVertFlowLayoutMgr.Units {

public sealed partial class IWVertFlowLayoutMgr {
static IWVertFlowLayoutMgr() {
// The type's own constructor is already running on this thread, so this call returns without
// running it again.
RuntimeHelpers.RunClassConstructor(typeof(IWVertFlowLayoutMgr).TypeHandle);
// Each listed class constructor runs at most once per application domain, so a unit that other
// units have already started is skipped here.
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWContainer32Layout.Units.IWContainer32Layout).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWHTML32Interfaces.Units.IWHTML32Interfaces).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
// Initialize runs only after every dependency above has been started, so any setup added to it
// later can use those units.
Initialize();
}
}
}
