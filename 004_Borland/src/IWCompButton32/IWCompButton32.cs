/*
 * Completes, in a fixed order, the static initialization of the twelve units the button code
 * depends on, and then calls an empty Initialize. Beyond this the class holds no state and has no
 * behavior. Each RunClassConstructor call either finishes the named type's static constructor or
 * returns at once if it already ran. IWAppForm32 forces this unit during its own startup, right
 * after IWCompText32.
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

namespace IWCompButton32
{
	namespace Units
	{
		public sealed class IWCompButton32
		{
			/// <summary>
			/// Every unit class here begins its list with Borland.Delphi.Units.System. The order
			/// only decides which initializer starts first. A unit whose initializer touches
			/// another unit still gets that unit initialized the first time it is used.
			/// </summary>
			static IWCompButton32()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
                // Reached only after all twelve dependencies are initialized.
                Initialize();
			}
			/// <summary>
			/// Has an empty body, so a direct call does nothing. Its only role is to be the last
			/// step of the static constructor.
			/// </summary>
			public static void Initialize()
			{
			}
		
		}
	}
}
