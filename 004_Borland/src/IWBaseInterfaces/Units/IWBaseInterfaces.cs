/*
 * Tests whether an object implements one of the IIW interfaces and hands it back typed as that
 * interface. SupportsInterface turns the RuntimeTypeHandle into a Type and asks whether the
 * instance is of that type, answering false for null. GetIWInterface builds on it, and each typed
 * accessor passes its own interface handle to GetIWInterface and casts the result. No wrapper or
 * conversion is made: every accessor returns the same object reference or null. The static
 * constructor only runs the empty Initialization.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

using IWVCLComponent;
using IWVCLClasses;
using IWVCLBaseControl;
using IWNETFileParser;
using IWTypes;
using IWApplication;
using IWBaseRenderContext;
using IWMarkupLanguageTag;

namespace IWBaseInterfaces.Units
{

/// <summary>
/// <para>
/// The Delphi class was declared as sealed.
/// </para>
/// </summary>
public sealed class IWBaseInterfaces
{
  static IWBaseInterfaces()
  {
    Initialization();
  }

  public static void Initialization()
  {
  }

  /// <summary>
  /// Works for any type the handle names, not only interfaces, because IsInstanceOfType also
  /// accepts classes and base classes. For example, a handle for IIWBaseControl gives true for any
  /// object whose class implements that interface.
  /// </summary>
  public static bool SupportsInterface([In] object Instance, [In] [TAliasType(typeof(RuntimeTypeHandle))] RuntimeTypeHandle IID)
  {
    bool Result = false;
    if ( Instance != null )
    {
      Result = Type.GetTypeFromHandle(IID).IsInstanceOfType(Instance);
    }
    return Result;
  }

  /// <summary>
  /// Intf receives the instance itself when it is of the requested type and stays null otherwise,
  /// so callers test for null rather than catch an exception.
  /// </summary>
  public static void GetIWInterface([In] object Instance, [In] [TAliasType(typeof(RuntimeTypeHandle))] RuntimeTypeHandle IID, out object Intf)
  {
    Intf = null;
    if ( SupportsInterface(Instance, IID) )
    {
      Type cls = Type.GetTypeFromHandle(IID);
      if (! ( cls.IsInstanceOfType(Instance) ) ) throw new InvalidCastException();
      Intf = Instance;
    }
  }

  /// <summary>
  /// This and the other is-predicates only answer a yes-or-no type test; use the matching accessor
  /// below when the typed reference is needed.
  /// </summary>
  public static bool isBaseComponent([In] object Instance)
  {
    bool Result;
    Result = SupportsInterface(Instance, typeof(IIWBaseComponent).TypeHandle);
    return Result;
  }

  public static bool isBaseControl([In] object Instance)
  {
    bool Result;
    Result = SupportsInterface(Instance, typeof(IIWBaseControl).TypeHandle);
    return Result;
  }

  public static bool isBaseContainer([In] object Instance)
  {
    bool Result;
    Result = SupportsInterface(Instance, typeof(IIWBaseContainer).TypeHandle);
    return Result;
  }

  public static bool isInputControl([In] object Instance)
  {
    bool Result;
    Result = SupportsInterface(Instance, typeof(IIWInputControl).TypeHandle);
    return Result;
  }

  public static bool isSubmitControl([In] object Instance)
  {
    bool Result;
    Result = SupportsInterface(Instance, typeof(IIWSubmitControl).TypeHandle);
    return Result;
  }

  /// <summary>
  /// Returns null both for a null argument and for an object that does not implement
  /// IIWSubmitControl; the as cast cannot fail here because GetIWInterface has already checked the
  /// type. The other accessors follow the same pattern for their own interface.
  /// </summary>
  public static IIWSubmitControl SubmitInterface(object AObject)
  {
    IIWSubmitControl Result;
    Result = null;
    if ( AObject != null )
    {
      object LIntf;
      GetIWInterface(AObject, typeof(IIWSubmitControl).TypeHandle, out LIntf);
      Result = LIntf as IIWSubmitControl;
    }
    return Result;
  }

  public static IIWMultiInputControl MultiInputInterface(object AObject)
  {
    IIWMultiInputControl Result;
    Result = null;
    if ( AObject != null )
    {
      object LIntf;
      GetIWInterface(AObject, typeof(IIWMultiInputControl).TypeHandle, out LIntf);
      Result = LIntf as IIWMultiInputControl;
    }
    return Result;
  }

  public static IIWBaseControl BaseControlInterface(object AObject)
  {
    IIWBaseControl Result;
    Result = null;
    if ( AObject != null )
    {
      object LIntf;
      GetIWInterface(AObject, typeof(IIWBaseControl).TypeHandle, out LIntf);
      Result = LIntf as IIWBaseControl;
    }
    return Result;
  }

  public static IIWBaseContainer BaseContainerInterface(object AObject)
  {
    IIWBaseContainer Result;
    Result = null;
    if ( AObject != null )
    {
      object LIntf;
      GetIWInterface(AObject, typeof(IIWBaseContainer).TypeHandle, out LIntf);
      Result = LIntf as IIWBaseContainer;
    }
    return Result;
  }

  public static IIWInputControl InputInterface(object AObject)
  {
    IIWInputControl Result;
    Result = null;
    if ( AObject != null )
    {
      object LIntf;
      GetIWInterface(AObject, typeof(IIWInputControl).TypeHandle, out LIntf);
      Result = LIntf as IIWInputControl;
    }
    return Result;
  }

  public static IIWBaseComponent BaseComponentInterface(object AObject)
  {
    IIWBaseComponent Result;
    Result = null;
    if ( AObject != null )
    {
      object LIntf;
      GetIWInterface(AObject, typeof(IIWBaseComponent).TypeHandle, out LIntf);
      Result = LIntf as IIWBaseComponent;
    }
    return Result;
  }

  public static IIWTabOrder TabOrderInterface(object AObject)
  {
    IIWTabOrder Result;
    Result = null;
    if ( AObject != null )
    {
      object LIntf;
      GetIWInterface(AObject, typeof(IIWTabOrder).TypeHandle, out LIntf);
      Result = LIntf as IIWTabOrder;
    }
    return Result;
  }

  public static IIWFreeNotification FreeNotificationInterface(object AObject)
  {
    IIWFreeNotification Result;
    Result = null;
    if ( AObject != null )
    {
      object LIntf;
      GetIWInterface(AObject, typeof(IIWFreeNotification).TypeHandle, out LIntf);
      Result = LIntf as IIWFreeNotification;
    }
    return Result;
  }

  /// <summary>
  /// Same test as UpdateNotifiedInterface returning non-null, with null input giving false.
  /// </summary>
  public static bool RequiresUpdateNotification(object AObject)
  {
    bool Result;
    Result = SupportsInterface(AObject, typeof(IIWUpdateNotified).TypeHandle);
    return Result;
  }

  public static IIWUpdateNotified UpdateNotifiedInterface(object AObject)
  {
    IIWUpdateNotified Result;
    Result = null;
    if ( AObject != null )
    {
      object LIntf;
      GetIWInterface(AObject, typeof(IIWUpdateNotified).TypeHandle, out LIntf);
      Result = LIntf as IIWUpdateNotified;
    }
    return Result;
  }

  private static class UnitTypes
  {
    private static IIWBaseComponent FIWBaseComponentIntf;
    private static IIWBaseContainer FIWBaseContainerIntf;
    private static IIWInvisibleControlRenderer FIWInvisibleControlRendererIntf;
    private static IIWSubmitInvisible FIWSubmitInvisibleIntf;
    private static IIWUpdateNotified FIWUpdateNotifiedInterface;
    private static IIWBaseControl FIWBaseControlIntf;
    private static IIWMultiInputControl FIWMultiInputcontrolIntf;
    private static IIWInputControl FIWInputControlIntf;
    private static TSubmitProc FIWSubmitControlProcAddr;
    private static IIWSubmitControl FIWSubmitControlIntf;
    private static IIWTabOrder FIWTabOrderIntf;
    private static IIWFreeNotification FIWFreeNotification;
    private static IIWRequieresFormRender FIWRequiresFormRender;
  }
}

}
