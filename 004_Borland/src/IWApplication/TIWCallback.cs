// Moved unchanged from TIWSessions.cs (kept out of the build as a copy); this class stands nowhere else.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using IWBaseForm;

namespace IWApplication
{
  [TUnitName("IWApplication")]
  public class TIWCallback : IDisposable
  {
    /// <summary>
    /// The session this callback belongs to; PerformCallBack reads its active form on every call,
    /// not once here.
    /// </summary>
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
    /// <summary>
    /// Only marks the object disposed; the session and the callback function are not released here.
    /// </summary>
    public virtual void Dispose()
    {
      if(!Disposed_)
      {
        Disposed_ = true;
      }
    }
    public void PerformCallBack()
    {
      // The callback gets a fresh copy of the active form's Params, which the finally block frees
      // whether the callback returns or throws. So the callback must not keep the list, and lines
      // it adds or removes never reach the form's Params.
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
      // The getter reads under a lock on this instance (MethodImplOptions.Synchronized).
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
