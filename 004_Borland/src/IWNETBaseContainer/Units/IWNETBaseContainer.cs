/*
 * Holds an instance loading field and a static container field; Initialize is empty.
 */
using Borland.Vcl.Units;

namespace IWNETBaseContainer.Units
{
    public sealed class IWNETBaseContainer
    {
        private ILoading loading;
        private static TIWBaseContainer baseContainer;
        public static void Initialize()
        {
        }
    }
}
