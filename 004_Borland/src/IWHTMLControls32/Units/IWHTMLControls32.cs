/*
 * The same pattern for the 32-bit HTML controls: the class gives the unit a static constructor,
 * which calls InitializeUnit, and that method's empty body does no work.
 */
using Borland;
using Borland.Vcl;
using Borland.Delphi;
using IWVCLComponent.Units;
using IWBaseControl.Units;
using IWControl32.Units;
using IWVCLClasses.Units;
using IWHTMLTag.Units;
using IWCompLabel32.Units;
using IWRenderContext.Units;
using IWApplication.Units;
using IWBaseInterfaces.Units;
using IWBaseHTMLControl.Units;
using IWFont.Units;
using IWBaseForm.Units;
using IWGlobal.Units;
using IWUtils.Units;
using IWServerControllerBase.Units;
using IWBaseRenderContext.Units;
using IWMarkupLanguageTag.Units;
using IWVCLBaseControl.Units;

namespace IWHTMLControls32.Units
{
	public sealed class IWHTMLControls32
	{
		static IWHTMLControls32()
		{
			InitializeUnit();
		}

		public static void InitializeUnit()
		{}

		/// <summary>
		/// Seven internal static fields, each typed as one of the unit's types. Nothing in this
		/// file assigns them.
		/// </summary>
		sealed class modifier
		{
			//variable declarations
			internal static TIWHRule23Align _TIWHRule23Align;
			internal static TIWHRule32 _TIWHRule32;
			internal static TIWList32 _TIWList32;
			internal static TIWLinkBase32 _TIWLinkBase32;
			internal static TIWHyperLink32 _TIWHyperLink32;
			internal static TIWCustomURL32 _TIWCustomURL32;
			internal static TIWURL32 _TIWURL32;
		}
	}
}
