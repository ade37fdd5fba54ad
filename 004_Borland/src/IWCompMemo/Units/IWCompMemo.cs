/*
 * Completes the static initialization of twenty-seven units before IWCompMemo is used, then calls
 * an empty Initialize. Unlike IWCompText32 and IWCompButton32, it depends on the unsuffixed units
 * IWControl, IWAppForm and IWCompText, along with IWNETFileParser, IWScriptEvents and IWUtils. The
 * static constructor runs once, when IWCompMemo is first touched. Each call in it either finishes
 * a dependency's static constructor or returns at once if that already happened, so a unit shared
 * with other lists is set up only once, whichever unit loads first. The class keeps no fields of
 * its own.
 */
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design.WebControls;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using IWAppForm;
using IWColor;
using IWCompText;
using IWControl;
using IWExtCtrls;
using IWFileReference;
using IWFont;
using IWGlobal;
using IWNETFileParser;
using IWRenderContext;
using IWResourceStrings;
using IWScriptEvents;
using IWTypes;
using IWUtils;
using IWVCLBaseControl;
using IWVCLClasses;
using IWVCLComponent;
using IWXMLTag;
using SWStrings;
using SWSystem;

namespace IWCompMemo
{
	namespace Units
	{
		public sealed partial class IWCompMemo
		{
			/// <summary>
			/// If any listed initializer throws, the exception escapes as a
			/// TypeInitializationException. Later uses of IWCompMemo then fail the same way without
			/// running these calls again.
			/// </summary>
			static IWCompMemo()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
                // IWControl is brought up before the color, render-context and tag units that
                // follow it. If its initializer reads one of them, that unit is initialized on
                // demand at that point rather than at its place in this list.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                // IWAppForm and then IWCompText are initialized late, after IWNETFileParser and
                // SysUtils. Moving these lines changes only when each initializer runs, which
                // matters only where one of them reads static state that another sets up.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompText.Units.IWCompText).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
                // Runs after all twenty-seven dependencies, so code in Initialize may rely on
                // every one of them being initialized.
                Initialize();
			}
			/// <summary>
			/// Empty, and public. A direct call is allowed and has no effect.
			/// </summary>
			public static void Initialize()
			{
			}
		
		}
	}
}
