/*
 * Declares static fields typed as the WAP label classes; Initialize has an empty body.
 */
using IWBaseInterfaces.Units;

namespace IWCompLabelWAP.Units
{
    public sealed class IWCompLabelWAP
    {
        private static TIWCustomLabelWAP customLabel;
        private static TIWLabelWAP label;
        public static void Initialize()
        {
        }
    }
}
