/*
 * Ensures 16 unit types, from the runtime's System unit down to IWBaseControl, have run their
 * static constructors in this order when this type is first used, and then calls Initialization.
 * Each RunClassConstructor call is a no-op for a type that some earlier unit already initialized.
 */
using System.Runtime.CompilerServices;

namespace IWCompCheckbox32.Units
{
	public sealed class IWCompCheckbox32
	{
		/// <summary>
		/// The calls run in sequence on the first thread to touch this type. Other threads that
		/// touch it at the same time wait until this constructor finishes.
		/// </summary>
		static IWCompCheckbox32() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			// This runs only after all 16 listed types are initialized.
			IWCompCheckbox32.Initialization();
		}

		public static void Initialization() {
		}
	}
}
