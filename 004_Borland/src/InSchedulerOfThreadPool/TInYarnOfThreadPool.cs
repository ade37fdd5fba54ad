/*
 * Thread-pool variant of the scheduler yarn type. Its constructor passes the scheduler and thread
 * straight to TInYarnOfThread, and its static constructor first runs the unit's class constructor.
 */
namespace InSchedulerOfThreadPool
{
using System.Runtime.CompilerServices;
using Borland.Delphi;

internal class TInYarnOfThreadPool : InSchedulerOfThread.TInYarnOfThread
{
    static TInYarnOfThreadPool() { RuntimeHelpers.RunClassConstructor(typeof(InSchedulerOfThreadPool.Units.InSchedulerOfThreadPool).TypeHandle); }
    public TInYarnOfThreadPool (InScheduler.TInScheduler AScheduler, InThread.TInThreadWithTask AThread) : base (AScheduler, AThread) {}
}
}// InSchedulerOfThreadPool
