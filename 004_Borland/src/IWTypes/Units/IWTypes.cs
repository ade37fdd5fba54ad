/*
 * Builds a read-only browser set once, before the empty Initialize runs.
 */
using Borland.Vcl;

namespace IWTypes.Units
{
	public sealed class IWTypes
	{
		public static readonly TIWBrowsers IWAllHTML4Browsers;

		static IWTypes()
		{
			// Bitwise OR merges four browser flags into one value.
			IWAllHTML4Browsers = TIWBrowsers.brIE | TIWBrowsers.brGecko | TIWBrowsers.brOpera | TIWBrowsers.brSafari;
			Initialize();
		}

		public static void Initialize()
		{
		}
	}
}
