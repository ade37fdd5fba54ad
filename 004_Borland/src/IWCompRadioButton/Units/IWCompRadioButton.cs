/*
 * Initializes the units the radio button controls depend on before this unit is used. The static
 * constructor runs each listed class constructor in order and then calls __Initialization__, which
 * is empty. Unlike IWCompCheckbox, this unit registers no internal files with TIWServer. No state
 * is shared.
 */
namespace IWCompRadioButton.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWVCLComponent;
	using IWVCLClasses;
	using IWHTMLTag;
	using IWRenderContext;
	using IWBaseHTMLControl;
	using IWFont;
	using IWNETFileParser;
	using IWExtCtrls;
	using IWAppForm;
	using IWServer;
	using SWSystem;
	using IWBaseForm;
	using IWForm;
	using IWMarkupLanguageTag;
	using IWControl;
	using IWVCLBaseControl;
	public sealed class IWCompRadioButton {
		/// <summary>
		/// Private static holder for TIWCustomRadioButton and TIWRadioButton fields, reachable only
		/// inside IWCompRadioButton.
		/// </summary>
		private static class RadioButtonTypes {
			private static TIWCustomRadioButton CustomRadioButton;
			private static TIWRadioButton RadioButton;
		}
		/// <summary>
		/// Runs once per application domain, on first access to a static member. An exception from
		/// any listed class constructor propagates as TypeInitializationException.
		/// </summary>
		static IWCompRadioButton() {
			#region Using Section
			// RunClassConstructor does nothing for a type already initialized, so each dependency
			// is initialized at most once, whatever order other units use.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			// Windows is initialized here, earlier in the sequence than in IWCompCheckbox, where
			// it follows Graphics.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			#endregion
			__Initialization__();
		}
		/// <summary>
		/// Public and empty. Calling it directly first triggers the static constructor, which calls
		/// it once more, with no effect either time.
		/// </summary>
		public static void __Initialization__() {
		}
	}
}
