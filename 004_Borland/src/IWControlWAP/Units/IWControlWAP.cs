/*
 * Declares a static field of the custom WAP control type; Initialize has an empty body, so calling
 * it changes nothing.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWBaseControl.Units;
using IWBaseWAPInterfaces.Units;
using IWGlobal.Units;
using IWServerControllerBase.Units;
using IWTypes.Units;

namespace IWControlWAP.Units
{
    public sealed class IWControlWAP
    {
        private static TIWCustomControlWAP customControl;
        public static void Initialize()
        {
        }
    }
}
