/*
 * Holds tab-control helpers: a comparer that orders tab pages by TabOrder, and a static
 * initialisation that registers the control's JavaScript file with the server.
 */
namespace IWCompTabControl
{
    namespace Units
    {
        public sealed class IWCompTabControl
        {
            internal static readonly bool INIT_WHILE_LOAD = true;
            internal static readonly int TAB_ROW_HEIGHT = 20;

            static IWCompTabControl()
            {
                Initialize();
            }

            /// <summary>
            /// Both items must be TIWTabPage, since the as-casts give null otherwise and reading
            /// TabOrder then throws; the result is -1, 0 or 1 for ascending TabOrder.
            /// </summary>
            public static int TabOrderCompare(object Item1, object Item2)
            {
                int i;
                int i2;
                i = (Item1 as TIWTabPage).TabOrder;
                i2 = (Item2 as TIWTabPage).TabOrder;
                return (i == i2) ? 0 : ((i > i2) ? 1 : -1);
            }

            public static void Initialize()
            {
                // Registers the script path under the IW_JS_TABCONTROL name; the static
                // constructor runs this once.
                IWServer.TIWServer.AddInternalFile("IW_JS_TABCONTROL", "/js/tabcontrol.js");
            }
        }
    }
}
