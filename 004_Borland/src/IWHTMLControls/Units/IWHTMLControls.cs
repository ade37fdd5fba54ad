/*
 * Holds the unit for the plain HTML controls. The static constructor runs before the first access
 * to IWHTMLControls and calls InitializeUnit. That method is empty, so loading the class has no
 * effect beyond running the constructor.
 */
using Borland;
using Borland.Vcl;
using Borland.Delphi;
using IWVCLComponent.Units;
using IWBaseControl.Units;
using IWVCLClasses.Units;
using IWTypes.Units;
using IWCompLabel.Units;
using IWHTMLTag.Units;
using IWXMLTag.Units;
using IWScriptEvents.Units;
using IWControl.Units;
using IWGlobal.Units;
using IWColor.Units;
using IWRenderContext.Units;
using IWApplication.Units;
using IWBaseInterfaces.Units;
using IWBaseHTMLControl.Units;
using IWFont.Units;
using IWHTML40Interfaces.Units;
using IWMarkupLanguageTag.Units;
using SWSystem.Units;
using IWBaseRenderContext.Units;
using IWServerControllerBase.Units;
using IWVCLBaseControl.Units;

namespace IWHTMLControls.Units
{
	public sealed class IWHTMLControls
	{
		static IWHTMLControls()
		{
			InitializeUnit();
		}

		public static void InitializeUnit()
		{}

		/// <summary>
		/// Ten internal static fields, one per type of the unit. Nothing here writes them, so
		/// reference-typed ones stay null and any value-typed ones hold their zero value.
		/// </summary>
		sealed class modifier
		{
			//variable declarations
			internal static TIWHRule _TIWHRule;
			internal static TIWList _TIWList;
			internal static TIWLinkBase _TIWLinkBase;
			internal static TIWLink _TIWLink;
			internal static TIWCustomURL _TIWCustomURL;
			internal static TIWURL _TIWURL;
			internal static TIWAppletAlignment _TIWAppletAlignment;
			internal static TIWApplet _TIWApplet;
			internal static TIWURLWindowScrolling _TIWURLWindowScrolling;
			internal static TIWURLWindow _TIWURLWindow;
		}
	}
}
