/*
 * Brings thirteen units into an initialized state at class load, in a fixed order, then runs this
 * unit's own setup step; the class has no other members.
 */
namespace IWBaseLayoutComponent.Units {

public sealed class IWBaseLayoutComponent {
	/// <summary>
	/// IWBaseRenderContext and IWBaseContainerLayout both request this type from their own
	/// initializers, so loading either of them runs this one first if it has not run yet.
	/// </summary>
	static IWBaseLayoutComponent() {
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLComponent.Units.IWVCLComponent).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLClasses.Units.IWVCLClasses).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWTypes.Units.IWTypes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLTag.Units.IWHTMLTag).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWUtils.Units.IWUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWResourceStrings.Units.IWResourceStrings).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SWSystem.Units.SWSystem).TypeHandle);
		// Runs after all thirteen dependencies, so any setup placed in InitializeUnit can rely on
		// them being ready.
		InitializeUnit();
	}
	public static void InitializeUnit() {
	}
}
}
