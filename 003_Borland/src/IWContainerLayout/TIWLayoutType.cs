/*
 * Defines a byte-backed layout type: ltGrid (0, default) or ltFlow.
 */
using Borland.Vcl;
using IWExtCtrls;

namespace IWContainerLayout
{
  public enum TIWLayoutType : byte { ltGrid, ltFlow };
}
