/*
 * Sorted, duplicate-rejecting map from session ID to session object, used by TIWSessions as its
 * registry.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using IWException;

namespace IWSessionList
{
  [TUnitName("IWSessionList")]
  public class TIWSessionList : TStringList
  {
    public TIWSessionList() : base()
    {
      // Sorted enables the binary search that Find uses in LookUp and LookUpAndRemove, and
      // dupError makes a repeated ID raise an error in AddObject.
      Sorted = true;
      Duplicates = TDuplicates.dupError;
    }
    /// <summary>
    /// Any failure from AddObject, including a duplicate ID, is rethrown as
    /// EIWSessionListException, and the original exception is discarded.
    /// </summary>
    public void Add(string ASessionID, object ASession)
    {
      try
      {
        AddObject(ASessionID, ASession);
      }
      catch(Exception)
      {
        throw new EIWSessionListException("Session is already in list!");
      }
    }
    /// <summary>
    /// Matches by object reference with a linear scan, not by ID.
    /// </summary>
    public bool Exists(object ASession)
    {
      bool Result;
      Result = IndexOfObject(ASession) > -1;
      return Result;
    }
    public void GetObjectList(TList AList)
    {
      for(int iCounter = 0; iCounter <= Count - 1; iCounter++)
      {
        AList.Add(get_Objects(iCounter));
      }
    }
    /// <summary>
    /// A null or empty ID, or one that is not found, returns null and leaves the list unchanged;
    /// otherwise the removed object is returned and not freed.
    /// </summary>
    public object LookUpAndRemove(string ASessionID)
    {
      object Result;
      int iPos = 0;
      Result = null;
      if(!string.IsNullOrEmpty(ASessionID))
      {
        if(Find(ASessionID, ref iPos))
        {
          Result = get_Objects(iPos);
          Delete(iPos);
        }
      }
      return Result;
    }
    public object LookUp(string ASessionID)
    {
      object Result;
      int iPos = 0;
      Result = null;
      if(!string.IsNullOrEmpty(ASessionID))
      {
        if(Find(ASessionID, ref iPos))
        {
          Result = get_Objects(iPos);
        }
      }
      return Result;
    }
    static TIWSessionList()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.IWSessionList).TypeHandle);
    }
  }
  [TUnitName("IWSessionList")]
  public class EIWSessionListException : EIWException
  {
    static EIWSessionListException()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.IWSessionList).TypeHandle);
    }
    public EIWSessionListException([In]string AMsg) : base(AMsg)
    {
    }
    public EIWSessionListException() : base()
    {
    }
    public EIWSessionListException(string message, Exception innerException) : base(message, innerException)
    {
    }
  }
}
