using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace IWServerControllerBase
{
  /// <summary>
  /// Which older browsers the server controller serves HTML 3.2 instead of HTML 4: each flag is
  /// off until set, so those browsers get HTML 4 by default.
  /// </summary>
  [TUnitNameAttribute("IWServerControllerBase")]
  public class TIWBrowser32Behaviour : MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
  {
    internal bool FNetscape4As32;
    internal bool FNetscape6As32;
    internal bool FIExplorer4As32;

    public TIWBrowser32Behaviour()
    {
      TPersistentHelper.Create(this);
    }

    /// <summary>
    /// Copying to another TIWBrowser32Behaviour transfers the three flags; any other destination
    /// falls back to the base persistent handling.
    /// </summary>
    protected internal virtual void AssignTo(MarshalByRefObject ADest)
    {
      if (ADest is TIWBrowser32Behaviour)
      {
        TIWBrowser32Behaviour LDest = ADest as TIWBrowser32Behaviour;
        LDest.Netscape4As32 = FNetscape4As32;
        LDest.Netscape6As32 = FNetscape6As32;
        LDest.IExplorer4As32 = FIExplorer4As32;
      }
      else
      {
        TPersistentHelper.AssignTo(this, ADest);
      }
    }

    void Borland.Vcl.IPersistentVirtuals.AssignTo(MarshalByRefObject ADest)
    {
      this.AssignTo(ADest);
    }

    void Borland.Vcl.IPersistentVirtuals.DefineProperties(TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
    {
      return TPersistentHelper.GetOwner(this);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [Browsable(true)]
    public bool Netscape4As32
    {
      get
      {
        return FNetscape4As32;
      }
      set
      {
        FNetscape4As32 = value;
      }
    }

    [Browsable(true)]
    public bool Netscape6As32
    {
      get
      {
        return FNetscape6As32;
      }
      set
      {
        FNetscape6As32 = value;
      }
    }

    [Browsable(true)]
    public bool IExplorer4As32
    {
      get
      {
        return FIExplorer4As32;
      }
      set
      {
        FIExplorer4As32 = value;
      }
    }

    static TIWBrowser32Behaviour()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
    }
  }
}
