/*
 * Initializes, in list order, the unit classes this one depends on, then calls its own Initialize
 * hook, which has no body here. Everything happens in the static constructor the first time
 * IWDBGrids is touched. The dependencies include Db, Contnrs, IWGrids, IWGridCommon, IWDBCommon
 * and SWStrings. Unlike the other unit classes here, IWDBGrids does not list IWDBStdCtrls, so
 * using it alone does not cause the DBNav image registrations. The nested UnitTypes class only
 * holds fields typed as THighlightCompare, TIWDBGridColumn and TIWDBGrid.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using IWControl.Units;
using IWGrids.Units;
using IWHTMLTag.Units;
using IWTypes.Units;
using IWColor.Units;
using IWRenderContext.Units;
using IWGridCommon.Units;
using IWBaseInterfaces.Units;
using IWMarkupLanguageTag.Units;
using Borland.Vcl.Units;
using IWVCLBaseControl.Units;
using IWDBCommon.Units;
using IWHTML40Interfaces.Units;
using IWServerControllerBase.Units;
using IWResourceStrings.Units;
using SWSystem.Units;
using SWStrings.Units;
using Borland.Vcl.Units;
using IWBaseHTMLControl.Units;
using IWBaseRenderContext.Units;
using IWApplication.Units;


namespace IWDBGrids.Units
{
	/// <summary>
	/// Sealed holder for the static initialization sequence. It has no instance members.
	/// </summary>
	public  sealed class IWDBGrids
	{
		/// <summary>
		/// Runs at most once per application domain. If any dependency throws, the exception
		/// surfaces as a TypeInitializationException, the remaining dependencies and Initialize are
		/// skipped, and IWDBGrids stays unusable afterwards.
		/// </summary>
		static IWDBGrids()
		{
			// The type's own constructor is already running on this thread, so RunClassConstructor
			// returns without running it again.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids).TypeHandle);
			// Dependencies run in the order written. For example, if Db has not been initialized
			// yet, its constructor runs here, before IWControl and the grid units that follow. A
			// unit that is already initialized is skipped.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			// Called only after every dependency in the list has finished, so Initialize may rely
			// on their static state.
			Initialize();
		}
		
		/// <summary>
		/// No body here. It is public, so outside code can call it, and such a call does nothing.
		/// </summary>
		public static void Initialize()
		{
		}
		/// <summary>
		/// One private field per named type, each named after its type. Since nothing here assigns
		/// them, they hold default values.
		/// </summary>
		class UnitTypes
		{
			THighlightCompare THighlightCompare;
			TIWDBGridColumn TIWDBGridColumn;
			TIWDBGrid TIWDBGrid;
		}
	}
}
