/*
 * Wraps SysUtils.GetEnvironmentVariable for name lookups, and its static constructor calls csg,
 * which does nothing.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWStandAloneServer.Units
{
/// <summary> IWStandAloneServer Unit
/// 
/// 
/// </summary>
public sealed class IWStandAloneServer
{

    internal static string GetEnvironmentVariable(string AName)
    {
        string result;
        // The result is returned unchanged, with no default put in its place.
        result = SysUtils.GetEnvironmentVariable(AName);
        return result;
    }

static IWStandAloneServer()
{
    csg();
}

public static void csg()
{
}

} // type IWStandAloneServer
} // namespace IWStandAloneServer.Units
