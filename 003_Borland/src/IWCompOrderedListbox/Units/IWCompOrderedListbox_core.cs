/*
 * Sets up this unit when the type is first initialized: the static constructor forces the class
 * constructors of every unit it depends on to run, then calls Initialize from the controller half
 * of the same partial class. Initialize registers the listbox script with the server, so that
 * registration happens once per type initialization.
 */
using System.Runtime.CompilerServices;

namespace IWCompOrderedListbox.Units {

public sealed partial class IWCompOrderedListbox {
static IWCompOrderedListbox() {
// The type's own constructor is already running on this thread, so the runtime returns from this
// call at once instead of running it again.
RuntimeHelpers.RunClassConstructor(typeof(IWCompOrderedListbox).TypeHandle);
// Dependencies start in the listed order, and each class constructor runs at most once, so units
// that share dependencies do not repeat their setup.
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWCompButton.Units.IWCompButton).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
// This call comes last so that the server unit's type, started above, is set up before
// AddInternalFile is called on it.
Initialize();
}
}
}
