/*
 * Holds only an Initialization method that does nothing, which the static constructor calls once
 * before first use.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWOctaneDSNWizard.Units;
using IWUtils.Units;
namespace IWDsnAppWizForm.Units
{
    public sealed class IWDsnAppWizForm
    {
        public static void Initialization()
        { }
        static IWDsnAppWizForm()
        {
            Initialization();
        }
    }
}
