/*
 * Keeps a registry of live application sessions, keyed by AppID in a sorted string list that
 * rejects duplicate keys, with one critical section guarding every access. Callers add sessions
 * already locked, look them up and lock them (by id with a timeout, or by tagged name), remove or
 * terminate them, and sweep out expired ones. LockList and UnLockList must be called as a pair:
 * LockList takes the registry lock and returns a snapshot, and UnLockList frees the snapshot and
 * releases the lock. Sessions carry their own Lock, TryLock and Unlock, separate from the registry
 * lock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWApplication
{
    [Borland.Delphi.TUnitNameAttribute("IWApplication")]
    public partial class TIWSessions : System.IDisposable
    {
        /// <summary>
        /// Guards FSessions and FList; each method below that reads or changes the list holds it
        /// for the duration.
        /// </summary>
        internal TCriticalSection FLock;
        /// <summary>
        /// Snapshot built by LockList and freed by UnLockList; because the registry lock is held in
        /// between, only one snapshot exists at a time.
        /// </summary>
        internal TList FList;
        /// <summary>
        /// Maps AppID strings to their session objects; kept sorted so lookups can use binary
        /// search.
        /// </summary>
        internal IWSessionList.TIWSessionList FSessions;
        internal TNotifyEvent FOnCreateSession;
        internal TNotifyEvent FOnDestroySession;
        protected internal System.Boolean Disposed_;

        /// <summary>
        /// Forces the IWApplication unit's class constructor to run before this class is first
        /// used.
        /// </summary>
        static TIWSessions()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
        }

        protected internal void InternalLock()
        {
            this.FLock.Enter();
        }

        protected internal void InternalUnLock()
        {
            this.FLock.Leave();
        }

        /// <summary>
        /// Appends every session object to AList; the caller must already hold the registry lock.
        /// </summary>
        protected internal void GetList(TList AList)
        {
            this.FSessions.GetObjectList(AList);
        }

        /// <summary>
        /// FList stays null until LockList is called.
        /// </summary>
        public TIWSessions()
        {
            this.FLock = ((TCriticalSection)(new TCriticalSection()));
            this.FSessions = ((IWSessionList.TIWSessionList)(new IWSessionList.TIWSessionList()));
        }

        public virtual void Dispose()
        {
            if (! this.Disposed_)
            {
                // Clear needs FLock, so it has to run before the lock is freed; a second Dispose
                // call is a no-op because of Disposed_.
                this.Clear();
                object Sessions = this.FSessions;
                SysUtils.FreeAndNil(ref Sessions);
                this.FSessions = Sessions as IWSessionList.TIWSessionList;
                object Lock = this.FLock;
                SysUtils.FreeAndNil(ref Lock);
                this.FLock = Lock as TCriticalSection;
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns the session already locked for the caller, or null if the id is unknown or the
        /// lock could not be taken before the timeout. The registry lock is released between
        /// attempts, so other threads can keep working while this one waits.
        /// </summary>
        public IWApplication.TIWApplication LookupAndLock(System.String AAppID, [System.Runtime.InteropServices.DefaultParameterValue(0U)] System.UInt32 ATimeOut)
        {
            IWApplication.TIWApplication Result;
            IWApplication.TIWApplication App;
            TDateTime StopTime;
            TDateTime WaitTime;
            // A zero timeout pushes StopTime a million days ahead, so the loop retries until the
            // session lock is taken or the id disappears.
            if (ATimeOut > 0U)
                StopTime = SysUtils.Now();
            else
                StopTime = SysUtils.Now() + 1000000;
            // TDateTime counts in days, and the factor is 1/86,400,000, so ATimeOut is in
            // milliseconds: 500 gives about 5.787e-6 days, which allows roughly 50 tries at 10 ms
            // each.
            WaitTime = (TDateTime)(ATimeOut * 1.1574074074074074e-08);
            Result = null;
            while ((TDateTime)(StopTime + WaitTime) > SysUtils.Now())
            {
                InternalLock();
                try
                {
                    App = FSessions.LookUp(AAppID) as IWApplication.TIWApplication;
                    // Result is cleared when TryLock fails, so on timeout the caller gets null
                    // rather than a session it does not hold the lock for.
                    Result = App;
                    if (App != null)
                    {
                        // On success the caller holds the session lock and must Unlock it later.
                        if (Result.TryLock())
                            break;
                        Result = null;
                    }
                    else
                    {
                        // An unknown id ends the wait at once with null.
                        break;
                    }
                }
                finally
                {
                    InternalUnLock();
                }
                // Runs after the registry lock is released, so waiting never blocks the registry.
                SysUtils.Sleep(10);
            }
            return Result;
        }

        /// <summary>
        /// Scans linearly and compares names case-insensitively; the first match is returned. The
        /// blocking Lock runs while the registry lock is held, and null is returned if nothing
        /// matches.
        /// </summary>
        public IWApplication.TIWApplication LookupByTaggedNameAndLock(System.String ATaggedSessionName)
        {
            IWApplication.TIWApplication Result;
            IWApplication.TIWApplication WebApplication;
            System.Int32 i;
            Result = null;
            InternalLock();
            try
            {
                for (i = 0; i < FSessions.Count; i++)
                {
                    WebApplication = FSessions.get_Objects(i) as IWApplication.TIWApplication;
                    if (SysUtils.AnsiSameText(WebApplication.TaggedSessionName, ATaggedSessionName))
                    {
                        Result = WebApplication;
                        Result.Lock();
                        break;
                    }
                }
            }
            finally
            {
                InternalUnLock();
            }
            return Result;
        }

        /// <summary>
        /// Leaves the registry lock held when it returns; UnLockList must follow, and a try/finally
        /// is the usual way to ensure that.
        /// </summary>
        public Borland.Vcl.TList LockList()
        {
            Borland.Vcl.TList Result = default(Borland.Vcl.TList);
            InternalLock();
            this.FList = ((Borland.Vcl.TList)(new Borland.Vcl.TList()));
            GetList(this.FList);
            Result = this.FList;
            return Result;
        }

        /// <summary>
        /// Frees only the snapshot list, not the sessions in it, and then releases the registry
        /// lock taken by LockList.
        /// </summary>
        public void UnLockList()
        {
            object List = this.FList;
            SysUtils.FreeAndNil(ref List);
            this.FList = List as Borland.Vcl.TList;
            InternalUnLock();
        }

        /// <summary>
        /// The session is locked before it is added, so other threads can never find it unlocked;
        /// the caller owns that lock afterwards.
        /// </summary>
        public void AddSessionAndLock(IWApplication.TIWApplication ASession)
        {
            InternalLock();
            try
            {
                // Passes the existing entry for this AppID, if any, to IfAssigned along with an
                // internal-error message.
                InException.EInException.IfAssigned(IWException.EIWException.__ClassType.Instance, FSessions.LookUp(ASession.AppID), "An internal error occurred in TIWSessions.AddSession.");
                ASession.Lock();
                FSessions.Add(ASession.AppID, ASession);
            }
            finally
            {
                InternalUnLock();
            }
        }

        /// <summary>
        /// A null session or an id that is not in the list is ignored; the session is only
        /// unlisted, not freed.
        /// </summary>
        public void Remove(IWApplication.TIWApplication ASession)
        {
            if (ASession != null)
            {
                InternalLock();
                try
                {
                    FSessions.LookUpAndRemove(ASession.AppID);
                }
                finally
                {
                    InternalUnLock();
                }
            }
        }

        public bool IsValidSession(IWApplication.TIWApplication ASession)
        {
            InternalLock();
            try
            {
                // Matches on the session object itself rather than on its AppID.
                return FSessions.Exists(ASession);
            }
            finally
            {
                InternalUnLock();
            }
        }

        public void Clear()
        {
            IWApplication.TIWApplication Session;
            InternalLock();
            try
            {
                // Always takes index 0, because each Delete shifts the remaining entries down.
                while (this.FSessions.Count > 0)
                {
                    Session = this.FSessions.get_Objects(0) as IWApplication.TIWApplication;
                    // Taking the session lock first waits for any thread still using it before the
                    // entry is deleted and the session is freed.
                    Session.Lock();
                    this.FSessions.Delete(0);
                    Session.Unlock();
                    try
                    {
                        // The session is set as the thread's current application while it is
                        // freed, and the thread variable is reset in the finally block.
                        IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(Session);
                        try
                        {
                            object Instance = Session;
                            SysUtils.FreeAndNil(ref Instance);
                            Session = Instance as IWApplication.TIWApplication;
                        }
                        finally
                        {
                            IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(null);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            finally
            {
                InternalUnLock();
            }
        }

        /// <summary>
        /// Expired sessions are unlisted and appended to AList but not freed; the caller owns them
        /// afterwards.
        /// </summary>
        public void RemoveExpiredSessions(Borland.Vcl.TList AList)
        {
            IWApplication.TIWApplication Session;
            Borland.Vcl.TList AppList;
            System.Int32 i;
            AppList = LockList();
            try
            {
                // Iterates the snapshot rather than FSessions, so removing entries during the loop
                // does not shift the indexes being walked.
                for (i = 0; i < AppList.Count; i++)
                {
                    Session = AppList.get_Items(i) as IWApplication.TIWApplication;
                    // A session that is busy cannot be locked and is skipped until a later sweep.
                    if (Session.TryLock())
                    {
                        try
                        {
                            // 1440 is the number of minutes in a day, so SessionTimeOut is read as
                            // minutes: with 20, a session idle for 20 minutes or more (about
                            // 0.0139 days) is removed.
                            if ((SysUtils.Now() - Session.LastAccess) >= (Session.SessionTimeOut / 1440.0))
                            {
                                AList.Add((System.Object)Session);
                                FSessions.LookUpAndRemove(Session.AppID);
                            }
                        }
                        finally
                        {
                            Session.Unlock();
                        }
                    }
                }
            }
            finally
            {
                UnLockList();
            }
        }

        /// <summary>
        /// Returns true and frees the session if the id is listed, and false otherwise.
        /// </summary>
        public bool Terminate(System.String AAppID)
        {
            bool Result;
            IWApplication.TIWApplication App;
            InternalLock();
            try
            {
                App = FSessions.LookUp(AAppID) as IWApplication.TIWApplication;
                if (App != null)
                {
                    // Locking and then unlocking waits until no other thread holds the session
                    // before it is freed.
                    App.Lock();
                    FSessions.LookUpAndRemove(AAppID);
                    Result = true;
                    App.Unlock();
                    object Instance = App;
                    SysUtils.FreeAndNil(ref Instance);
                    App = Instance as IWApplication.TIWApplication;
                }
                else
                {
                    Result = false;
                }
            }
            finally
            {
                InternalUnLock();
            }
            return Result;
        }

        /// <summary>
        /// The synchronized attribute locks on this instance while the handler field is read or
        /// written.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnCreateSession()
        {
            return this.FOnCreateSession;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public void set_OnCreateSession(TNotifyEvent Value)
        {
            this.FOnCreateSession = Value;
        }

        [System.ComponentModel.Browsable(false)]
        public event TNotifyEvent OnCreateSession
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                // Assigning replaces the single stored handler instead of adding to it; there is
                // remove clears it only if it is the stored handler.
                this.set_OnCreateSession(value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)] remove { if (this.get_OnCreateSession() == value) this.set_OnCreateSession(null); }
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDestroySession()
        {
            return this.FOnDestroySession;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public void set_OnDestroySession(TNotifyEvent Value)
        {
            this.FOnDestroySession = Value;
        }

        [System.ComponentModel.Browsable(false)]
        public event TNotifyEvent OnDestroySession
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                // Behaves like OnCreateSession: adding a handler replaces the stored one.
                this.set_OnDestroySession(value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)] remove { if (this.get_OnDestroySession() == value) this.set_OnDestroySession(null); }
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
        public Borland.Delphi.TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These class-level helpers take the class reference as Self and forward it to
        /// TObjectHelper.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String ClassName(TIWSessionsClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.TClass)Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean ClassNameIs(TIWSessionsClass Self, [In] System.String Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.TClass)Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
        public static Borland.Delphi.TClass ClassParent(TIWSessionsClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.TClass)Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(TIWSessionsClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.TClass)Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean InheritsFrom(TIWSessionsClass Self, Borland.Delphi.TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.TClass)Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(TIWSessionsClass Self, [In] System.String AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.TClass)Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String MethodName(TIWSessionsClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.TClass)Self, ACode);
        }

        public System.Object FieldAddress([In] System.String AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}

namespace IWSessionList
{
    [Borland.Delphi.TUnitNameAttribute("IWSessionList")]
    public class TIWSessionList : Borland.Vcl.TStringList
    {
        static TIWSessionList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWSessionList.Units.IWSessionList).TypeHandle);
        }

        public TIWSessionList()
        {
            // Sorted must be true for Find to use binary search; dupError makes AddObject raise an
            // exception when an id is repeated.
            this.Sorted = true;
            this.Duplicates = Borland.Vcl.TDuplicates.dupError;
        }

        public void Add(System.String ASessionID, System.Object ASession)
        {
            try
            {
                // Any failure here, including a duplicate id, is rethrown as
                // EIWSessionListException and the original exception is discarded.
                this.AddObject(ASessionID, ((System.Object)(ASession)));
            }
            catch (System.Exception)
            {
                throw new EIWSessionListException("Session is already in list!");
            }
        }

        public bool Exists(System.Object ASession)
        {
            bool Result;
            // Searches the attached objects, not the keys.
            Result = ((IndexOfObject(((System.Object)(ASession)))) > -1);
            return Result;
        }

        public void GetObjectList(Borland.Vcl.TList AList)
        {
            System.Int32 i;
            // Appends in sorted key order and does not clear AList first.
            for (i = 0; i < Count; i++)
            {
                AList.Add((System.Object)get_Objects(i));
            }
        }

        /// <summary>
        /// Returns the removed object, or null when it is not found; the object itself is not
        /// freed.
        /// </summary>
        public System.Object LookUpAndRemove(System.String ASessionID)
        {
            System.Object Result = default(System.Object);
            System.Int32 Index = 0;
            Result = null;
            // Only ids that compare above the empty string are searched, so an empty id returns
            // null, and so does a null id, since CompareOrdinal ranks null lowest.
            if ((System.String.CompareOrdinal(ASessionID, "")) > 0)
            {
                if (this.Find(ASessionID, ref Index))
                {
                    Result = get_Objects(Index);
                    Delete(Index);
                }
            }
            return Result;
        }

        /// <summary>
        /// Returns the object without removing it, and null for an empty or unknown id.
        /// </summary>
        public System.Object LookUp(System.String ASessionID)
        {
            System.Object Result = default(System.Object);
            System.Int32 Index = 0;
            Result = null;
            if ((System.String.CompareOrdinal(ASessionID, "")) > 0)
            {
                if (this.Find(ASessionID, ref Index))
                {
                    Result = get_Objects(Index);
                }
            }
            return Result;
        }
    }

    [Borland.Delphi.TUnitNameAttribute("IWSessionList")]
    public class EIWSessionListException : IWException.EIWException
    {
        static EIWSessionListException()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWSessionList.Units.IWSessionList).TypeHandle);
        }

        public EIWSessionListException([In] System.String AMsg) : base(AMsg)
        {
        }

        public EIWSessionListException() : base ()
        {
        }

        public EIWSessionListException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
}
