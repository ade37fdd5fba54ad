/*
 * Registers the TIWAppFormWAP form type with the global form registry by passing its meta instance
 * when Initialize is called.
 */
using IWApplication.Units;
using IWBaseInterfaces.Units;
using IWFormWAP.Units;
using IWGlobal.Units;
using IWServerControllerBase.Units;

namespace IWAppFormWAP.Units
{
    public sealed class IWAppFormWAP
    {
        private static TIWAppFormWAP appForm;
        private static TIWShowMessageWAP showMessage;
        public static void Initialize()
        {
            IWGlobal.Units.IWGlobal.RegisterIWFormType(TIWAppFormWAP.MetaTIWAppFormWAP.Instance);
        }
    }
}
