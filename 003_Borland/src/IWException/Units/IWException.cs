/*
 * Brings up a unit that depends on the System and InException units. Its class constructor runs
 * their type initializers in order and then calls the empty InitializeUnit. The private nested
 * class holds one static field for each of three exception types.
 */
namespace IWException
{
    namespace Units
    {
        public sealed class IWException
        {
            private static class UnitTypes
            {
                private static EIWException EIWException;
                private static EIWNoFrameContainer EIWNoFrameContainer;
                private static EIWWrongSubnet EIWWrongSubnet;
            }

            static IWException()
            {
                // Asks for this type's own initializer while it is already running on this thread,
                // so the runtime returns at once instead of running it again.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWException).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
                InitializeUnit();
            }

            public static void InitializeUnit()
            {
            }
        }
    }
}
