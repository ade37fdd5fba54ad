/*
 * Declares a static field of the WAP form type, with an Initialize method whose body is empty.
 */
using IWApplication.Units;
using IWBaseInterfaces.Units;
using IWGlobal.Units;
using IWTemplateProcessorWAP.Units;
using IWTypes.Units;

namespace IWFormWAP.Units
{
    public sealed class IWFormWAP
    {
        private static TIWFormWAP formWAP;

        public static void Initialize()
        {
        }
    }
}
