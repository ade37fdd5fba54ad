/*
 * Sets up static state for a unit whose nested UnitTypes refers to
 * TIWHTML40ContainerImplementation and TIWHTML40Container. The static constructor forces
 * twenty-eight other classes' static constructors in the listed order and then calls Initialize,
 * which is empty. Nothing here takes arguments or touches instance state. Its only effect is the
 * start-up order it imposes on those classes.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using IWBaseHTMLControl;
using IWBaseHTMLInterfaces;
using IWColor;
using IWContainer;
using IWContainerBorderOptions;
using IWContainerLayout;
using IWGlobal;
using IWHTMLContainer;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWRegionCommon;
using IWRenderContext;
using IWTypes;
using IWVCLBaseContainer;
using IWVCLBaseControl;
using IWVCLComponent;
using IWVCLClasses;
using InWebServices;
using InGlobal;
using InStreamVCL;
using MyPageProducer;
using SWSystem;

namespace IWHTML40Container.Units
{
	sealed public class IWHTML40Container
	{
		static IWHTML40Container()
		{		
			// Each request runs the named static constructor at most once per application domain;
			// later requests from this or other units return without rerunning it.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLContainer.Units.IWHTMLContainer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainer.Units.IWContainer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// IWApplication is forced here and also by IWRegion and IWCompTabControl, which both
			// force this class; whichever gets there first runs it, and the rest find it done.
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);

			// Reached only after each listed class has finished or was found already running on
			// this thread, so Initialize can rely on them except one still in progress.
			Initialize();
		}

		public static void Initialize()
		{
		}

		//----------------------------------
		// Types declared by this unit
		//----------------------------------
		private class UnitTypes
		{
			TIWHTML40ContainerImplementation containerImplementation;
			TIWHTML40Container container;
		}
	}
}
