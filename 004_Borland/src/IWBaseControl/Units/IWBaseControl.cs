/*
 * Keeps a process-wide registry that maps control class names to paint-handler class references,
 * plus a flag that turns on control testing. The static constructor resets the shared fields,
 * hooks Finalization to process exit and then runs Initialization. The registry list is created
 * only by the first registration, so unregistering before any registration does nothing.
 * Finalization frees the list and leaves the field null, so a later registration would build a new
 * list.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

using IWVCLComponent;
using IWVCLClasses;
using IWVCLBaseControl;
using IWNETJpeg;
using IWTypes;
using IWBaseInterfaces;
using IWMarkupLanguageTag;
using IWResourceStrings;
using IWUtils;

namespace IWBaseControl.Units
{

/// <summary>
/// <para>
/// The Delphi class was declared as sealed.
/// </para>
/// </summary>
public sealed partial class IWBaseControl
{
  /// <summary>
  /// Sorted list whose strings are class names and whose Objects slots hold the matching handler
  /// class references; null until IWRegisterPaintHandler first runs.
  /// </summary>
  internal static TStringList GIWRegisteredPaints;
  /// <summary>
  /// Class reference of the paint handler made for a control whose class name has no registered
  /// handler; null (no handler) until design-time code sets one.
  /// </summary>
  public static TIWPaintHandler.MetaTIWPaintHandler GDefaultPaintHandler;

  static IWBaseControl()
  {
    GDefaultPaintHandler = null;
    GIWTestControl = false;
    GIWRegisteredPaints = null;
    AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
    Initialization();
  }

  public static void Initialization()
  {
  }

  public static void IWUnRegisterPaintHandler([In] string AClassName)
  {
    if ( GIWRegisteredPaints != null )
    {
      int i;
      i = GIWRegisteredPaints.IndexOf(AClassName);
      if ( i > -1 )
      {
        GIWRegisteredPaints.Delete(i);
      }
    }
  }

  /// <summary>
  /// Converts a runtime Type to the handler class reference through GetMetaFromHandle and forwards
  /// to the overload below.
  /// </summary>
  public static void IWRegisterPaintHandler([In] string AClassName, Type APaintHandlerClass)
  {
    IWRegisterPaintHandler(AClassName, Borland.Delphi.Units.System.GetMetaFromHandle(APaintHandlerClass.TypeHandle) as TIWPaintHandler.MetaTIWPaintHandler);
  }

  /// <summary>
  /// Registering an existing name replaces its handler in place rather than adding a duplicate
  /// entry, so a later call for the same name wins.
  /// </summary>
  public static void IWRegisterPaintHandler([In] string AClassName, TIWPaintHandler.MetaTIWPaintHandler APaintHandlerClass)
  {
    int i;
    if ( GIWRegisteredPaints == null )
    {
      GIWRegisteredPaints = new TStringList();
      // Sorted is set before any entry is added, so every later AddObject inserts in order and
      // IndexOf can search the sorted list.
      GIWRegisteredPaints.Sorted = true;
    }
    i = GIWRegisteredPaints.IndexOf(AClassName);
    if ( i == -1 )
    {
      GIWRegisteredPaints.AddObject(AClassName, (object) APaintHandlerClass);
    }
    else
    {
      GIWRegisteredPaints.set_Objects(i, (object) APaintHandlerClass);
    }
  }

  /// <summary>
  /// Set to true only by IWEnableControlTesting; nothing here sets it back to false.
  /// </summary>
  internal static bool GIWTestControl;
  public static void IWEnableControlTesting()
  {
    GIWTestControl = true;
  }

  public static void Finalization()
  {
    try
    {
      // FreeAndNil takes a ref object, so the list goes through a local and the nulled value is
      // copied back into the field.
      object o = GIWRegisteredPaints;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref o);
      IWBaseControl.GIWRegisteredPaints = o as TStringList;
    }
    finally {}
  }

  private static class UnitTypes
  {
    private static TIWPaintHandler FPaintHandler;
    private static IWVCLBaseControl.TIWVCLBaseControl FIWVCLBaseControl;
    private static TIWBaseControlImplementation FIWImplementation;
    private static TIWBaseControl FIWBaseControl;
  }
}

}
