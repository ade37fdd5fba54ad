/*
 * Declares only an empty Initialization, which the static constructor runs once when the type is
 * first used.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace IWDsnDesignerDestroyer.Units
{
    public sealed class IWDsnDesignerDestroyer
    {
        public static void Initialization()
        { }
        static IWDsnDesignerDestroyer()
        {
            Initialization();
        }
    }
}
