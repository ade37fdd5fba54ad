/*
 * Keeps a set of objects that callers borrow and return, guarded by one critical section. Start
 * fills the pool by calling OnCreateObject once per slot; Acquire hands out the first free slot,
 * marks it in the FUsed bit set and counts it in FUsageCount, and Release finds the object's index
 * and clears that mark. Stop marks the pool inactive, waits a bounded time for borrowed objects to
 * come back, then passes each object to OnDestroyObject and empties the lists. FObjects and FUsed
 * are indexed alike, so an object and its in-use bit share an index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Vcl;

// Exclude UnitScope names
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace IWDataModulePool
{
    [TUnitName("IWDataModulePool")]
    public partial class TObjectPool : IDisposable
    {
        /// <summary>
        /// Guards FObjects, FUsed and FUsageCount in Acquire, Release and Stop; Start fills the
        /// lists without taking it.
        /// </summary>
        internal TCriticalSection FLock;     // TCriticalSection
        internal TList FObjects;     // TList
        /// <summary>
        /// One bit per slot, true while that slot's object is lent out.
        /// </summary>
        internal TBits FUsed;     // TBits
        internal bool FActive;
        internal bool FAutoGrow;
        /// <summary>
        /// Growth is allowed while FPoolSize &lt;= FGrowToSize, so with both at 20 the pool can
        /// reach 21 objects.
        /// </summary>
        internal int FGrowToSize;
        internal int FPoolSize;
        internal TObjectEvent FOnCreateObject;     // TObjectEvent
        internal TObjectEvent FOnDestroyObject;     // TObjectEvent
        /// <summary>
        /// Number of objects currently handed out; Stop waits for it to reach zero.
        /// </summary>
        internal int FUsageCount;
        /// <summary>
        /// When false, misuse and exhaustion make Acquire and Release return quietly, with Acquire
        /// giving null, instead of throwing.
        /// </summary>
        internal bool FRaiseExceptions;
        
        protected internal bool Disposed_ = false;
        
        public TObjectPool()
        {
            FLock = new TCriticalSection();
            FObjects = new TList();
            FUsed = new TBits();
            // A new pool is inactive, holds 20 objects once started, does not grow and throws on
            // misuse.
            FActive = false;
            FAutoGrow = false;
            FGrowToSize = 20;
            FPoolSize = 20;
            FRaiseExceptions = true;
            FOnCreateObject = null;
            FOnDestroyObject = null;
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // An active pool is stopped first so its objects go through OnDestroyObject before
                // the lists are freed.
                if (FActive)
                {
                    Stop();
                }
                FLock.Free();
                FObjects.Free();
                FUsed.Free();
                Disposed_ = true;
            }
        }

        public virtual void Start([DefaultParameterValue(false)] bool RaiseExceptions)
        {
            #pragma warning disable 168
            object obj;     // TObject
            #pragma warning restore

            // Both handlers must be assigned here, although Stop has its own fallback when no
            // destroy handler is present.
            if (!(FOnCreateObject != null))
            {
                throw new Exception("There must be an OnCreateObject event before calling Start");
            }
            if (!(FOnDestroyObject != null))
            {
                throw new Exception("There must be an OnDestroyObject event before calling Start");
            }
            // The bit set is sized to the number of objects about to be created, and each slot is
            // marked free as it is filled.
            FUsed.Size = FPoolSize;
            for (int Counter = 0; Counter <= FPoolSize - 1; Counter++)
            {
                obj = null;
                // The handler receives obj by reference and must assign the new object; whatever
                // it leaves there, including null, is stored in the slot.
                FOnCreateObject(this, ref obj);
                FObjects.Add(obj);
                FUsed[Counter] = false;
            }
            FActive = true;
            // The chosen exception mode takes effect only once the pool is filled and active; Stop
            // sets it back to true.
            FRaiseExceptions = RaiseExceptions;
        }

        public virtual void Stop()
        {
            #pragma warning disable 168
            int Counter;
            #pragma warning restore
            object obj;     // TObject

            // Forty passes with a 250 ms sleep between them wait at most about 10 seconds for
            // borrowed objects to come back.
            Counter = 40;
            do
            {
                FLock.Enter();
                try
                {
                    // Cleared under the lock on every pass, so Acquire and Release stop lending
                    // and returning objects as soon as Stop begins.
                    FActive = false;
                    if (FUsageCount == 0)
                    {
                        // Leaves the wait loop early; the finally block still releases the lock
                        // first.
                        break;
                    }
                }
                finally
                {
                    FLock.Leave();
                }
                // The lock is not held while sleeping, so borrowers can keep using their objects
                // during the wait.
                SysUtils.Sleep(250);
                Counter--;
            }
            while (!(Counter == 0));
            // Once the wait ends, the objects are destroyed whether or not every borrowed one came
            // back.
            FLock.Enter();
            try
            {
                // Walks FPoolSize slots, which includes any slots AutoGrow added, since Acquire
                // raises FPoolSize with each added object.
                for (Counter = 0; Counter <= FPoolSize - 1; Counter++)
                {
                    obj = FObjects[Counter];
                    if (FOnDestroyObject != null)
                    {
                        FOnDestroyObject(this, ref obj);
                    }
                    else
                    {
                        // Used when no destroy handler is assigned at this point.
                        TObjectHelper.Free(obj);
                    }
                }
                FObjects.Clear();
                // The bits are emptied but FPoolSize is kept, so a later Start creates the same
                // number of objects again.
                FUsed.Size = 0;
                FRaiseExceptions = true;
            }
            finally
            {
                FLock.Leave();
            }
        }

        /// <summary>
        /// Returns a free object and marks it used, or null when inactive or exhausted with
        /// exceptions off. Only an object handed out is counted in use.
        /// </summary>
        public virtual object Acquire()
        {
            #pragma warning disable 168
            int i;
            #pragma warning restore
            object result;     // TObject

            result = null;
            if (!FActive)
            {
                if (FRaiseExceptions)
                {
                    throw new EAbort("Cannot acquire an object before calling Start");
                }
            }
            else
            {
                FLock.Enter();
                try
                {
                    // OpenBit gives the index of the first clear bit, or the bit count when every
                    // bit is set, so a value of FPoolSize means no free slot.
                    i = FUsed.OpenBit();
                    if (i < FPoolSize)
                    {
                        result = FObjects[i];
                        FUsed[i] = true;
                    }
                    else
                    {
                        // The pool grows only when AutoGrow is on and FPoolSize has not passed
                        // GrowToSize; otherwise the caller gets an exception or null.
                        if (!(AutoGrow && FPoolSize <= FGrowToSize))
                        {
                            if (FRaiseExceptions)
                            {
                                throw new Exception("There are no available objects in the pool");
                            }
                            // The finally block still leaves the lock on this early return.
                            return result;
                        }
                        // A full pool of 20 becomes 21; the new object is created by
                        // OnCreateObject, appended at index 20 and marked used at once.
                        FPoolSize = FPoolSize + 1;
                        FUsed.Size = FPoolSize;
                        FOnCreateObject(this, ref result);
                        FObjects.Add(result);
                        FUsed[FPoolSize - 1] = true;
                    }
                    // Reached only when an object was handed out, from a free slot or a newly
                    // grown one.
                    FUsageCount = FUsageCount + 1;
                }
                finally
                {
                    FLock.Leave();
                }
            }
            return result;
        }

        public virtual void Release(object item)
        {
            #pragma warning disable 168
            int i;
            #pragma warning restore

            // When the pool is inactive and RaiseExceptions is false, the call does nothing.
            if (!FActive)
            {
                if (FRaiseExceptions)
                {
                    throw new Exception("Cannot release an object before calling Start");
                }
            }
            else
            {
                if (item == null)
                {
                    if (FRaiseExceptions)
                    {
                        throw new Exception("Cannot release an object before calling Start");
                    }
                }
                else
                {
                    FLock.Enter();
                    try
                    {
                        // Finds the object's slot index in FObjects; an object that was never
                        // added there gives a negative index and is rejected.
                        i = FObjects.IndexOf(item);
                        if (i < 0)
                        {
                            if (FRaiseExceptions)
                            {
                                throw new Exception("Cannot release an object that is not in the pool");
                            }
                            return;
                        }
                        // There is no check that the slot was in use, so releasing the same object
                        // twice lowers FUsageCount twice.
                        FUsed[i] = false;
                        FUsageCount = FUsageCount - 1;
                    }
                    finally
                    {
                        FLock.Leave();
                    }
                }
            }
        }
        
        // Properties
        [Browsable(false)]
        public bool Active
        {
            get
            {
                bool result;     // Boolean
                
                result = FActive;
                return result;
            }
        }
        
        [Browsable(false)]
        public bool RaiseExceptions
        {
            get
            {
                bool result;     // Boolean
                
                result = FRaiseExceptions;
                return result;
            }
            [param: In]
            set
            {
                FRaiseExceptions = value;
            }
        }
        
        [Browsable(false)]
        public int UsageCount
        {
            get
            {
                int result;     // Integer
                
                result = FUsageCount;
                return result;
            }
        }
        
        [Browsable(false)]
        public int PoolSize
        {
            get
            {
                int result;     // Integer
                
                result = FPoolSize;
                return result;
            }
            [param: In]
            set
            {
                // Start creates this many objects, Acquire compares free-slot indexes against it
                // and Stop walks this many slots.
                FPoolSize = value;
            }
        }
        
        [Browsable(false)]
        public bool AutoGrow
        {
            get
            {
                bool result;     // Boolean
                
                result = FAutoGrow;
                return result;
            }
            [param: In]
            set
            {
                FAutoGrow = value;
            }
        }
        
        [Browsable(false)]
        public int GrowToSize
        {
            get
            {
                int result;     // Integer
                
                result = FGrowToSize;
                return result;
            }
            [param: In]
            set
            {
                FGrowToSize = value;
            }
        }
        
#pragma warning disable 1591
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TObjectEvent get_OnCreateObject()
        {
            TObjectEvent result;     // TObjectEvent

            result = FOnCreateObject;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCreateObject(TObjectEvent Value)
        {
            FOnCreateObject = Value;
        }
#pragma warning restore 1591
        
        [Browsable(false)]
        public event TObjectEvent OnCreateObject
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Replaces the stored handler rather than chaining it; OnDestroyObject behaves the
                // same way.
                set_OnCreateObject(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // The handler is cleared only when the given value is the one stored.
                if (get_OnCreateObject() == value)
                {
                    set_OnCreateObject(null);
                }
            }
        }
        
#pragma warning disable 1591
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TObjectEvent get_OnDestroyObject()
        {
            TObjectEvent result;     // TObjectEvent

            result = FOnDestroyObject;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDestroyObject(TObjectEvent Value)
        {
            FOnDestroyObject = Value;
        }
#pragma warning restore 1591
        
        [Browsable(false)]
        public event TObjectEvent OnDestroyObject
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDestroyObject(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnDestroyObject() == value)
                {
                    set_OnDestroyObject(null);
                }
            }
        }
        #region Methods expanded from System.TObject
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClassReference))]
        public TClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(MetaTObjectPool Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(MetaTObjectPool Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(TClassReference))]
        public static TClassReference ClassParent(MetaTObjectPool Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(MetaTObjectPool Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(MetaTObjectPool Self, TClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(MetaTObjectPool Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(MetaTObjectPool Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion

        static TObjectPool()
        {
            // Runs the type initializer of the IWDataModulePool unit class before this type is
            // first used.
            RuntimeHelpers.RunClassConstructor(typeof(global::IWDataModulePool.Units.IWDataModulePool).TypeHandle);
        }
    } // TObjectPool

}


namespace IWDataModulePool.Units
{
    using Borland.Delphi;
    
    [TUnitName("IWDataModulePool")]
    public partial class IWDataModulePool
    {
    }
} // Units
