/*
 * Forces the class constructors of the units the QuickTime controls depend on, in the listed
 * order, then calls an empty __Initialization__. The unit holds no state and registers nothing.
 */
namespace IWCompQuickTime.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWCompObject;
	using IWHTMLTag;
	using IWFileReference;
	using IWColor;
	using IWGlobal;
	using IWRenderContext;
	using IWControl;
	using SWSystem;
	using IWServerControllerBase;
	public sealed class IWCompQuickTime {
		/// <summary>
		/// Private holder of static fields typed as TIWCustomQuickTime and TIWQuickTime.
		/// </summary>
		private static class QuickTimeTypes {
			private static TIWCustomQuickTime CustomQuickTime;
			private static TIWQuickTime QuickTime;
		}
		/// <summary>
		/// Runs once, on the first access to a static member. If a listed unit's static constructor
		/// throws, a TypeInitializationException leaves this type unusable.
		/// </summary>
		static IWCompQuickTime() {
			#region Using Section
			// RunClassConstructor skips units already initialized, so this order matters only for
			// units not yet touched.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWCompObject.Units.IWCompObject).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			#endregion
			__Initialization__();
		}
		/// <summary>
		/// Empty, so the static constructor's work ends with the listed units.
		/// </summary>
		public static void __Initialization__() {
		}
	}
}
