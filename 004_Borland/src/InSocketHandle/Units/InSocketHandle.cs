/*
 * Has no logic of its own. The static constructor makes the socket-handle unit's dependencies
 * initialize in the listed order, from the runtime and class libraries through the stack,
 * component and resource-string units, and then calls the empty initialization hook.
 */
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.SessionState;
using InAntiFreezeBase.Units;
using InBaseComponent.Units;
using InComponent.Units;
using InGlobal.Units;
using InResourceStrings.Units;
using InStack.Units;
using InStackConsts.Units;
using InException.Units;

namespace InSocketHandle.Units
{
    public sealed class InSocketHandle
    {
        /// <summary>
        /// The explicit RunClassConstructor calls fix the initialization order instead of leaving
        /// it to whichever type is touched first.
        /// </summary>
        static InSocketHandle()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InStackConsts.Units.InStackConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InStack.Units.InStack).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InBaseComponent.Units.InBaseComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InAntiFreezeBase.Units.InAntiFreezeBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InComponent.Units.InComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InResourceStrings.Units.InResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            @__initialization();
        }

        public static void __initialization()
        {
        }

        /// <summary>
        /// Holds private static fields of the socket-handle collection, handle and event types,
        /// left at their default values.
        /// </summary>
        private static class UnitTypes
        {
            private static TInSocketHandles FSocketHandles;
            private static TInSocketHandle FSocketHandle;
            private static TInSocketHandleEvent FSocketHandleEvent;
        }
    }
}
