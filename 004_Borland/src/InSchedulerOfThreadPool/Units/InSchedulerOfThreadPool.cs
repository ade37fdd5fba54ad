/*
 * Only forces static initialization. The static constructor runs the class constructors of eleven
 * dependent units in a fixed order, so their static state exists before this unit's, and then
 * calls Initialize.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
namespace InSchedulerOfThreadPool.Units {
    public sealed class InSchedulerOfThreadPool {
        static InSchedulerOfThreadPool() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InContext.Units.InContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InScheduler.Units.InScheduler).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InSchedulerOfThread.Units.InSchedulerOfThread).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InThread.Units.InThread).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InThreadSafe.Units.InThreadSafe).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InYarn.Units.InYarn).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InBaseComponent.Units.InBaseComponent).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Initialize has an empty body, so loading this class does nothing beyond running those
        /// unit constructors.
        /// </summary>
        public static void Initialize() {
        }
    }
}
