/*
 * Holds only a static constructor and an empty Initialization hook. The constructor initializes
 * the runtime, VCL, application, render-context, WAP tag, type, resource-string, markup, global
 * and server-controller units in the listed order. No rendering classes or state are defined here.
 */
using Borland.Delphi;

using Borland.Vcl.Units;

namespace IWWAPRenderContext
{
namespace Units
{

using IWApplication;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWWAPInterfaces;
using IWWapTag;
using IWFileReference;
using IWTypes;
using IWGlobal;

	#region IWWAPRenderContext
	/// <summary>
	/// This unit declares four classes - TIWPageContextWAP, TIWPageContextWML and<br/>
	/// TIWPageContextXHTMLMP and TIWBaseWAPComponentContext.<br/>
	/// These classes specialize the rendering contexts to provide as much format<br/>
	/// strict content as possible.<br/>
	/// </summary>
	public sealed class IWWAPRenderContext
	{
    /// <summary>
    /// Runs on the first use of a static member. Each listed constructor runs at most once, so
    /// units already started elsewhere are not set up again.
    /// </summary>
    static IWWAPRenderContext()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWapTag.Units.IWWapTag).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
      // Last step, taken once every listed dependency is ready.
      Initialization();
    }

    /// <summary>
    /// Empty; anything placed here can rely on the units listed above.
    /// </summary>
    public static void Initialization()
    {
    }
	}
	#endregion
}
}
