/*
 * Binds the region unit to the runtime. Touching any static member of IWRegion32 first runs the
 * type initializers of every unit it names, in the listed order, and only then calls
 * InitializeUnit, which does nothing here. A type initializer runs at most once per application
 * domain, so units that have already started are skipped, and the real start-up order depends on
 * which unit was used first. UnitTypes ties the region types TIWCustomRegion32 and TIWRegion32 to
 * this unit.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using IWVCLBaseControl.Units;
using Borland.Vcl.Units;
using IWVCLComponent.Units;
using IWVCLClasses.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using IWContainer.Units;
using IWControl.Units;
using IWHTMLTag.Units;
using IWColor.Units;
using IWBaseInterfaces.Units;
using IWContainer32Layout.Units;
using IWRenderContext.Units;
using IWControl32.Units;
using IWBaseControl.Units;
using IWGridCommon.Units;
using IWTypes.Units;
using IWHTML32Interfaces.Units;
using IWFont.Units;
using IWApplication.Units;
using IWBaseHTMLInterfaces.Units;
using IWHTMLContainer.Units;
using IWBaseRenderContext.Units;
using IWStreams.Units;
using IWVCLBaseContainer.Units;
using IWMarkupLanguageTag.Units;
using Borland.Vcl.Units;
using IWForm.Units;
using IWHTML40Interfaces.Units;
using IWGlobal.Units;
using IWResourceStrings.Units;
using IWForm32.Units;
using IWVertFlowLayoutMgr.Units;
using IWBaseHTMLComponent.Units;
using Borland.Vcl.Units;
using IWBaseContainerLayout.Units;
using IWColor.Units;
using SWSystem.Units;
using InGlobal.Units;
using IWBaseComponent.Units;
using IWVCLBaseContainer.Units;
using IWBaseHTMLControl.Units;
using IWBaseLayoutComponent.Units;
using IWBaseRenderContext.Units;
namespace IWRegion32.Units
{
	/// <summary>
	/// Holds no instance state; its members are static and exist only to drive unit start-up.
	/// </summary>
	public sealed class IWRegion32
	{
		/// <summary>
		/// Because the static constructor is written out explicitly, the type lacks
		/// beforefieldinit, so this runs exactly at the first static member access and not earlier.
		/// The call naming IWRegion32 itself returns at once, since the runtime does not re-enter
		/// an initializer already running on the same thread. If any listed initializer throws,
		/// RunClassConstructor raises TypeInitializationException, this initializer fails with it,
		/// and later uses of IWRegion32 throw the same error. Keep InitializeUnit last so code
		/// added there can rely on every listed unit being set up.
		/// </summary>
		static IWRegion32() { RuntimeHelpers.RunClassConstructor(typeof(IWRegion32).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWContainer.Units.IWContainer).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWContainer32Layout.Units.IWContainer32Layout).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWHTML32Interfaces.Units.IWHTML32Interfaces).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWHTMLContainer.Units.IWHTMLContainer).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWForm32.Units.IWForm32).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWVertFlowLayoutMgr.Units.IWVertFlowLayoutMgr).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle); InitializeUnit(); }
		/// <summary>
		/// Empty hook called once from the static constructor. Anything added here runs after all
		/// the units above, and a direct call would run it a second time.
		/// </summary>
		public static void InitializeUnit ()
		{
		}
		/// <summary>
		/// Declares one private static field per region type, each named after its type, so those
		/// types appear as members of this unit.
		/// </summary>
		private static class UnitTypes
		{
			private static TIWCustomRegion32 TIWCustomRegion32;
			private static TIWRegion32 TIWRegion32;
		}
	}
}
