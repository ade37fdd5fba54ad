using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWCallBack.Units
{
/// <summary> IWCallBack Unit
/// 
/// 
/// </summary>
public sealed class IWCallBack
{

static IWCallBack()
{
    // Unit initialization hook; csj has an empty body.
    csj();
}

public static void csj()
{
}

} // type IWCallBack
} // namespace IWCallBack.Units
