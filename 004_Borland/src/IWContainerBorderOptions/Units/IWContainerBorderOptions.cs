/*
 * Sets the shared USE_FRAME_WIDTH value and forces the VCL, graphics, color, font, HTML and IW
 * units this unit relies on to initialize when the class is first used. The static constructor
 * assigns the field first. It then runs each dependency's static constructor through
 * RuntimeHelpers.RunClassConstructor in the listed order, and finishes with the empty
 * StaticFlagInitialize.
 */
namespace IWContainerBorderOptions.Units
{
  public sealed class IWContainerBorderOptions
  {
  	private class TypeReferences
  	{
  		private TIWContainerBorderStyle borderStyle;
  		private TIWContainerBorderWidth borderWidth;
  	}
  	/// <summary>
  	/// Static readonly, so only the static constructor can assign it. Because the class declares an
  	/// explicit static constructor, reading this field from elsewhere triggers that constructor
  	/// first.
  	/// </summary>
  	public static readonly int USE_FRAME_WIDTH;
  	static IWContainerBorderOptions()
  	{
  		// Assigned before any dependency loads. A dependency whose own initialization reads this
  		// field back during the chain therefore sees 2 rather than the default 0.
  		USE_FRAME_WIDTH = 2;
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
  		// Called last, after all nineteen dependencies have been initialized; its body is empty.
  		StaticFlagInitialize();
  	}
  	public static void StaticFlagInitialize()
  	{
  	}
  }
}
