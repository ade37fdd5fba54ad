/*
 * Forces the VCL, Windows, rendering, control and IW interface units that the script-event
 * collection types depend on to initialize. When the class is first touched, the static
 * constructor passes each dependency's type handle to RuntimeHelpers.RunClassConstructor in the
 * listed order, and each runs at most once per process. It then calls StaticFlagInitialize, which
 * does nothing. The using directive brings Borland.Vcl into scope for the collection item and
 * owned collection types named in TypeReferences.
 */
using Borland.Vcl;

namespace IWScriptEvents.Units
{
  public sealed class IWScriptEvents
  {
  	private class TypeReferences
  	{
  		private TCollectionItem collectionItem;
  		private TOwnedCollection ownedCollection;
  		private TIWScriptEventsItem scriptEventsItem;
  		private TIWScriptEvents scriptEvents;
  	}
  	static IWScriptEvents()
  	{
  		// Runs System first, then sixteen more units. A unit that is already initialized is
  		// skipped. A unit whose initialization is already in progress on this thread returns at
  		// once, without waiting for it to finish.
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
  		// Runs only after every dependency above has been initialized.
  		StaticFlagInitialize();
  	}
  	public static void StaticFlagInitialize()
  	{
  	}
  }
}
