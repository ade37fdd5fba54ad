/*
 * Holds seven string constants marked TResourceKeyString. Each value is the unit name
 * "Borland.Vcl.BrkrConst", a colon and the constant's own name. Loading the class first forces the
 * Borland.Delphi.Units.System type initializer and then calls Initialize.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	public sealed class BrkrConst
	{
		/// <summary>
		/// These are const fields, so the compiler copies each value into every caller; a changed
		/// key reaches callers only once they are rebuilt.
		/// </summary>
		[TResourceKeyString]
		public const string sOnlyOneDataModuleAllowed = "Borland.Vcl.BrkrConst:sOnlyOneDataModuleAllowed";
		[TResourceKeyString]
		public const string sNoDataModulesRegistered = "Borland.Vcl.BrkrConst:sNoDataModulesRegistered";
		[TResourceKeyString]
		public const string sNoDispatcherComponent = "Borland.Vcl.BrkrConst:sNoDispatcherComponent";
		[TResourceKeyString]
		public const string sNoWebModulesActivated = "Borland.Vcl.BrkrConst:sNoWebModulesActivated";
		[TResourceKeyString]
		public const string sTooManyActiveConnections = "Borland.Vcl.BrkrConst:sTooManyActiveConnections";
		[TResourceKeyString]
		public const string sInternalServerError = "Borland.Vcl.BrkrConst:sInternalServerError";
		[TResourceKeyString]
		public const string sDocumentMoved = "Borland.Vcl.BrkrConst:sDocumentMoved";
		static BrkrConst()
		{
			// RunClassConstructor runs the System initializer at most once, so the call costs
			// nothing if that type is already initialized.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialize();
		}

    public static void Initialize()
    {
    }
	}
}
