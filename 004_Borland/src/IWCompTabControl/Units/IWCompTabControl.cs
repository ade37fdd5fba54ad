/*
 * Holds three static pieces: two read-only settings, a comparer that orders tab pages by TabOrder,
 * and the registration of a script file with the server. The static constructor first forces its
 * dependencies' static constructors, IWServer among them, and only then calls Initialize. As a
 * result, TIWServer is set up before AddInternalFile is called. Field initializers run before that
 * constructor body, so DefaultOption and TAB_ROW_HEIGHT already hold their values while the
 * dependencies start.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using IWApplication;
using IWColor;
using IWContainer;
using IWContainerBorderOptions;
using IWContainerLayout;
using IWControl;
using IWFont;
using IWGlobal;
using IWHTML40Container;
using IWHTMLContainer;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWRegion;
using IWRenderContext;
using IWServer;
using IWTypes;
using IWUtils;
using IWVCLComponent;
using IWVCLClasses;
using IWVCLBaseContainer;
using InGlobal;
using Borland.Vcl.Units;
using IWGridCommon;
using IWScriptEvents;
using IWXMLTag;

namespace IWCompTabControl.Units
{
	sealed public class IWCompTabControl
	{
		internal static readonly bool DefaultOption = true;
		internal static readonly int TAB_ROW_HEIGHT = 20;

		static IWCompTabControl()
		{		
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			// If this class starts first, IWRegion forces IWLayoutMgrForm, and IWLayoutMgrForm
			// requests this class again. That nested request returns without waiting because this
			// constructor is already running, so IWRegion and IWLayoutMgrForm both finish before
			// this one does.
			RuntimeHelpers.RunClassConstructor(typeof(IWRegion.Units.IWRegion).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Container.Units.IWHTML40Container).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainer.Units.IWContainer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);

			Initialize();
		}

		/// <summary>
		/// Suits an untyped comparison callback and returns -1, 0 or 1; an ascending sort with it
		/// puts lower TabOrder first. Both arguments must be TIWTabPage: the as casts yield null
		/// for null or any other type, and reading TabOrder then throws NullReferenceException.
		/// Example: TabOrder 3 against 1 returns 1, 1 against 3 returns -1, and 2 against 2 returns
		/// 0. Equal pages stay in whatever order the sort leaves them.
		/// </summary>
		public static int TabOrderCompare(object Item1, object Item2)
		{
			int Result = 0;
			if ((Item1 as TIWTabPage).TabOrder == (Item2 as TIWTabPage).TabOrder)
			{
				Result=0;
			}
			else if ((Item1 as TIWTabPage).TabOrder > (Item2 as TIWTabPage).TabOrder) {
				Result=1;
			}
			else Result=-1;
			return Result;
		}

		public static void Initialize()
		{
			      // Files Map
			IWServer.TIWServer.AddInternalFile("IW_JS_TABCONTROL", "/js/tabcontrol.js");

		}

		//----------------------------------
		// Types declared by this unit
		//----------------------------------
		private class UnitTypes
		{
			TIWTabControl tabControl;
			TIWTabPage tabPage;
		}
	}
}
