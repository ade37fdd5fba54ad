/*
 * Brings up a unit that depends on the System and SysUtils units and references eleven exception
 * types. The class constructor runs those two type initializers in order and then calls the empty
 * InitializeUnit. The IWException unit's class constructor also requests this type's initializer,
 * so this unit is initialized before that one finishes.
 */
namespace InException
{
    namespace Units
    {
        public sealed class InException
        {
            private static class UnitTypes
            {
                private static EInException EInException;
                private static EIdSilentException EIdSilentException;
                private static EIdConnClosedGracefully EIdConnClosedGracefully;
                private static EIdWrapperException EIdWrapperException;
                private static EInSocketHandleError EInSocketHandleError;
                private static EIdPackageSizeTooBig EIdPackageSizeTooBig;
                private static EIdNotAllBytesSent EIdNotAllBytesSent;
                private static EIdCouldNotBindSocket EIdCouldNotBindSocket;
                private static EIdCanNotBindPortInRange EIdCanNotBindPortInRange;
                private static EIdInvalidPortRange EIdInvalidPortRange;
                private static EIdCannotSetIPVersionWhenConnected EIdCannotSetIPVersionWhenConnected;
            }

            static InException()
            {
                // This type's initializer is already running on this thread, so the runtime
                // returns without starting it again.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                InitializeUnit();
            }

            /// <summary>
            /// Has no body; a call to it only makes sure that System and SysUtils have been
            /// initialized through the class constructor.
            /// </summary>
            public static void InitializeUnit()
            {
            }
        }
    }
}
