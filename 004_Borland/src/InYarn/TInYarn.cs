using System;
using Borland.Delphi;

namespace InYarn
{
    /// <summary>What a scheduler hands out for each connection it serves: the scheduler and the thread that serve it.</summary>
    [TUnitName("InYarn")]
    public class TInYarn : IDisposable
    {
        protected internal InScheduler.TInScheduler FScheduler;
        protected internal InThread.TInThreadWithTask FThread;

        public TInYarn(InScheduler.TInScheduler AScheduler, InThread.TInThreadWithTask AThread)
        {
            FScheduler = AScheduler;
            FThread = AThread;
        }

        public virtual void Dispose()
        {
        }
    }
}
