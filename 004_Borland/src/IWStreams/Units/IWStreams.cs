/*
 * The static constructor sets the temp-file clean thread to null, registers Finalization and then
 * lets csn create the thread. Finalization frees the thread and clears the field.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWStreams.Units
{
/// <summary> IWStreams Unit
/// 
/// 
/// </summary>
public sealed class IWStreams
{

    public static TTempFileCleanThread GTempFileCleanThread;

static IWStreams()
{
    GTempFileCleanThread = null;
    Borland.Delphi.Units.System.AddFinalization(Finalization);
    csn();
}

internal static string GetTempFileDir()
{
    string result;
    string tmp;
    // For example, a CacheDir of C:\cache or C:\cache\ both give C:\cache\temp, because the
    // delimiter is added only when it is missing.
    tmp = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(IWGlobal.Units.IWGlobal.GServerController.CacheDir) + "temp";
    if (!SysUtils.DirectoryExists(tmp))
    {
        // ForceDirectories also creates any missing parent folders, so a cache directory that does
        // not exist yet is not a problem.
        SysUtils.ForceDirectories(tmp);
    }
    result = tmp;
    return result;
}

public static void Finalization()
{
    object obj;
    obj = GTempFileCleanThread;
    SysUtils.FreeAndNil(ref obj);
    GTempFileCleanThread = obj as TTempFileCleanThread;
}

public static void csn()
{
    GTempFileCleanThread = new TTempFileCleanThread();
}

} // type IWStreams
} // namespace IWStreams.Units
