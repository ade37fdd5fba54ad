/*
 * Makes sure a set of unit types, IWCompObject among them, is statically initialized in the listed
 * order the first time this type is used, and then calls Initialization.
 */
using System.Runtime.CompilerServices;

namespace IWCompActiveX.Units
{
	public sealed class IWCompActiveX
	{
		static IWCompActiveX() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
			// IWCompObject's constructor runs its own list first, so IWControl, IWHTMLTag and the
			// other types it names are already initialized by the time the IWControl call below
			// runs, which then returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(IWCompObject.Units.IWCompObject).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			IWCompActiveX.Initialization();
		}

		public static void Initialization() {
		}
	}
}
