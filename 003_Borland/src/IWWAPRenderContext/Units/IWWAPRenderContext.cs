/*
 * References the WAP, WML and XHTML-MP page contexts and the WAP component context; the static
 * constructor only calls Initialize, whose body is empty, so the unit holds no state.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWTypes;
using IWApplication;
using IWBaseComponent;
using IWBaseControl;
using IWBaseRenderContext;
using IWBaseInterfaces;
using IWControl;
using IWWapTag;
using IWMarkupLanguageTag;
using IWServerControllerBase;
using IWGlobal;
using IWResourceStrings;

namespace IWWAPRenderContext.Units
{
    public sealed class IWWAPRenderContext
    {
        private class TypeReferences
        {
            private TIWPageContextWAP TIWPageContextWAP;
            private TIWPageContextWML TIWPageContextWML;
            private TIWPageContextXHTMLMP TIWPageContextXHTMLMP;
            private TIWBaseWAPComponentContext TIWBaseWAPComponentContext;
        }

        public static void Initialize()
        {
        }

        /// <summary>
        /// Runs once, before the class is first accessed, so the call below happens at that point.
        /// </summary>
        static IWWAPRenderContext()
        {
            IWWAPRenderContext.Initialize();
        }
    }

    // End of class IWWAPRenderContext

    // End of declarations section
}
