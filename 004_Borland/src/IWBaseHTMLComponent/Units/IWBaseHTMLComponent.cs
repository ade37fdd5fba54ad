/*
 * Forces the framework, VCL and IW units this unit depends on to initialize, in a fixed order,
 * when this class is first used. The static constructor passes each dependency's type handle to
 * RuntimeHelpers.RunClassConstructor, which runs that type's static constructor at most once per
 * process. It then calls StaticFlagInitialize, which has no body, as its last step.
 */
namespace IWBaseHTMLComponent.Units
{
  public sealed class IWBaseHTMLComponent
  {
  	private class TypeReferences
  	{
  		private TIWBaseHTMLComponentImplementation implementation;
  		private TIWBaseHTMLComponentImplementation baseImplementation;
  	}
  	static IWBaseHTMLComponent()
  	{
  		// Order matters here: System and Classes come first, so units further down find them
  		// already initialized. If a listed type's initialization is already running on this
  		// thread, the runtime returns at once, and that type may still be only partly built.
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
  		// Runs only after all sixteen dependencies above. The method is public, so it can also be
  		// called directly, which here has no effect.
  		StaticFlagInitialize();
  	}
  	public static void StaticFlagInitialize()
  	{
  	}
  }
}
