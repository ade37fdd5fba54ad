/*
 * Completes, in a fixed order, the static initialization of the thirty-six units IWExtCtrls
 * depends on, then runs an empty Initialize, so the class carries no state of its own. One of them
 * is IWGIF, whose ToGifFile saves bitmaps as GIF files and whose own static constructor
 * initializes IWColor, Graphics, Classes and SysUtils. The list also takes in the application,
 * server controller and callback units, so touching IWExtCtrls sets up much of the runtime as a
 * side effect. Each RunClassConstructor returns at once for a type whose initializer already ran,
 * so lists that overlap across units cost one initialization per type.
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
using IWApplication;
using IWBaseComponent;
using IWBaseControl;
using IWBaseHTML40Component;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWCallBack;
using IWColor;
using IWContainerBorderOptions;
using IWControl;
using IWFileReference;
using IWFont;
using IWGIF;
using IWGlobal;
using IWHTML40Interfaces;
using IWHTMLTag;
using IWJpegOptions;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWRenderContext;
using IWScriptEvents;
using IWServerControllerBase;
using IWTypes;
using IWVCLBaseControl;
using IWVCLClasses;
using IWVCLComponent;
using IWXMLTag;
using SWStrings;
using SWSystem;

namespace IWExtCtrls
{
	namespace Units
	{
		public sealed class IWExtCtrls
		{
			/// <summary>
			/// The runtime runs this once per application domain, before the first use of
			/// IWExtCtrls. If any dependency's initializer throws, that use fails with a
			/// TypeInitializationException.
			/// </summary>
			static IWExtCtrls()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
                // Among the unit classes here, only this one initializes IWJpegOptions and
                // IWContainerBorderOptions.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWJpegOptions.Units.IWJpegOptions).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
                // Like every call in these lists, the type is named in full, so these lines do not
                // rely on the using directives. IWBaseHTMLComponent has no using directive of its
                // own.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
                // IWAppForm32 and IWTemplateProcessorHTML32 also initialize IWApplication and
                // IWServerControllerBase, so whichever of these units loads first runs those
                // initializers.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTML40Component.Units.IWBaseHTML40Component).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
                // If nothing has triggered IWGIF yet, its static constructor runs from here. That
                // constructor asks for IWColor, Graphics, Classes and SysUtils, but earlier lines
                // have already initialized them, so those inner calls return at once.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGIF.Units.IWGIF).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
                // IWCallBack comes last, so its initializer runs after the server controller,
                // application and markup units above it.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCallBack.Units.IWCallBack).TypeHandle);
                // Reached only after all thirty-six dependencies are initialized.
                Initialize();
			}
			/// <summary>
			/// Empty. A direct call does nothing.
			/// </summary>
			public static void Initialize()
			{
			}
		
		}
	}
}
