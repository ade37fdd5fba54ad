/*
 * The static constructor runs InitializeUnit the first time the class is touched, and that
 * method's body is empty, so loading this unit sets nothing up.
 */
using Borland;
using Borland.Vcl;
using Borland.Delphi;
using IWVCLComponent.Units;
using IWBaseControl.Units;
using IWControl32.Units;
using IWVCLClasses.Units;
using IWTypes.Units;
using IWHTMLTag.Units;
using IWFileReference.Units;
using IWGlobal.Units;
using IWRenderContext.Units;
using IWJpegOptions.Units;
using IWBaseInterfaces.Units;
using IWBaseHTMLControl.Units;
using IWFont.Units;
using IWNETFileParser.Units;
using IWVCLBaseControl.Units;
using IWServerControllerBase.Units;
using SWSystem.Units;
using IWMarkupLanguageTag.Units;

namespace IWExtCtrls32.Units
{
	public sealed class IWExtCtrls32
	{
		static IWExtCtrls32()
		{
			InitializeUnit();
		}

		public static void InitializeUnit()
		{}

		/// <summary>
		/// Holds one internal static field for each of the unit's six types. Nothing here writes
		/// them, so each keeps its type's default value.
		/// </summary>
		sealed class modifier
		{
			//variable declarations
			internal static TIWCustomRadioGroup32 _IWCustomRadioGroup32;
			internal static TIWRadioGroup32 _TIWRadioGroup32;
			internal static TIWCustomImage32 _IWCustomImage32;
			internal static TIWDynamicImage32 _TIWDynamicImage32;
			internal static TIWImage32 _TIWImage32;
			internal static TIWImageFile32 _TIWImageFile32;
		}
	}
}
