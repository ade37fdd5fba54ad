/*
 * Brings a list of dependent unit classes through static initialization in a fixed order, then
 * calls its own Initialize hook, which is empty here. The static constructor drives the whole
 * sequence on first use of IWDBExtCtrls. The listed dependencies include the Db, IWNETJpeg,
 * IWExtCtrls and IWDBStdCtrls units. Listing IWDBStdCtrls means the DBNav image registrations in
 * that class run as a side effect. The nested UnitTypes class holds fields typed as
 * TIWImageDataLink, TIWDBImage and TIWDBRadioGroup.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWNETJpeg.Units;
using IWVCLClasses.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using IWDBStdCtrls.Units;
using IWXMLTag.Units;
using IWExtCtrls.Units;
using IWHTMLTag.Units;
using IWRenderContext.Units;
using IWBaseInterfaces.Units;
using IWHTML40Interfaces.Units;
using IWBaseControl.Units;
using Borland.Vcl.Units;
using IWVCLBaseControl.Units;
using IWControl.Units;
using IWBaseHTMLControl.Units;
using IWFont.Units;
using IWTypes.Units;
using IWNETFileParser.Units;
using IWDBCommon.Units;
using SWSystem.Units;
using Borland.Vcl.Units;


namespace IWDBExtCtrls.Units
{
	public  sealed class IWDBExtCtrls
	{
		/// <summary>
		/// Runs once per application domain. A dependency that throws stops the sequence with a
		/// TypeInitializationException, and Initialize is not reached.
		/// </summary>
		static IWDBExtCtrls()
		{
			// Calling RunClassConstructor on the type whose constructor is already running on this
			// thread returns immediately, so this does not recurse.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			// Initializing IWDBStdCtrls here runs its Initialize, which registers the twenty DBNav
			// images with TIWServer before this class's own Initialize is called.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Reached only after every dependency above has initialized without throwing.
			Initialize();
		}
		
		/// <summary>
		/// Empty. A direct call from outside just returns and repeats nothing.
		/// </summary>
		public static void Initialize()
		{
		}
		/// <summary>
		/// Private fields, one per listed type and named after it. They are never assigned here and
		/// keep default values.
		/// </summary>
		class UnitTypes
		{
			TIWImageDataLink TIWImageDataLink;
			TIWDBImage TIWDBImage;
			TIWDBRadioGroup TIWDBRadioGroup;
		}
	}
}
