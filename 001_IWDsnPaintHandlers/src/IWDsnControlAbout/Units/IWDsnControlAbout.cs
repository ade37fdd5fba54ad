/*
 * Exposes one public static flag, GIsBCB, which starts false because the empty Initialization
 * never sets it.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Design.Units;
using IWRegister.Units;
namespace IWDsnControlAbout.Units
{
    public sealed class IWDsnControlAbout
    {

        public static bool GIsBCB;
        public static void Initialization()
        { }
        static IWDsnControlAbout()
        {
            Initialization();
        }
    }
}
