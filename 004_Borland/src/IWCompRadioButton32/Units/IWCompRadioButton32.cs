/*
 * Initializes the units the TIWRadioButton32 controls depend on, with IWControl32 among them in
 * place of IWControl. The static constructor runs the listed class constructors in order, then
 * calls an empty __Initialization__. The unit registers nothing and holds no state.
 */
namespace IWCompRadioButton32.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWVCLComponent;
	using IWVCLClasses;
	using IWHTMLTag;
	using IWControl32;
	using IWRenderContext;
	using IWBaseInterfaces;
	using IWBaseControl;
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
	using IWVCLBaseControl;
	public sealed class IWCompRadioButton32 {
		/// <summary>
		/// Private holder whose fields keep the names CustomRadioButton and RadioButton but are
		/// typed with the 32 classes.
		/// </summary>
		private static class RadioButton32Types {
			private static TIWCustomRadioButton32 CustomRadioButton;
			private static TIWRadioButton32 RadioButton;
		}
		/// <summary>
		/// Runs once, on the first access to a static member of IWCompRadioButton32. A throwing
		/// dependency leaves this type unusable through TypeInitializationException.
		/// </summary>
		static IWCompRadioButton32() {
			#region Using Section
			// Units already initialized are skipped, so this order only decides which untouched
			// units initialize first.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			// IWControl32 is initialized here instead of the IWControl unit that IWCompRadioButton
			// uses. IWScriptEvents, IWHTML40Interfaces, IWXMLTag and Windows are not in this list.
			RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			#endregion
			__Initialization__();
		}
		/// <summary>
		/// Empty; code added here runs after all 23 listed units have initialized.
		/// </summary>
		public static void __Initialization__() {
		}
	}
}
