/*
 * Completes, in a fixed order, the static initialization of the twenty-five units that
 * IWTemplateProcessorHTML32 depends on, and then calls an empty Initialize. The list reaches
 * beyond the IW units into the VCL units CopyPrsr and HTTPApp and into InGlobal and
 * IWContainer32Layout; no other unit class here initializes any of these. IWAppForm32 forces this
 * unit during its own static construction, before it registers TIWAppForm32, so all of these are
 * set up by the time that registration runs.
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
using InGlobal;
using IWApplication;
using IWBaseContainerLayout;
using IWBaseControl;
using IWBaseHTML40Component;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseLayoutComponent;
using IWBaseRenderContext;
using IWGlobal;
using IWHTML32Interfaces;
using IWHTMLTag;
using IWRenderContext;
using IWServerControllerBase;
using IWStreams;
using IWTypes;
using IWUtils;
using IWVCLComponent;
using SWStrings;
using SWSystem;

namespace IWTemplateProcessorHTML32
{
	namespace Units
	{
		public sealed class IWTemplateProcessorHTML32
		{
			/// <summary>
			/// Runs once per application domain: the first time IWTemplateProcessorHTML32 is
			/// touched, or when another unit forces it. If a dependency throws, every later access
			/// fails with a TypeInitializationException.
			/// </summary>
			static IWTemplateProcessorHTML32()
			{

				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                // IWContainer32Layout is listed ahead of IWBaseContainerLayout and
                // IWBaseLayoutComponent, so its initializer starts first. Any of those it touches
                // is initialized on demand at that point, and their own lines below then return at
                // once.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainer32Layout.Units.IWContainer32Layout).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle);
                // CopyPrsr and SysUtils are brought up here, before the utility, global and tag
                // units that follow.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CopyPrsr).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML32Interfaces.Units.IWHTML32Interfaces).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
                // IWServerControllerBase is last, as it is in IWAppForm32's list.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
                // Reached only after all twenty-five dependencies are initialized.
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
