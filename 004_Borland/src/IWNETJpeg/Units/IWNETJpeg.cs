/*
 * Type loading runs the static constructor, which only calls the empty Initialize.
 */
using Borland.Vcl;
using IWResourceStrings.Units;

namespace IWNETJpeg.Units
{
	public sealed class IWNETJpeg
	{
		static IWNETJpeg()
		{
			Initialize();
		}

		public static void Initialize()
		{
		}
	}
}
