/*
 * Comparison modes for grid highlighting; hcNone, ordinal 0, is the default value.
 */
namespace IWDBGrids
{
    [Borland.Delphi.TUnitName("IWDBGrids")]
    public enum THighlightCompare : byte
    {
        hcNone,
        hcEqualTo,
        hcNotEqualTo,
        hcContains,
        hcDoesNotContain,
        hcGreaterThan,
        hcLessThan,
    }
}
