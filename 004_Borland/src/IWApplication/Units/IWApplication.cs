/*
 * Runs crk when the class is first used, after registering Finalization with the Delphi runtime.
 * crk creates the session collection and the session lock and then loads the WAP database through
 * TIWWAPClient. Finalization frees the lock and GWAPDB.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWApplication.Units
{
/// <summary> IWApplication Unit
/// 
/// 
/// </summary>
public sealed class IWApplication
{

    public static TIWSessions GSessions;
    public static TGetAppPath GGetAppPath;
    public static TStrings GWAPDB;

    internal static int _counter = 0;
    internal static InGlobal.TCriticalSection _sessionLock;

static IWApplication()
{
    Borland.Delphi.Units.System.AddFinalization(Finalization);
    crk();
}

public static void Finalization()
{
    try
    {
        object obj;
        // FreeAndNil takes an object reference, so each field is copied into obj and the nulled
        // result is cast back to clear the field.
        obj = _sessionLock;
        SysUtils.FreeAndNil(ref obj);
        _sessionLock = obj as InGlobal.TCriticalSection;
        obj = GWAPDB;
        SysUtils.FreeAndNil(ref obj);
        GWAPDB = obj as TStrings;
    }
    finally
    {
    }
}

public static void crk()
{
    GSessions = new TIWSessions();
    _sessionLock = new InGlobal.TCriticalSection();
    TIWWAPClient.LoadWAPDB(TIWWAPClient.gb.bjg);
}

} // type IWApplication
} // namespace IWApplication.Units
