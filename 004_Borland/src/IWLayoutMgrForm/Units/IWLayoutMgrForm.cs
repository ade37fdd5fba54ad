/*
 * Sets up static state for a unit that, unlike its neighbours, has no UnitTypes. The static
 * constructor forces twenty-seven classes' static constructors and then calls the empty
 * Initialize, so its only effect is the order in which those units start. It sits in a cycle: it
 * forces IWCompTabControl and IWRegion, and each forces it in turn, IWRegion directly and
 * IWCompTabControl through IWRegion.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using IWBaseContainerLayout;
using IWBaseForm;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWContainerLayout;
using IWGlobal;
using IWHTML40Interfaces;
using IWHTMLTag;
using IWRenderContext;
using IWTypes;
using InWebServices;
using InGlobal;
using InStreamVCL;
using IWCompTabControl;
using IWRegion;
using IWHTMLContainer;
using IWMarkupLanguageTag;
using IWServerControllerBase;
using IWApplication;
using IWStreams;
using IWUtils;
using SWSystem;
using MyPageProducer;
using Borland.Vcl.Math;
using IWBaseRenderContext;
using Borland.Vcl.Units;
using Borland.Vcl.SysUtils;
using IWXMLTag;

namespace IWLayoutMgrForm.Units
{
	sealed public class IWLayoutMgrForm
	{
		static IWLayoutMgrForm()
		{		
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InStreamVCL.Units.InStreamVCL).TypeHandle);
			// If this class starts first, IWCompTabControl runs IWRegion to completion from inside
			// this call. That happens before entries listed after it here, such as
			// IWServerControllerBase and HTTPApp, are forced from this class. IWRegion's request
			// for this class returns at once, and the request on the next line finds IWRegion
			// done.
			RuntimeHelpers.RunClassConstructor(typeof(IWCompTabControl.Units.IWCompTabControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRegion.Units.IWRegion).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLContainer.Units.IWHTMLContainer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);

			Initialize();
		}

		public static void Initialize()
		{
		}
	}
}
