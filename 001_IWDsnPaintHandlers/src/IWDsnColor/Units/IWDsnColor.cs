/*
 * Keeps one shared string list that the static constructor creates through Initialization and
 * later frees through a Finalization handler it registers first.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using IWColor.Units;
namespace IWDsnColor.Units
{
    public sealed class IWDsnColor
    {

        internal static TStringList FCustomColors;
        public static void Finalization()
        {
            object obj;
            obj = FCustomColors;
            SysUtils.FreeAndNil(ref obj);
            // FreeAndNil takes a ref of type object, so the field is passed through obj and read
            // back, leaving it null.
            FCustomColors = obj as TStringList;
        }
        public static void Initialization()
        {
            FCustomColors = new TStringList();
        }
        static IWDsnColor()
        {
            Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
            Initialization();
        }
    }
}
