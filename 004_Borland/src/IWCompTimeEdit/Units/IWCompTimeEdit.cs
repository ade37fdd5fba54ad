/*
 * Makes sure the units this one depends on are initialized before this unit's Initialization hook
 * runs. The runtime runs the static constructor once, on first use of the type; it starts the
 * System unit, then the VCL, edit, control, HTML and string units in the listed order. A private
 * nested class declares one field each of a time display format type and a time edit type.
 */
using IWCompTimeEdit.Units;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompTimeEdit.Units
{
	public sealed class IWCompTimeEdit
	{
		static IWCompTimeEdit()
		{
			// The list is processed top to bottom, and an entry already initialized elsewhere is
			// skipped.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit.Units.IWCompEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			// Called only after all fourteen dependencies have been started.
			Initialization();
		}

		/// <summary>
		/// Empty, so loading this unit does no work of its own beyond the dependency chain.
		/// </summary>
		public static void Initialization()
		{
		}
		
		/// <summary>
		/// Local Declarations impl
		/// </summary>
		private class LocalDeclarations
		{
			/// <summary>
			/// The field starts at default(TIWTimeDisplayFormat). The class is private, so only
			/// code inside IWCompTimeEdit can create or reach it.
			/// </summary>
			private TIWTimeDisplayFormat timeDisplayFormat = default(TIWTimeDisplayFormat);
			/// <summary>
			/// Starts at default(TIWTimeEdit), which is null if the type is a class.
			/// </summary>
			private TIWTimeEdit timeEdit = default(TIWTimeEdit);
		}
	}
}
