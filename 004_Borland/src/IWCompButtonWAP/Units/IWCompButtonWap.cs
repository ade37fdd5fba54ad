/*
 * Declares static fields typed as the WAP button classes and the XHTML MP button type, while
 * Initialize has an empty body.
 */
using IWControlWAP.Units;
using IWGlobal.Units;
using IWBaseForm.Units;
using IWServerControllerBase.Units;
using IWBaseInterfaces.Units;
using IWTypes.Units;

namespace IWCompButtonWAP.Units
{
    public sealed class IWCompButtonWAP
    {
        private static TIWXHTMLMPButtonType buttonType;
        private static TIWCustomButtonWAP customButton;
        private static TIWButtonWAP button;
        public static void Initialize()
        {
        }
    }
}
