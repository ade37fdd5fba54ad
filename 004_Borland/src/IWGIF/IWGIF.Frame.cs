namespace IWGIF
{
	namespace Units
	{
		public sealed partial class IWGIF
		{
			/// <summary>
			/// Locals of ToGifFile that GetColorIndex shares by reference: the palette being built
			/// for the 8-bit picture and how many of its entries are in use.
			/// </summary>
			internal struct TGifInfo
			{
				public System.Drawing.Imaging.ColorPalette LPalette;
				public int LEntriesInPalette;
			}
		}
	}
}
