/*
 * Declares a sealed class with no members, fields or behavior.
 */
namespace IWHTMLContainer.Units
{
    public sealed class IWHTMLContainer
    {
    }
}
