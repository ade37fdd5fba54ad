/*
 * This holder for the 32-bit grid types follows the same pattern: the static constructor calls
 * InitializeUnit before the class is first used, and that method does no work.
 */
using Borland;
using Borland.Vcl;
using Borland.Delphi;
using IWGridCommon.Units;
using IWControl32.Units;
using IWFont.Units;
using IWTypes.Units;
using IWHTMLTag.Units;
using IWRenderContext.Units;
using IWBaseInterfaces.Units;
using IWBaseHTMLControl.Units;
using IWForm32.Units;
using IWResourceStrings.Units;
using IWHTML32Interfaces.Units;
using SWSystem.Units;
using SWStrings.Units;
using IWColor.Units;
using IWMarkupLanguageTag.Units;
using IWBaseRenderContext.Units;
using IWBaseHTMLInterfaces.Units;
using IWVCLBaseControl.Units;

namespace IWGrids32.Units
{
	public sealed class IWGrids32
	{
		static IWGrids32()
		{
			InitializeUnit();
		}

		public static void InitializeUnit()
		{}

		/// <summary>
		/// Keeps four internal static fields, one per grid-related type. None is assigned here, so
		/// each holds its default.
		/// </summary>
		sealed class modifier
		{
			//variable declarations
			internal static TIWGridCell32 _TIWGridCell32;
			internal static TIWOnRenderCell32 _TIWOnRenderCell32;
			internal static TIWCustomGrid32 _TIWCustomGrid32;
			internal static TIWGrid32 _TIWGrid32;
		}
	}
}
