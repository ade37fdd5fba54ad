using System;
using System.Collections;
using System.Threading;
using Borland.Delphi;

namespace InThreadSafe
{
    /// <summary>
    /// Base of the thread-safe values: one lock per object, taken by Lock and given back by
    /// Unlock (the same thread may take it again while it holds it).
    /// </summary>
    [TUnitName("InThreadSafe")]
    public class TInThreadSafe : IDisposable
    {
        protected internal readonly object FCriticalSection = new object();
        protected internal bool Disposed_;

        public TInThreadSafe()
        {
        }

        public void Lock()
        {
            Monitor.Enter(FCriticalSection);
        }

        public void Unlock()
        {
            Monitor.Exit(FCriticalSection);
        }

        public virtual void Dispose()
        {
            Disposed_ = true;
        }
    }

    /// <summary>An integer read and changed under the lock.</summary>
    [TUnitName("InThreadSafe")]
    public class TInThreadSafeInteger : TInThreadSafe
    {
        protected internal int FValue;

        public TInThreadSafeInteger()
        {
        }

        /// <summary>Adds one; returns the value before.</summary>
        public int Increment()
        {
            Lock();
            try
            {
                int result = FValue;
                FValue = checked(FValue + 1);
                return result;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>Takes one away; returns the value before.</summary>
        public int Decrement()
        {
            Lock();
            try
            {
                int result = FValue;
                FValue = checked(FValue - 1);
                return result;
            }
            finally
            {
                Unlock();
            }
        }
    }

    /// <summary>A list guarded by its own lock.</summary>
    [TUnitName("InThreadSafe")]
    public class TInThreadSafeList
    {
        public TInThreadSafeList()
        {
        }
    }
}
