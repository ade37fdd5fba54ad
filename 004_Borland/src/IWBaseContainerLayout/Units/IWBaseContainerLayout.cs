/*
 * Forces the type initializers of twelve other unit classes to run before this class's own unit
 * setup. They range from the Delphi System, Classes and SysUtils units to layout, render-context,
 * stream and template units, so whatever those units prepare at load time is ready when this unit
 * is first used.
 */
namespace IWBaseContainerLayout.Units {

public sealed class IWBaseContainerLayout {
	/// <summary>
	/// The runtime runs this at most once, before first use of the class. RunClassConstructor
	/// returns at once for a type that is already initialized, and the calls run in the listed
	/// order.
	/// </summary>
	static IWBaseContainerLayout() {
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLTag.Units.IWHTMLTag).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWStreams.Units.IWStreams).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLComponent.Units.IWVCLComponent).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
		// Called last, once every listed dependency has been initialized.
		InitializeUnit();
	}
	public static void InitializeUnit() {
	}
}
}
