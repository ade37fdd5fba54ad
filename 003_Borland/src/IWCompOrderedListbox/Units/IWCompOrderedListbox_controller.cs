/*
 * Registers a client-side JavaScript file with the server under a fixed key, for use by the
 * ordered listbox control.
 */
using IWServer;

namespace IWCompOrderedListbox.Units
{
    public sealed partial class IWCompOrderedListbox
    {
        public static void Initialize()
        {
            IWServer.TIWServer.AddInternalFile("IW_JS_IWORDEREDLISTBOX", "/js/IWOrderedListbox.js");
        }

        private static class OrderedListboxReference
        {
            private static TIWOrderedListbox TIWOrderedListbox;
        }

    }
}
