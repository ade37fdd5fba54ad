/*
 * Initializes twenty-two dependent units in a fixed order, then registers one script file with the
 * server. The static constructor runs once, on first use of the type. It starts the System unit,
 * the VCL component and control units, the HTML/XML tag, color, file reference and server units,
 * ending with Controls. It then calls Initialization, which passes a key and a path to
 * TIWServer.AddInternalFile. A private nested class declares one field each of four
 * Silverlight-related types.
 */
using IWSilverlight.Units;
using Borland.Delphi;
using Borland.Vcl;

namespace IWSilverlight.Units
{
	public sealed class IWSilverlight
	{
		/// <summary>
		/// Order matters here: IWServer must be initialized before Initialization calls into
		/// TIWServer, and the list guarantees that.
		/// </summary>
		static IWSilverlight()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			// Starting IWServer here means TIWServer's static setup has run before AddInternalFile
			// is used below.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			// Called last, after all listed units, including IWServer, are ready.
			Initialization();
		}

		/// <summary>
		/// Public, so it can also be called directly outside the static constructor. In that case
		/// the same key and path are passed to AddInternalFile again.
		/// </summary>
		public static void Initialization()
		{
			// The first argument is a name key and the second a path under /js; how duplicates are
			// handled is up to AddInternalFile.
			IWServer.TIWServer.AddInternalFile("IW_JS_SILVERLIGHT", "/js/Silverlight.js");
		}
		
		/// <summary>
		/// Local Declarations impl
		/// </summary>
		private class LocalDeclarations
		{
			/// <summary>
			/// Each of these four fields starts at default(T) and is private to the nested class.
			/// </summary>
			private TIWBaseSilverlight baseSilverlight = default(TIWBaseSilverlight);
			private TIWSilverlight silverlight = default(TIWSilverlight);
			private TIWSilverlightVideoStretch videoStretch = default(TIWSilverlightVideoStretch);
			/// <summary>
			/// The video type sits alongside its stretch setting type in the same holder.
			/// </summary>
			private TIWSilverlightVideo video = default(TIWSilverlightVideo);
		}
	}
}
