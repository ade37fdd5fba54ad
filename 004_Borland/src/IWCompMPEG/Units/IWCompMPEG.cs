/*
 * Makes sure the units the MPEG control depends on are initialized before this one, in a fixed
 * order. The static constructor runs their class constructors and then an empty
 * __Initialization__. The unit keeps no state of its own.
 */
namespace IWCompMPEG.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWFileReference;
	using IWCompObject;
	using IWGlobal;
	using IWHTMLTag;
	using IWRenderContext;
	using IWControl;
	using SWSystem;
	using IWMarkupLanguageTag;
	using IWServerControllerBase;
	public sealed class IWCompMPEG {
		/// <summary>
		/// Private holder of a static TIWMPEG field, visible only inside IWCompMPEG.
		/// </summary>
		private static class MPEGTypes {
			private static TIWMPEG MPEG;
		}
		static IWCompMPEG() {
			#region Using Section
			// RunClassConstructor skips a type whose static constructor has already run, and an
			// exception from one surfaces as TypeInitializationException.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWCompObject.Units.IWCompObject).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			#endregion
			__Initialization__();
		}
		/// <summary>
		/// Has no body, so initialization of this unit ends once the listed class constructors have
		/// run.
		/// </summary>
		public static void __Initialization__() {
		}
	}
}
