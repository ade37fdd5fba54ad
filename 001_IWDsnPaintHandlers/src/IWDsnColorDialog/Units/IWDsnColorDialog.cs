/*
 * Declares a public color form field, which starts null, and six internal read-only point counts.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWColor.Units;
namespace IWDsnColorDialog.Units
{
    public sealed class IWDsnColorDialog
    {

        public static TIWColorForm IWColorForm;
        /// <summary>
        /// These read-only values are fixed when the type initializes: three counts of 200 and
        /// three of 256.
        /// </summary>
        internal static readonly int SatPoints = 200;
        internal static readonly int HuePoints = 200;
        internal static readonly int BrightPoints = 200;
        internal static readonly int RedPoints = 256;
        internal static readonly int GreenPoints = 256;
        internal static readonly int BluePoints = 256;
        public static void Initialization()
        { }
        static IWDsnColorDialog()
        {
            Initialization();
        }
    }
}
