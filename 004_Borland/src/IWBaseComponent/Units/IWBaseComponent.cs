/*
 * Holds only unit start-up. The static constructor runs the static constructors of the listed
 * Delphi, VCL and IW units in the order written, then calls the empty Initialization. Touching
 * this class first therefore brings those dependencies up.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using InException.Units;
using InGlobal.Units;
using IWApplication.Units;
using IWBaseForm.Units;
using IWBaseInterfaces.Units;
using IWBaseHTMLInterfaces.Units;
using IWBaseRenderContext.Units;
using IWTypes.Units;
using IWVCLClasses.Units;
using IWVCLComponent.Units;
using IWXMLTag.Units;
namespace IWBaseComponent.Units
{
	public sealed class IWBaseComponent
	{


		#region Units
		#endregion
		public static void Initialization()
		{
		}

		/// <summary>
		/// The CLR runs this once, before the class is first used. Each RunClassConstructor call
		/// returns only when that type's static constructor has finished, or is already under way
		/// on this thread, so the order of these lines is the start-up order.
		/// </summary>
		static IWBaseComponent()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
			Initialization();
		}
	} //Units
}
