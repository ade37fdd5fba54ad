/*
 * Declares a sealed class that has no members.
 */
namespace IWNETPageForms.Units
{
  public sealed class IWNETPageForms
  {
  }
}
