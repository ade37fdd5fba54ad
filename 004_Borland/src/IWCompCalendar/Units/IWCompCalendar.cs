using System.Runtime.CompilerServices;

namespace IWCompCalendar.Units
{
	/// <summary>
	/// Brings 28 unit types through their static initialization, one after another, the first time
	/// this type is used, and then calls Initialization. The class declares no fields, so this
	/// ordering is its whole effect as shown. A type that is already initialized costs only a
	/// check. Types also named by other units, such as IWHTMLTag or IWFont, are initialized by
	/// whichever unit reaches them first.
	/// </summary>
	public sealed class IWCompCalendar
	{
		/// <summary>
		/// The static constructor is declared explicitly, so the runtime runs it exactly at the
		/// first access to a static member such as Initialization, not earlier.
		/// </summary>
		static IWCompCalendar() {
			// If a listed type is already being initialized on this same thread, for example
			// because it reached back to this type, RunClassConstructor returns at once and that
			// type may still be only partly set up.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo.Units.IWCompMemo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			// This is the last step, so it sees every type above fully initialized, except any
			// type caught mid-initialization by such a cycle.
			IWCompCalendar.Initialization();
		}

		public static void Initialization() {
		}
	}
}
