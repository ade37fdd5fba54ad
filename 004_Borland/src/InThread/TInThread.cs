/*
 * Provides the networking layer's worker threads and their exception types. TInThread always
 * creates the underlying thread suspended and starts it itself only when ACreateSuspended is
 * false. Execute names the thread, then calls Run repeatedly until the thread is terminated, or
 * only once when FLoop is false. A global counter goes up in the constructor and down when Execute
 * ends, even if Run throws. TInThreadWithTask hands each Run to a TInTask and terminates when the
 * task returns false or there is no task.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using InException;

namespace InThread
{
    [TUnitName("InThread")]
    public class EInThreadException : EInException
    {
        public EInThreadException([In] string AMsg) : base(AMsg)
        {
        }

        public EInThreadException()
        {
        }

        public EInThreadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InThread")]
    public class EInThreadTerminateAndWaitFor : EInThreadException
    {
        public EInThreadTerminateAndWaitFor([In] string AMsg) : base(AMsg)
        {
        }

        public EInThreadTerminateAndWaitFor()
        {
        }

        public EInThreadTerminateAndWaitFor(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public enum TInThreadStopMode : byte { smTerminate, smSuspend }

    /// <summary>
    /// The values are distinct powers of two, so options combine with bitwise or; itoStopped |
    /// itoTag gives 9.
    /// </summary>
    [Flags]
    public enum TInThreadOptions : byte { itoStopped = 1, itoReqCleanup = 2, itoDataOwner = 4, itoTag = 8 }

    public delegate void TInExceptionThreadEvent(TInThread AThread, Exception AException);

    public delegate void TIdNotifyThreadEvent(TInThread AThread);

    public delegate void TInSynchronizeThreadEvent(TInThread AThread, object AData);

    /// <summary>
    /// A named worker thread that runs Run over and over (once when not looping) until it is
    /// terminated; GThreadCount counts the threads alive.
    /// </summary>
    [TUnitName("InThread")]
    public abstract class TInThread : TThread
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTInThread : TClassReference
        {
            public static MetaTInThread Instance;

            public MetaTInThread()
            {
                FInstanceTypeHandle = typeof(TInThread).TypeHandle;
            }

            static MetaTInThread()
            {
                Instance = new TInThread.MetaTInThread();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInThread).TypeHandle);
            }
        }

        protected internal bool FLoop;
        protected internal string FName;

        /// <summary>
        /// Passing true to the base constructor keeps the thread from running before FLoop and
        /// FName are set; it is started only after that.
        /// </summary>
        protected TInThread(bool ACreateSuspended = true, bool ALoop = true, string AName = "") : base(true)
        {
            FLoop = ALoop;
            FName = AName;
            InThread.Units.InThread.GThreadCount.Increment();
            if (!ACreateSuspended)
                Start();
        }

        protected internal abstract void Run();

        protected internal override void Execute()
        {
            InGlobal.Units.InGlobal.SetThreadName(FName);
            try
            {
                // The do-while calls Run at least once, even when Terminate was called before the
                // thread started; with FLoop false, that single pass is all it does.
                do
                {
                    Run();
                } while (FLoop && !Terminated);
            }
            finally
            {
                InThread.Units.InThread.GThreadCount.Decrement();
            }
        }
    }

    /// <summary>A thread that runs a task: Run runs the task once; when the task asks to stop the thread ends.</summary>
    [TUnitName("InThread")]
    public class TInThreadWithTask : TInThread
    {
        protected internal InTask.TInTask FTask;

        public TInThreadWithTask(InTask.TInTask ATask = null, string AName = "") : base(true, true, AName)
        {
            FTask = ATask;
        }

        protected internal override void Run()
        {
            // Terminate only raises the flag, so this pass returns normally and the loop in
            // Execute stops after it; a null task stops the thread on its first pass without doing
            // any work.
            if (FTask == null || !FTask.Run())
                Terminate();
        }
    }
}
