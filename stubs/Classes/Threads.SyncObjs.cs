// Stand-in for the VCL Classes unit's TThread and the SyncObjs unit (Borland.Vcl): TThread (suspended
// creation, Execute/Terminate/Synchronize), TThreadMethod, and the locks
// TSynchroObject, TCriticalSection.
namespace Borland.Vcl
{
    using System;
    using System.Threading;

    public delegate void TThreadMethod();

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
        /// <summary>
        /// FreeOnTerminate has no property in this stub, so this flag stays false and a finished
        /// thread is never freed on its own, unlike VCL's TThread, where FreeOnTerminate can be set
        /// true.
        /// </summary>
        private bool FFreeOnTerminate;
        private Exception FFatalException;
        /// <summary>
        /// OnTerminate has no property here either, so DoTerminate never calls a handler, unlike
        /// VCL's TThread.
        /// </summary>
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
        public bool Finished { get { return FFinished.WaitOne(0); } }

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

        public void Terminate() { FTerminated = true; }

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
                // Without a creator context, or when called from any thread other than this one,
                // Method runs on the calling thread under a shared lock, whereas VCL's Synchronize
                // runs it in the main thread.
                lock (FSyncLock) Method();
            }
        }

        public static void Synchronize(TThread AThread, TThreadMethod AMethod)
        {
            if (AThread != null) AThread.Synchronize(AMethod);
            else if (AMethod != null) lock (FSyncLock) AMethod();
        }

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

        private bool FDisposed;
        void IDisposable.Dispose()
        {
            if (FDisposed) return;
            FDisposed = true;
            Destroy();
        }
    }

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
        public class MetaTCriticalSection : Borland.Delphi.TClassReference
        {
            public static MetaTCriticalSection Instance = new MetaTCriticalSection();

            public MetaTCriticalSection()
            {
                FInstanceTypeHandle = typeof(TCriticalSection).TypeHandle;
            }
        }
    }
}
