/*
 * Wraps the base thread yarn in an internal type that forces the pool unit's static initialization
 * first, then hands the scheduler and thread to the base constructor.
 */
using System;
using System.Runtime.CompilerServices;
using InSchedulerOfThreadPool.Units;


namespace InSchedulerOfThreadPool {
    #region Type InSchedulerOfThreadPool.TInYarnOfThreadAccess

    internal class TInYarnOfThreadAccess : InSchedulerOfThread.TInYarnOfThread {
        static TInYarnOfThreadAccess() {
            // Runs that class's static constructor before this type is first used; the runtime
            // executes it at most once.
            RuntimeHelpers.RunClassConstructor(typeof(InSchedulerOfThreadPool.Units.InSchedulerOfThreadPool).TypeHandle);
        }

        public TInYarnOfThreadAccess(InScheduler.TInScheduler AScheduler, InThread.TInThreadWithTask AThread)
            : base(AScheduler, AThread) {
        }
    }

    #endregion
}
