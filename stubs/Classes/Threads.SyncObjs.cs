// Stand-in for the VCL Classes unit's TThread and the SyncObjs unit (Borland.Vcl): TThread (suspended
// creation, Execute/Terminate/WaitFor/Synchronize), TThreadMethod, and the locks and events
// TSynchroObject, TCriticalSection, TEvent, TSimpleEvent, TMultiReadExclusiveWriteSynchronizer.
namespace Borland.Vcl
{
    using System;
    using System.Threading;

    public delegate void TThreadMethod();

    public enum TThreadPriority { tpIdle, tpLowest, tpLower, tpNormal, tpHigher, tpHighest, tpTimeCritical }

    /// <summary>A thread running Execute; created suspended it waits for Resume/Start.</summary>
    public abstract class TThread : IDisposable
    {
        private static readonly object FSyncLock = new object();
        private readonly Thread FThread;
        private readonly ManualResetEvent FStartEvent = new ManualResetEvent(false);
        private readonly ManualResetEvent FFinished = new ManualResetEvent(false);
        private volatile bool FTerminated;
        private volatile bool FSuspended;
        private bool FStarted;
        private bool FFreeOnTerminate;
        private int FReturnValue;
        private Exception FFatalException;
        private TNotifyEvent FOnTerminate;
        private readonly SynchronizationContext FCreatorContext;

        protected TThread(bool CreateSuspended)
        {
            FCreatorContext = SynchronizationContext.Current;
            FThread = new Thread(Run);
            FThread.IsBackground = true;
            FSuspended = CreateSuspended;
            if (!CreateSuspended) Start();
        }

        protected TThread() : this(false) { }

        private void Run()
        {
            FStartEvent.WaitOne();
            try
            {
                if (!FTerminated) Execute();
            }
            catch (Exception e)
            {
                FFatalException = e;
            }
            finally
            {
                try { DoTerminate(); } catch (Exception) { }
                FFinished.Set();
                if (FFreeOnTerminate) ((IDisposable)this).Dispose();
            }
        }

        protected internal abstract void Execute();

        protected internal virtual void DoTerminate()
        {
            if (FOnTerminate != null) Synchronize(() => FOnTerminate(this));
        }

        public bool Terminated { get { return FTerminated; } }
        public bool Suspended { get { return FSuspended; } set { if (value) Suspend(); else Resume(); } }
        public bool FreeOnTerminate { get { return FFreeOnTerminate; } set { FFreeOnTerminate = value; } }
        public int ReturnValue { get { return FReturnValue; } set { FReturnValue = value; } }
        public Exception FatalException { get { return FFatalException; } }
        public TNotifyEvent OnTerminate { get { return FOnTerminate; } set { FOnTerminate = value; } }
        public int ThreadID { get { return FThread.ManagedThreadId; } }
        public Thread Handle { get { return FThread; } }
        public bool Finished { get { return FFinished.WaitOne(0); } }

        public TThreadPriority Priority
        {
            get
            {
                switch (FThread.Priority)
                {
                    case ThreadPriority.Lowest: return TThreadPriority.tpLowest;
                    case ThreadPriority.BelowNormal: return TThreadPriority.tpLower;
                    case ThreadPriority.AboveNormal: return TThreadPriority.tpHigher;
                    case ThreadPriority.Highest: return TThreadPriority.tpHighest;
                    default: return TThreadPriority.tpNormal;
                }
            }
            set
            {
                ThreadPriority p;
                switch (value)
                {
                    case TThreadPriority.tpIdle: case TThreadPriority.tpLowest: p = ThreadPriority.Lowest; break;
                    case TThreadPriority.tpLower: p = ThreadPriority.BelowNormal; break;
                    case TThreadPriority.tpHigher: p = ThreadPriority.AboveNormal; break;
                    case TThreadPriority.tpHighest: case TThreadPriority.tpTimeCritical: p = ThreadPriority.Highest; break;
                    default: p = ThreadPriority.Normal; break;
                }
                FThread.Priority = p;
            }
        }

        public void Start()
        {
            lock (FStartEvent)
            {
                if (!FStarted)
                {
                    FStarted = true;
                    FThread.Start();
                }
            }
            FSuspended = false;
            FStartEvent.Set();
        }

        public void Resume() { Start(); }

        /// <summary>A thread can only be held before it has started running.</summary>
        public void Suspend()
        {
            if (!FStarted)
            {
                FSuspended = true;
                FStartEvent.Reset();
            }
        }

        public void Terminate() { FTerminated = true; }

        public int WaitFor()
        {
            if (!FStarted) Start();
            FFinished.WaitOne();
            return FReturnValue;
        }

        /// <summary>Runs Method on the creating thread's context where there is one, else under a global lock.</summary>
        public void Synchronize(TThreadMethod Method)
        {
            if (Method == null) return;
            SynchronizationContext ctx = FCreatorContext;
            if (ctx != null && Thread.CurrentThread == FThread)
            {
                Exception error = null;
                ctx.Send(_ => { try { Method(); } catch (Exception e) { error = e; } }, null);
                if (error != null) throw error;
            }
            else
            {
                lock (FSyncLock) Method();
            }
        }

        public static void Synchronize(TThread AThread, TThreadMethod AMethod)
        {
            if (AThread != null) AThread.Synchronize(AMethod);
            else if (AMethod != null) lock (FSyncLock) AMethod();
        }

        public void Queue(TThreadMethod Method)
        {
            if (Method == null) return;
            ThreadPool.QueueUserWorkItem(_ => { lock (FSyncLock) Method(); });
        }

        public static void Sleep(int Timeout) { Thread.Sleep(Timeout); }

        /// <summary>The destructor: stops the thread and waits for it.</summary>
        public virtual void Destroy()
        {
            if (FStarted && !Finished && Thread.CurrentThread != FThread)
            {
                Terminate();
                FStartEvent.Set();
                FFinished.WaitOne();
            }
            else if (!FStarted)
            {
                FTerminated = true;
            }
        }

        public void Free() { ((IDisposable)this).Dispose(); }

        private bool FDisposed;
        void IDisposable.Dispose()
        {
            if (FDisposed) return;
            FDisposed = true;
            Destroy();
        }
    }

    public enum TWaitResult { wrSignaled, wrTimeout, wrAbandoned, wrError }

    /// <summary>Base of the synchronisation objects.</summary>
    public class TSynchroObject : IDisposable
    {
        public virtual void Acquire() { }
        public virtual void Release() { }
        public virtual void Destroy() { }
        public void Free() { ((IDisposable)this).Dispose(); }
        void IDisposable.Dispose() { Destroy(); }
    }

    /// <summary>A re-entrant lock (Enter/Leave = Acquire/Release).</summary>
    public class TCriticalSection : TSynchroObject
    {
        private readonly object FSection = new object();

        public TCriticalSection() { }

        public override void Acquire() { Monitor.Enter(FSection); }
        public override void Release() { Monitor.Exit(FSection); }
        public void Enter() { Acquire(); }
        public void Leave() { Release(); }
        public bool TryEnter() { return Monitor.TryEnter(FSection); }

        /// <summary>Class reference of TCriticalSection.</summary>
        [CLSCompliant(false)]
        public class __n58ff10b6af08fea6a3aa6513 : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static __n58ff10b6af08fea6a3aa6513 __nb235c1e93c71e7796b98d39c = new __n58ff10b6af08fea6a3aa6513();

            public __n58ff10b6af08fea6a3aa6513()
            {
                FInstanceTypeHandle = typeof(TCriticalSection).TypeHandle;
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                return Activator.CreateInstance(InstanceType);
            }
        }
    }

    /// <summary>An event object: SetEvent/ResetEvent/WaitFor.</summary>
    public class TEvent : TSynchroObject
    {
        private readonly EventWaitHandle FHandle;

        public TEvent(object EventAttributes, bool ManualReset, bool InitialState, string Name)
        {
            FHandle = new EventWaitHandle(InitialState, ManualReset ? EventResetMode.ManualReset : EventResetMode.AutoReset);
        }

        public TEvent() : this(null, true, false, null) { }

        public EventWaitHandle Handle { get { return FHandle; } }

        public TWaitResult WaitFor(int Timeout)
        {
            try { return FHandle.WaitOne(Timeout < 0 ? System.Threading.Timeout.Infinite : Timeout) ? TWaitResult.wrSignaled : TWaitResult.wrTimeout; }
            catch (AbandonedMutexException) { return TWaitResult.wrAbandoned; }
            catch (Exception) { return TWaitResult.wrError; }
        }

        public void SetEvent() { FHandle.Set(); }
        public void ResetEvent() { FHandle.Reset(); }
        public override void Acquire() { FHandle.WaitOne(); }
        public override void Release() { FHandle.Set(); }
        public override void Destroy() { FHandle.Close(); }
    }

    public class TSimpleEvent : TEvent
    {
        public TSimpleEvent() : base(null, true, false, null) { }
    }

    /// <summary>Many readers or one writer.</summary>
    public class TMultiReadExclusiveWriteSynchronizer : IDisposable
    {
        private readonly ReaderWriterLockSlim FLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public void BeginRead() { FLock.EnterReadLock(); }
        public void EndRead() { FLock.ExitReadLock(); }
        public bool BeginWrite() { FLock.EnterWriteLock(); return true; }
        public void EndWrite() { FLock.ExitWriteLock(); }
        public virtual void Destroy() { }
        public void Free() { ((IDisposable)this).Dispose(); }
        void IDisposable.Dispose() { Destroy(); }
    }
}
