/*
 * Serves as the metaclass for TIWPageModeWebDispatcherModule: each instance records the module's
 * runtime type handle and its parent class reference, and its factory methods build modules for a
 * given owner. The static constructor stores one instance in caj and then forces the outer type's
 * static initialization to run.
 */
namespace IWNETPageModeWebDispatcherModule
{
	[Borland.Delphi.TUnitName("IWNETPageModeWebDispatcherModule")]
	public partial class TIWPageModeWebDispatcherModule : Borland.Vcl.TCustomWebDispatcher
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaTIWPageModeWebDispatcherModule : Borland.Vcl.TCustomWebDispatcher.bi
		{
			public MetaTIWPageModeWebDispatcherModule()
			{
				// Ties this metaclass to the outer module type through its runtime type handle.
				FInstanceTypeHandle = typeof(TIWPageModeWebDispatcherModule).TypeHandle;
				FClassParent = Borland.Vcl.TCustomWebDispatcher.bi.bes;
			}
			static MetaTIWPageModeWebDispatcherModule()
			{
				// caj is assigned before RunClassConstructor is called, so it is already set while
				// the outer type's static initialization runs.
				caj = new TIWPageModeWebDispatcherModule.MetaTIWPageModeWebDispatcherModule();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWPageModeWebDispatcherModule).TypeHandle);
			}
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object c = new TIWPageModeWebDispatcherModule(AOwner);
				return c;
			}
			public override object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.__nc9517ec8e1f70ab85f638fd0))] Borland.Vcl.__nc9517ec8e1f70ab85f638fd0 c)
			{
				// Passes Dummy and c unchanged to the module's three-argument constructor; callers
				// that honor the declared defaults may omit both.
				object s = new TIWPageModeWebDispatcherModule(AOwner, Dummy, c);
				return s;
			}
		}
	}
}
