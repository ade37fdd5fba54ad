/*
 * Keeps the registry of live application sessions, keyed by AppID in a sorted TIWSessionList, and
 * guards every access to that list with one critical section. The lookup and add methods pair that
 * list lock with the session's own lock, so a session comes back already locked and the caller
 * must unlock it. LookupAndLock polls with TryLock until it succeeds or a time-out ends, while
 * LookupByTaggedNameAndLock, Terminate and Clear wait on Lock. Remove and RemoveExpiredSessions
 * take sessions out without freeing them, whereas Terminate, Clear and Dispose free them.
 * TIWCallBacks owns a session's named TIWCallback objects, each of which passes the active form's
 * Params to a callback function.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using IWSessionList;
using IWException;
using InException;
using IWBaseForm;

namespace IWApplication
{
  [TUnitName("IWApplication")]
  public class TIWSessions : IDisposable
  {
    /// <summary>
    /// Critical section that serialises all reads and changes of FSessionList; InternalLock and
    /// InternalUnLock are the only places it is entered and left.
    /// </summary>
    internal TCriticalSection FLock;
    /// <summary>
    /// Snapshot list created by LockList and freed by UnLockList; it exists only between those two
    /// calls.
    /// </summary>
    internal TList FLockedList;
    internal TIWSessionList FSessionList;
    internal TNotifyEvent FOnCreateSession;
    internal TNotifyEvent FOnDestroySession;
    protected internal bool Disposed_;
    protected internal void InternalLock()
    {
      FLock.Enter();
    }
    protected internal void InternalUnLock()
    {
      FLock.Leave();
    }
    /// <summary>
    /// Appends the session objects, in AppID sort order, to AList; callers hold the list lock
    /// first.
    /// </summary>
    protected internal void GetList(TList AList)
    {
      FSessionList.GetObjectList(AList);
    }
    public TIWSessions()
    {
      FLock = new TCriticalSection();
      FSessionList = new TIWSessionList();
    }
    /// <summary>
    /// Clear runs before the list and the lock are freed because it needs both; Disposed_ makes a
    /// second call do nothing.
    /// </summary>
    public virtual void Dispose()
    {
      if(!Disposed_)
      {
        Clear();
        object LObject = FSessionList;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
        FSessionList = LObject as TIWSessionList;
        LObject = FLock;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
        FLock = LObject as TCriticalSection;
        Disposed_ = true;
      }
    }
    /// <summary>
    /// With ATimeOut 0, LStart is pushed 1e6 days ahead, so the loop only ends when the session is
    /// found unlocked or is absent. With ATimeOut 500, the deadline is 500 / 86400000 ≈ 0.0000058
    /// days after the start. A session held elsewhere makes TryLock fail, Result is cleared, the
    /// list lock is released and the thread sleeps 10 ms before retrying; null is returned when the
    /// AppID is unknown or the deadline passes.
    /// </summary>
    public TIWApplication LookupAndLock(string AAppID, uint ATimeOut = 0)
    {
      TIWApplication Result;
      TDateTime LStart;
      if(ATimeOut > 0)
      {
        LStart = Borland.Vcl.Units.SysUtils.Now();
      }
      else
      {
        LStart = Borland.Vcl.Units.SysUtils.Now() + 1e6;
      }
      // the time-out is given in milliseconds
      TDateTime LTimeOut = (TDateTime)(ATimeOut / 86400000.0);
      Result = null;
      while((TDateTime)(LStart + LTimeOut) > Borland.Vcl.Units.SysUtils.Now())
      {
        InternalLock();
        try
        {
          Result = FSessionList.LookUp(AAppID) as TIWApplication;
          // An unknown AppID also ends the loop, returning null at once instead of waiting out the
          // time-out.
          if((object)Result == null || Result.TryLock())
          {
            break;
          }
          Result = null;
        }
        finally
        {
          InternalUnLock();
        }
        // Sleeping outside the list lock lets the current holder of the session finish and unlock
        // it.
        Borland.Vcl.Units.SysUtils.Sleep(10);
      }
      return Result;
    }
    /// <summary>
    /// Matches TaggedSessionName case-insensitively and returns the first hit, or null. It waits on
    /// the session's Lock while still holding the list lock, so other list operations stall until
    /// that session is free.
    /// </summary>
    public TIWApplication LookupByTaggedNameAndLock(string ATaggedSessionName)
    {
      TIWApplication Result = null;
      InternalLock();
      try
      {
        for(int iCounter = 0; iCounter <= FSessionList.Count - 1; iCounter++)
        {
          TIWApplication LSession = FSessionList.get_Objects(iCounter) as TIWApplication;
          if(Borland.Vcl.Units.SysUtils.AnsiSameText(LSession.TaggedSessionName, ATaggedSessionName))
          {
            Result = LSession;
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
    /// Takes the list lock and returns a copy of the session objects; the lock stays held until
    /// UnLockList, so every call must be paired with UnLockList, usually in a finally.
    /// </summary>
    public TList LockList()
    {
      InternalLock();
      FLockedList = new TList();
      GetList(FLockedList);
      return FLockedList;
    }
    public void UnLockList()
    {
      object LObject = FLockedList;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
      FLockedList = LObject as TList;
      InternalUnLock();
    }
    /// <summary>
    /// Throws EIWException if the AppID is already registered. The session is locked before it
    /// becomes visible in the list, so no other thread can lock it first, and it is left locked for
    /// the caller.
    /// </summary>
    public void AddSessionAndLock(TIWApplication ASession)
    {
      InternalLock();
      try
      {
        EInException.IfAssigned(typeof(EIWException), FSessionList.LookUp(ASession.AppID), "An internal error occurred in TIWSessions.AddSession.");
        ASession.Lock();
        FSessionList.Add(ASession.AppID, ASession);
      }
      finally
      {
        InternalUnLock();
      }
    }
    /// <summary>
    /// A null session is ignored, and an AppID that is not in the list is ignored too. The session
    /// is only unregistered, not freed.
    /// </summary>
    public void Remove(TIWApplication ASession)
    {
      if((object)ASession != null)
      {
        InternalLock();
        try
        {
          FSessionList.LookUpAndRemove(ASession.AppID);
        }
        finally
        {
          InternalUnLock();
        }
      }
    }
    /// <summary>
    /// Checks by object identity rather than by AppID, scanning the whole list.
    /// </summary>
    public bool IsValidSession(TIWApplication ASession)
    {
      InternalLock();
      try
      {
        return FSessionList.Exists(ASession);
      }
      finally
      {
        InternalUnLock();
      }
    }
    /// <summary>
    /// Always takes entry 0 until the list is empty. Lock waits for any thread still using the
    /// session before it is deleted and freed. While it is freed, the thread variable points at it;
    /// exceptions during freeing are swallowed so the remaining sessions are still cleared.
    /// </summary>
    public void Clear()
    {
      InternalLock();
      try
      {
        while(FSessionList.Count > 0)
        {
          TIWApplication LSession = FSessionList.get_Objects(0) as TIWApplication;
          LSession.Lock();
          FSessionList.Delete(0);
          LSession.Unlock();
          try
          {
            Units.IWApplication.GSetWebApplicationThreadVar(LSession);
            try
            {
              object LObject = LSession;
              Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
              LSession = LObject as TIWApplication;
            }
            finally
            {
              Units.IWApplication.GSetWebApplicationThreadVar(null);
            }
          }
          catch(Exception)
          {
            // errors while freeing a session are ignored
          }
        }
      }
      finally
      {
        InternalUnLock();
      }
    }
    /// <summary>
    /// Works on a snapshot so that entries can be removed from FSessionList during the loop.
    /// Sessions locked elsewhere are skipped until a later pass. For example, with SessionTimeOut
    /// 10 the limit is 10 / 1440 ≈ 0.0069 days, so a session idle for 10 minutes or more counts as
    /// expired. Expired sessions are appended to AList and unregistered but not freed, so the
    /// caller owns them.
    /// </summary>
    public void RemoveExpiredSessions(TList AList)
    {
      TList LList = LockList();
      try
      {
        for(int iCounter = 0; iCounter <= LList.Count - 1; iCounter++)
        {
          TIWApplication LSession = LList.get_Items(iCounter) as TIWApplication;
          if(LSession.TryLock())
          {
            try
            {
              // the session time-out is given in minutes
              if(Borland.Vcl.Units.SysUtils.Now() - LSession.LastAccess >= LSession.SessionTimeOut / 1440d)
              {
                AList.Add(LSession);
                FSessionList.LookUpAndRemove(LSession.AppID);
              }
            }
            finally
            {
              LSession.Unlock();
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
    /// Returns false for an unknown AppID. Otherwise it waits for the session's lock, unregisters
    /// and unlocks it, and frees it, all under the list lock. Exceptions from freeing propagate,
    /// and the thread variable is not set.
    /// </summary>
    public bool Terminate(string AAppID)
    {
      bool Result;
      InternalLock();
      try
      {
        TIWApplication LSession = FSessionList.LookUp(AAppID) as TIWApplication;
        if((object)LSession != null)
        {
          LSession.Lock();
          FSessionList.LookUpAndRemove(AAppID);
          Result = true;
          LSession.Unlock();
          object LObject = LSession;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
          LSession = LObject as TIWApplication;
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
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnCreateSession()
    {
      return FOnCreateSession;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnCreateSession(TNotifyEvent Value)
    {
      FOnCreateSession = Value;
    }
    /// <summary>
    /// Holds a single handler: add replaces any earlier handler, and remove clears it only when
    /// given that same delegate instance.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent OnCreateSession
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnCreateSession(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if(ReferenceEquals(get_OnCreateSession(), value))
        {
          set_OnCreateSession(null);
        }
      }
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnDestroySession()
    {
      return FOnDestroySession;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDestroySession(TNotifyEvent Value)
    {
      FOnDestroySession = Value;
    }
    /// <summary>
    /// Same single-handler rule as OnCreateSession: add overwrites, and remove clears only on a
    /// reference match.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent OnDestroySession
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnDestroySession(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if(ReferenceEquals(get_OnDestroySession(), value))
        {
          set_OnDestroySession(null);
        }
      }
    }
    /// <summary>
    /// Forces the unit's class constructor to run before this type is first used.
    /// </summary>
    static TIWSessions()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.IWApplication).TypeHandle);
    }
  }
  /// <summary>
  /// String list mapping a callback name to a TIWCallback that it owns and frees; every callback is
  /// bound to the session given to the constructor.
  /// </summary>
  [TUnitName("IWApplication")]
  public class TIWCallBacks : TStringList, IDisposable
  {
    internal TIWApplication FAppointment;
    protected internal bool Disposed_;
    public TIWCallBacks(TIWApplication ASession) : base()
    {
      FAppointment = ASession;
    }
    public virtual void Dispose()
    {
      if(!Disposed_)
      {
        for(int iCounter = 0; iCounter <= Count - 1; iCounter++)
        {
          TObjectHelper.Free(get_Objects(iCounter));
        }
        Disposed_ = true;
      }
    }
    /// <summary>
    /// A name seen again frees the old TIWCallback and stores a new one at the same index, so each
    /// name holds at most one callback.
    /// </summary>
    public void RegisterCallBack(string AName, TIWCallbackFunction ACallbackFunction)
    {
      if(IndexOf(AName) == -1)
      {
        AddObject(AName, new TIWCallback(FAppointment, AName, ACallbackFunction));
      }
      else
      {
        TObjectHelper.Free(get_Objects(IndexOf(AName)));
        set_Objects(IndexOf(AName), new TIWCallback(FAppointment, AName, ACallbackFunction));
      }
    }
    /// <summary>
    /// Unknown names, and entries that are not TIWCallback objects, are silently ignored.
    /// </summary>
    public void PerformCallBack(string AName)
    {
      int iPos = IndexOf(AName);
      if(iPos >= 0)
      {
        TIWCallback pCallBack = get_Objects(iPos) as TIWCallback;
        if((object)pCallBack != null)
        {
          pCallBack.PerformCallBack();
        }
      }
    }
    static TIWCallBacks()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.IWApplication).TypeHandle);
    }
  }
  [TUnitName("IWApplication")]
  public class TIWCallback : IDisposable
  {
    internal TIWApplication FAppointment;
    private string _FName;
    private TIWCallbackFunction _FCallBackFunction;
    protected internal bool Disposed_;
    public TIWCallback(TIWApplication ASession, string AName, TIWCallbackFunction ACallbackFunction) : base()
    {
      FAppointment = ASession;
      _FName = AName;
      _FCallBackFunction = ACallbackFunction;
    }
    public virtual void Dispose()
    {
      if(!Disposed_)
      {
        Disposed_ = true;
      }
    }
    /// <summary>
    /// Copies the active form's Params into a temporary list so the callback gets its own copy; the
    /// copy is freed even if the callback throws.
    /// </summary>
    public void PerformCallBack()
    {
      TStringList pParams = new TStringList();
      try
      {
        pParams.AddStrings((FAppointment.ActiveForm as TIWBaseForm).Params);
        _FCallBackFunction(pParams);
      }
      finally
      {
        pParams.Free();
      }
    }
    [Browsable(false)]
    public string Name
    {
      get
      {
        return _FName;
      }
    }
    [Browsable(false)]
    public TIWCallbackFunction CallBackFunction
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get
      {
        return _FCallBackFunction;
      }
    }
    static TIWCallback()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.IWApplication).TypeHandle);
    }
  }
}
