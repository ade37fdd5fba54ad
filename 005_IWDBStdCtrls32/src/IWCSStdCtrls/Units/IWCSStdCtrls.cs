/*
 * Makes sure a fixed list of other unit classes has finished its static initialization before this
 * class's own Initialize hook runs. The static constructor is the only entry point. The first use
 * of IWCSStdCtrls triggers it, it calls RuntimeHelpers.RunClassConstructor on each listed
 * dependency in order, and then it calls Initialize, which does nothing here. IWDBStdCtrls is one
 * of those dependencies, so first use of this class also carries out the navigator image
 * registrations done in that class's Initialize. The nested UnitTypes class only holds fields
 * typed as the four TIWCS types named in it.
 */
using Borland.Delphi.Units;
using IWNetComponent.Units;
using IWNetClasses.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using IWControl.Units;
using IWCompLabel.Units;
using IWClientSideDatasetBase.Units;
using IWHTMLTag.Units;
using IWDBStdCtrls.Units;
using IWGlobal.Units;
using IWRenderContext.Units;
using IWBaseInterfaces.Units;
using Borland.Vcl.Units;
using IWBaseControl.Units;
using IWVCLBaseControl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using IWForm.Units;
using IWFileReference.Units;
using IWResourceStrings.Units;
using SWSystem.Units;
using IWBaseHTMLControl.Units;
using IWMarkupLanguageTag.Units;
using IWBaseHTMLComponent.Units;
using IWBaseComponent.Units;
using IWServerControllerBase.Units;
using IWBaseRenderContext.Units;
using IWApplication.Units;


namespace IWCSStdCtrls.Units
{
	/// <summary>
	/// Sealed, and every member shown here is static. Its static constructor runs at most once per
	/// application domain, on first access to the class.
	/// </summary>
	public  sealed class IWCSStdCtrls
	{
		/// <summary>
		/// Runs once, before any other member of IWCSStdCtrls is used. If a dependency's class
		/// constructor throws, the runtime wraps the error in a TypeInitializationException. The
		/// rest of the list and Initialize are then skipped, and every later use of IWCSStdCtrls
		/// raises that same exception.
		/// </summary>
		static IWCSStdCtrls()
		{
			// Naming its own type is harmless. While a type's class constructor is already running
			// on the current thread, RunClassConstructor for that type returns without running it
			// again.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCSStdCtrls).TypeHandle);
			// The dependencies are initialized in list order, and any that has already been
			// initialized is skipped. Reordering therefore only matters for units not yet
			// initialized, whose own constructors may pull in further units first.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent.Units.IWNetComponent).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel.Units.IWCompLabel).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetBase.Units.IWClientSideDatasetBase).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			// Called last, after every listed dependency has completed its class constructor, so
			// Initialize can rely on their static state.
			Initialize();
		}
		
		/// <summary>
		/// Empty hook. Because it is public it can also be called directly, and each such call
		/// simply returns.
		/// </summary>
		public static void Initialize()
		{
		}
		/// <summary>
		/// Declares one private field of each of the four types, each field named after its own
		/// type. Nothing in this class assigns them, so they keep their default values.
		/// </summary>
		class UnitTypes
		{
			TIWCustomCSLabel TIWCustomCSLabel;
			TIWCSLabel TIWCSLabel;
			TIWCSCustomNavigator TIWCSCustomNavigator;
			TIWCSNavigator TIWCSNavigator;
		}
	}
}
