/*
 * Has no members beyond unit start-up. Its static constructor runs the static constructors of the
 * listed units (HTML interfaces, container layout, render context, tag and base interface units)
 * in order, then calls the empty Initialization.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using IWBaseContainerLayout.Units;
using IWBaseHTMLInterfaces.Units;
using IWBaseInterfaces.Units;
using IWBaseRenderContext.Units;
using IWHTMLContainer.Units;
using IWRenderContext.Units;
using IWResourceStrings.Units;
namespace IWContainer32Layout.Units
{
	public sealed class IWContainer32Layout
	{


		#region Units
		#endregion
		public static void Initialization()
		{
		}

		/// <summary>
		/// Runs once before the class is first used; IWBaseHTMLInterfaces is started here before
		/// the layout and render-context units.
		/// </summary>
		static IWContainer32Layout()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			Initialization();
		}
	} //Units
}
