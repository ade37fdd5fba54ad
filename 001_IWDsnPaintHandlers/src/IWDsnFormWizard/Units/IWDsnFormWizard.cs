/*
 * Contains only an empty Initialization, run once by the static constructor before the type's
 * first use.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWOctaneDSNWizard.Units;
namespace IWDsnFormWizard.Units
{
    public sealed class IWDsnFormWizard
    {
        public static void Initialization()
        { }
        static IWDsnFormWizard()
        {
            Initialization();
        }
    }
}
