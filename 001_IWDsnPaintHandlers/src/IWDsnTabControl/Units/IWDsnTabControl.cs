/*
 * Declares nothing but an empty Initialization, which the static constructor invokes before the
 * type's first use.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using IWCompTabControl.Units;
namespace IWDsnTabControl.Units
{
    public sealed class IWDsnTabControl
    {
        public static void Initialization()
        { }
        static IWDsnTabControl()
        {
            Initialization();
        }
    }
}
