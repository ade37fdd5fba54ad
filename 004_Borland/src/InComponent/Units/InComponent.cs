/*
 * Builds the table of connection-status messages from resource strings the first time the type is
 * initialized. It then runs the static constructors of its dependency units and finally the empty
 * initialization hook. The private UnitTypes class only declares static fields of the status and
 * work-event types and contains no logic.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using IWException.Units;
using InAntiFreezeBase.Units;
using InBaseComponent.Units;
using InGlobal.Units;
using InException.Units;
using InResourceStrings.Units;
using InStack.Units;

namespace InComponent.Units
{
    public sealed class InComponent
    {
        /// <summary>
        /// Nine status texts loaded once in the static constructor: resolving, connecting,
        /// connected, disconnecting and disconnected, followed by four entries that all load the
        /// same RSStatusText resource.
        /// </summary>
        public static readonly string[] IdStati;
        static InComponent()
        {
            InComponent.IdStati = new string[]{
                Borland.Delphi.Units.System.LoadResString(typeof(InResourceStrings.Units.InResourceStrings), "InResourceStrings:RSStatusResolving"),
                Borland.Delphi.Units.System.LoadResString(typeof(InResourceStrings.Units.InResourceStrings), "InResourceStrings:RSStatusConnecting"),
                Borland.Delphi.Units.System.LoadResString(typeof(InResourceStrings.Units.InResourceStrings), "InResourceStrings:RSStatusConnected"),
                Borland.Delphi.Units.System.LoadResString(typeof(InResourceStrings.Units.InResourceStrings), "InResourceStrings:RSStatusDisconnecting"),
                Borland.Delphi.Units.System.LoadResString(typeof(InResourceStrings.Units.InResourceStrings), "InResourceStrings:RSStatusDisconnected"),
                Borland.Delphi.Units.System.LoadResString(typeof(InResourceStrings.Units.InResourceStrings), "InResourceStrings:RSStatusText"),
                Borland.Delphi.Units.System.LoadResString(typeof(InResourceStrings.Units.InResourceStrings), "InResourceStrings:RSStatusText"),
                Borland.Delphi.Units.System.LoadResString(typeof(InResourceStrings.Units.InResourceStrings), "InResourceStrings:RSStatusText"),
                Borland.Delphi.Units.System.LoadResString(typeof(InResourceStrings.Units.InResourceStrings), "InResourceStrings:RSStatusText")
            };
            // These calls run after IdStati is filled; each dependency's static constructor
            // executes at most once, however many units request it.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InAntiFreezeBase.Units.InAntiFreezeBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InBaseComponent.Units.InBaseComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InResourceStrings.Units.InResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InStack.Units.InStack).TypeHandle);
            @__initialization();
        }

        /// <summary>
        /// Empty hook, called last from the static constructor.
        /// </summary>
        public static void __initialization()
        {
        }

        private static class UnitTypes
        {
            private static TIdStatus FStatus;
            private static TIdStatusEvent FStatusEvent;
            private static TWorkMode FWorkMode;
            private static TWorkInfo FWorkInfo;
            private static TWorkBeginEvent FWorkBeginEvent;
            private static TWorkEndEvent FWorkEndEvent;
            private static TWorkEvent FWorkEvent;
        }
    }
}
