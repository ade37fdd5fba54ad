/*
 * Has only an empty Initialization, which its static constructor calls once when the class is
 * first touched.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWOctaneDSNWizard.Units;
namespace IWDsnFrameWizard.Units
{
    public sealed class IWDsnFrameWizard
    {
        public static void Initialization()
        { }
        static IWDsnFrameWizard()
        {
            Initialization();
        }
    }
}
