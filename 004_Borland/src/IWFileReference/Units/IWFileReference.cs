/*
 * Initializes nine units at class load, from the Delphi System and VCL Classes units up to the
 * server-controller and VCL component units, then runs this unit's own setup step; the class
 * exposes nothing else.
 */
namespace IWFileReference.Units {

public sealed class IWFileReference {
	/// <summary>
	/// IWServerControllerBase is initialized ahead of IWVCLComponent, following the listed order;
	/// each call returns at once if that type is already initialized.
	/// </summary>
	static IWFileReference() {
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWTypes.Units.IWTypes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SWStrings.Units.SWStrings).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWUtils.Units.IWUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWGlobal.Units.IWGlobal).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLComponent.Units.IWVCLComponent).TypeHandle);
		// Runs only after all nine dependencies are ready.
		InitializeUnit();
	}
	public static void InitializeUnit() {
	}
}
}
