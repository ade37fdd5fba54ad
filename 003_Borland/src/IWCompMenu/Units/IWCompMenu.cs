/*
 * Removes ampersands from menu captions and registers the menu script and right-arrow image as
 * internal server files; the static constructor performs that registration before the class is
 * first used.
 */
using IWServer.Units;

namespace IWCompMenu.Units
{
    public sealed class IWCompMenu
    {
        static IWCompMenu()
        {
            RegisterInternalFiles();
        }

        /// <summary>
        /// Null returns an empty string; "&amp;File" becomes "File" and "A&amp;&amp;B" becomes
        /// "AB".
        /// </summary>
        public static string FixCaption(string Value)
        {
            string s = "";
            if (Value != null)
            {
                foreach (char ch in Value)
                {
                    if (ch != '&')
                    {
                        s += ch.ToString();
                    }
                }
            }
            return s;
        }

        public static void RegisterInternalFiles()
        {
            TIWServer.AddInternalFile("IW_JS_IWMENU", "/js/IWMenu.js");
            TIWServer.AddInternalFile("IW_GFX_menu_arrow_right", "/gfx/menu_arrow_right.gif");
        }
    }
}
