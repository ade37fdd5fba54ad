using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWFont.Units
{

/// <summary> IWFont Unit
/// 
/// 
/// </summary>
public sealed class IWFont
{

    /// <summary>
    /// Pixels and points per inch; 12 points is 12 * 96 / 72 = 16 pixels.
    /// </summary>
    public static readonly Int32 gcPixelsPerInch = 96;
    public static readonly Int32 gcPointsPerInch = 72;

static IWFont()
{
    csk();
}

public static void csk()
{
}

} // type IWFont
} // namespace IWFont.Units
