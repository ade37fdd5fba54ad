/*
 * Completes the static initialization of the seventeen units that IWCompText32 depends on, in a
 * fixed order, and then calls an empty Initialize, so the class carries no fields or other
 * behavior. IWAppForm32 pulls this unit in during its own static construction, one line before
 * IWCompButton32. For that reason the dependencies the two lists share are first initialized from
 * here, and the later calls in IWCompButton32 return at once.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design.WebControls;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using IWColor;
using IWControl32;
using IWExtCtrls;
using IWFileReference;
using IWFont;
using IWGlobal;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;
using IWUtils;
using IWVCLBaseControl;
using IWVCLClasses;
using IWVCLComponent;
using SWStrings;
using SWSystem;

namespace IWCompText32
{
	namespace Units
	{
		public sealed class IWCompText32
		{
			/// <summary>
			/// Runs once per application domain. If a dependency throws, every later access to
			/// IWCompText32 fails with a TypeInitializationException.
			/// </summary>
			static IWCompText32()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
                // Borland.Vcl.Units.Forms appears in this list but not in IWCompButton32's, so
                // loading the text unit is what initializes Forms along this path.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                // IWGlobal and SWSystem come near the end here, while IWAppForm32 initializes
                // IWGlobal third. When IWAppForm32 triggers this unit, IWGlobal is therefore
                // already set up and this call returns at once.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
                // Called only after all seventeen dependencies are initialized.
                Initialize();
			}


			/// <summary>
			/// Empty. A direct call is allowed and has no effect.
			/// </summary>
			public static void Initialize()
			{
			}
		
		}
	}
}
