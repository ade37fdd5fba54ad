using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWNetClasses.Units
{
/// <summary> IWNetClasses Unit
/// 
/// 
/// </summary>
public sealed class IWNetClasses
{

static IWNetClasses()
{
    // Unit initialization hook; cry has an empty body.
    cry();
}

public static void cry()
{
}

} // type IWNetClasses
} // namespace IWNetClasses.Units
