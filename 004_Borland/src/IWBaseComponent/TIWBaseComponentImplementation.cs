/*
 * Keeps helper state for one wrapped component: a string list of extra tag parameters and a list
 * of objects to be told when that component is freed. AddFreeNotifier only registers objects that
 * support IIWFreeNotification, and DoFreeNotification later passes the wrapped component to
 * Freeing on each registered entry that still supports the interface. SupportsSubmit and
 * SupportsInput answer by querying the wrapped component through the interface helpers. Dispose
 * releases both lists once, guarded by Disposed_. The remaining instance and static methods
 * forward to TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Reflection;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using IWUtils;
using IWTypes;
using IWMarkupLanguageTag;
using IWHTMLTag;
using IWBaseInterfaces;
using IWRenderContext;
using IWBaseRenderContext;

namespace IWBaseComponent
{
  /// <summary>
  /// Unit IWBaseComponent
  /// </summary>
  [TUnitName("IWBaseComponent")]
  public partial class TIWBaseComponentImplementation : IDisposable
  {
    /// <summary>
    /// The component this helper serves; it is the argument given to every Freeing call and the
    /// object checked by SupportsSubmit and SupportsInput.
    /// </summary>
    internal Component FComponent;
    /// <summary>
    /// Filled through the ExtraTagParams setter, which copies into this instance instead of
    /// replacing it.
    /// </summary>
    internal TStringList? FExtraTagParams;
    /// <summary>
    /// Registered listeners in registration order; an object registered twice is stored twice.
    /// </summary>
    internal TList? FFreeNotifyList;
    /// <summary>
    /// Set by the first Dispose so later calls skip the frees.
    /// </summary>
    protected internal bool Disposed_;

    protected internal Component Component => FComponent;

    /// <summary>
    /// Both lists are created here, so AddFreeNotifier and the ExtraTagParams setter can use them
    /// straight after construction.
    /// </summary>
    public TIWBaseComponentImplementation(Component AComponent)
      : base()
    {
      FComponent = AComponent;
      FExtraTagParams = new();
      FFreeNotifyList = new();
    }

    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        // FreeAndNil takes its argument by ref as object, so the field is copied into a local,
        // freed, and whatever is left in the local is cast back into the field.
        object __ref0 = FFreeNotifyList;
        SysUtils.FreeAndNil(ref __ref0);
        FFreeNotifyList = __ref0 as TList;
        object __ref1 = FExtraTagParams;
        SysUtils.FreeAndNil(ref __ref1);
        FExtraTagParams = __ref1 as TStringList;
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Remember to change IsImplementation function in IWBaseComponent if you add a new freenotification interface item
    /// </summary>
    public void DoFreeNotification()
    {
      int Index;
      int stop;
      if (FFreeNotifyList is not null)
      {
        // Delphi for-loop form: stop starts at the last index and is then raised by one, so the
        // do-while visits indexes 0 to Count-1. With Count 3, stop becomes 3 and Index runs 0, 1,
        // 2. With an empty list stop is -1 and the body is skipped.
        stop = (int)(FFreeNotifyList.Count - 1);
        Index = 0;
        if (stop >= Index)
        {
          stop++;
          do
          {
            // Support is checked again at call time, although AddFreeNotifier already filtered on
            // the same interface.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(FFreeNotifyList[(int)Index], typeof(IIWFreeNotification).TypeHandle))
            {
              IWBaseInterfaces.Units.IWBaseInterfaces.FreeNotificationInterface(FFreeNotifyList[(int)Index]).Freeing(Component);
            }
            // Checked addition raises on overflow instead of wrapping.
            Index = checked((int)(Index + 1));
          }
          while (Index != stop);
        }
      }
    }

    public bool SupportsSubmit()
    {
      return IWBaseInterfaces.Units.IWBaseInterfaces.isSubmitControl(Component);
    }

    public bool SupportsInput()
    {
      // Non-input controls return false without querying the input interface. Input controls count
      // only when that interface reports Editable.
      bool result = IWBaseInterfaces.Units.IWBaseInterfaces.isInputControl(Component);
      if (result)
      {
        result = IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(Component).Editable;
      }
      return result;
    }

    /// <summary>
    /// Remember to change IsImplementation function in IWBaseComponent if you add a new freenotification interface item
    /// </summary>
    public void AddFreeNotifier(object AObject)
    {
      // Objects without the interface are ignored silently. The same object passed twice is added
      // twice and will be notified twice.
      if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AObject, typeof(IIWFreeNotification).TypeHandle))
      {
        FFreeNotifyList.Add(AObject);
      }
    }

    public void RemoveFreeNotifier(object AObject)
    {
      // The IndexOf test leaves absent objects untouched. Remove takes out a single entry, so a
      // second registration of the same object stays in the list.
      if ((this is not null) && (FFreeNotifyList.IndexOf(AObject) >= 0))
      {
        FFreeNotifyList.Remove(AObject);
      }
    }

    [Browsable(false)]
    public TStringList ExtraTagParams
    {
      // Returns the live list, so callers can change it directly.
      get => FExtraTagParams;
      // Assign copies the contents of value; the caller keeps ownership of the list it passed.
      [param: In]
      set => FExtraTagParams.Assign(value);
    }

    // Object's type's helper methods
    public void Free()
    {
      // This and the following helpers pass either this instance or the metaclass Self on to
      // TObjectHelper and return its result.
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(TClassReference))]
    public TClassReference ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(MethodKind.Static)]
    public static string ClassName(TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(MethodKind.Static)]
    public static bool ClassNameIs(TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(MethodKind.Static)]
    [return: TAliasType(typeof(TClassReference))]
    public static TClassReference ClassParent(TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(MethodKind.Static)]
    public static Type ClassInfo(TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(MethodKind.Static)]
    public static bool InheritsFrom(TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation Self, TClassReference AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(MethodKind.Static)]
    public static MemberInfo MethodAddress(TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(MethodKind.Static)]
    public static string MethodName(TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object? FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object? Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
