/*
 * Ensures fourteen units are initialized when this class is first loaded, covering colors, fonts,
 * HTML tags, forms, the server and the render context, then calls its own setup step.
 */
namespace IWProgressIndicator.Units {

public sealed class IWProgressIndicator {
	/// <summary>
	/// The runtime runs this once, before the class is first used. A dependency already initialized
	/// by an earlier unit costs only a check, so listing System, Classes and SysUtils again here
	/// does no repeated work.
	/// </summary>
	static IWProgressIndicator() {
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWColor.Units.IWColor).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWTypes.Units.IWTypes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLTag.Units.IWHTMLTag).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWFont.Units.IWFont).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWResourceStrings.Units.IWResourceStrings).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWForm.Units.IWForm).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWServer.Units.IWServer).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWRenderContext.Units.IWRenderContext).TypeHandle);
		// Called after IWRenderContext, the last dependency, so setup placed in InitializeUnit can
		// use every unit listed above.
		InitializeUnit();
	}
	public static void InitializeUnit() {
	}
}
}
