/*
 * Sets up static state for a unit whose nested UnitTypes refers to TIWCustomRegion and TIWRegion,
 * and registers one script file with the server. The static constructor forces forty-five classes'
 * static constructors in the listed order. It then calls Initialize, which maps IW_JS_IWSPLITTER
 * to /js/IWSplitter.js through TIWServer.AddInternalFile. IWServer is among the forced classes, so
 * TIWServer is started before that registration. IWLayoutMgrForm is in the list and forces this
 * class back, both directly and through IWCompTabControl, so entry order matters when this unit
 * starts first.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWApplication;
using IWBaseComponent;
using IWBaseContainerLayout;
using IWBaseControl;
using IWBaseHTMLComponent;
using IWBaseHTMLControl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseLayoutComponent;
using IWColor;
using IWContainer;
using IWContainerBorderOptions;
using IWContainerLayout;
using IWControl;
using IWFont;
using IWForm;
using IWGridCommon;
using IWGlobal;
using IWHTML40Interfaces;
using IWHTML40Container;
using IWHTMLContainer;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWRenderContext;
using IWScriptEvents;
using IWServer;
using IWStreams;
using IWTypes;
using IWVCLBaseContainer;
using IWVCLBaseControl;
using IWVCLComponent;
using IWVCLClasses;
using IWLayoutMgrForm;
using InGlobal;
using SWSystem;
using IWBaseRenderContext;
using IWXMLTag;

namespace IWRegion.Units
{
	sealed public class IWRegion
	{
		static IWRegion()
		{		
			// A class already initialized returns at once. So does one whose constructor is
			// running on this thread, and it does not wait for that constructor to finish.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainer.Units.IWContainer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLContainer.Units.IWHTMLContainer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
			// Forced before Initialize, so the registration below finds TIWServer started unless
			// IWServer is itself still starting on this thread.
			RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Container.Units.IWHTML40Container).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
			// If this class started first, IWLayoutMgrForm and IWCompTabControl both finish here,
			// and their requests for this class return at once. That happens before this class
			// forces IWBaseHTMLComponent, IWBaseComponent and IWBaseLayoutComponent, and before
			// its Initialize registers its file.
			RuntimeHelpers.RunClassConstructor(typeof(IWLayoutMgrForm.Units.IWLayoutMgrForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle);

			Initialize();
		}

		public static void Initialize()
		{
			      // Files Map
			IWServer.TIWServer.AddInternalFile("IW_JS_IWSPLITTER", "/js/IWSplitter.js");

		}

		//----------------------------------
		// Types declared by this unit
		//----------------------------------
		private class UnitTypes
		{
			TIWCustomRegion customRegion;
			TIWRegion region;
		}
	}
}
