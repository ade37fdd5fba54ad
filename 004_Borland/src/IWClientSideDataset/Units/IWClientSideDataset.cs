/*
 * Forces a fixed list of other unit types through their static initialization, in the listed
 * order, the first time this type is used, and then calls dbt. IWClientSideDatasetBase is in the
 * list, so reaching this type also runs that unit's longer chain, which includes IWNetComponent.
 */
using System.Runtime.CompilerServices;

namespace IWClientSideDataset.Units
{
	public sealed class IWClientSideDataset
	{
		static IWClientSideDataset() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetBase.Units.IWClientSideDatasetBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			// This runs after every call above, so code in dbt can rely on each listed type being
			// initialized.
			IWClientSideDataset.dbt();
		}

		public static void dbt() {
		}
	}
}
