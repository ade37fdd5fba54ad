/*
 * Declares a sealed class with no members, fields or behavior.
 */
namespace IWImageList.Units
{
    public sealed class IWImageList
    {
    }
}
