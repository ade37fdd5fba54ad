/*
 * Forces the static constructors of thirteen dependent units to run in a fixed order, then calls
 * this unit's own Initialization hook. All of it happens in the static constructor, which the
 * runtime runs once, the first time the type is used. The class holds no state.
 */
using IWBaseHTML40Component.Units;
using Borland.Delphi;
using Borland.Vcl;

namespace IWBaseHTML40Component.Units
{
	public sealed class IWBaseHTML40Component
	{
		static IWBaseHTML40Component()
		{
			// RunClassConstructor does nothing more for a type whose static constructor has
			// already run, so the list only fixes which dependency is set up first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			// Runs last, so anything it does can rely on every unit listed above already being
			// initialized.
			Initialization();
		}

		/// <summary>
		/// The body is empty, so the static constructor's only effect is the chain of dependency
		/// initializations.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
