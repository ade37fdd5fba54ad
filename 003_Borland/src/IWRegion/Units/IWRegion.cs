/*
 * Registers the splitter script with the server as an internal file when the class is loaded, and
 * references the region types for this unit.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWTypes;
using IWFont;
using IWHTMLTag;
using IWGridCommon;
using IWScriptEvents;
using IWContainer;
using IWApplication;
using IWFormBase;
using IWGlobal;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWServerControllerBase;

namespace IWRegion.Units
{
    public sealed class IWRegion
    {
        private class TypeReferences
        {
            private TIWCustomRegion TIWCustomRegion;
            private TIWRegion TIWRegion;
        } 
        
        public static void Initialize()
        {
            // Maps the key "IW_JS_IWSPLITTER" to the path "/js/IWSplitter.js"; the static
            // constructor runs this once, when the class is first loaded.
            IWServer.TIWServer.AddInternalFile("IW_JS_IWSPLITTER", "/js/IWSplitter.js");
        }

        static IWRegion()
        {
            IWRegion.Initialize();
        }
    }

    // End of class IWRegion

    // End of declarations section
}
