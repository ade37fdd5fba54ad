/*
 * Runs an ordered chain of static initializers for 24 other unit types when this type is first
 * used, and then calls dbr. Any code that names this type, IWClientSideDataset among them, sets
 * off the chain once per application domain. Later uses skip it. IWNetComponent is the one chained
 * type whose code is shown here. Its constructor sets its shared counter before this list moves on
 * to IWNetClasses.
 */
using System.Runtime.CompilerServices;

namespace IWClientSideDatasetBase.Units
{
	public sealed class IWClientSideDatasetBase
	{
		/// <summary>
		/// If a listed type's static constructor throws, the error surfaces here as a
		/// TypeInitializationException. This type then stays uninitialized for the rest of the
		/// application domain, so every later access to it fails as well.
		/// </summary>
		static IWClientSideDatasetBase() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent.Units.IWNetComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTML40Component.Units.IWBaseHTML40Component).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
			// This call comes after all 24 calls above, so dbr can use any of those types.
			IWClientSideDatasetBase.dbr();
		}

		public static void dbr() {
		}
	}
}
