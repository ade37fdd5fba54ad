/*
 * Holds one public static tree view form field that starts null, and the static constructor only
 * runs the empty Initialization, which does not set it.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using IWDsnControlAbout.Units;
using IWDsnDesignerDestroyer.Units;
using IWRegister.Units;
using IWResourceStrings.Units;
using IWTreeview.Units;
namespace IWDsnTreeView.Units
{
    public sealed class IWDsnTreeView
    {

        public static TIWDsnTreeView formDsnTreeView;
        public static void Initialization()
        { }
        static IWDsnTreeView()
        {
            Initialization();
        }
    }
}
