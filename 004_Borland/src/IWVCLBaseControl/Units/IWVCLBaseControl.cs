/*
 * Initializes eighteen units at class load, among them the font, color, JPEG and base-container
 * units, then calls its own setup step.
 */
namespace IWVCLBaseControl.Units {

public sealed class IWVCLBaseControl {
	/// <summary>
	/// Runs once, before the class is first used, with the calls made in listed order.
	/// </summary>
	static IWVCLBaseControl() {
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWNETJpeg.Units.IWNETJpeg).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWFont.Units.IWFont).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWColor.Units.IWColor).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWTypes.Units.IWTypes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWResourceStrings.Units.IWResourceStrings).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWUtils.Units.IWUtils).TypeHandle);
		// Mirror of the cycle with IWVCLBaseContainer, whose initializer requests this type in
		// turn. If this type is loaded first, that nested request returns at once because this
		// initializer is already running on the thread, so IWVCLBaseContainer completes its
		// InitializeUnit before this one reaches its own. If IWVCLBaseContainer is loaded first,
		// this one completes first instead.
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SWSystem.Units.SWSystem).TypeHandle);
		// Reached only after every listed dependency's initializer has returned.
		InitializeUnit();
	}
	public static void InitializeUnit() {
	}
}
}
