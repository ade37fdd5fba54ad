/*
 * Republishes the properties and events of TIWCustomButton as browsable members of a button
 * control. Each getter, setter and stored_ method forwards straight to the base without changing
 * the value. OnClick and the four async events are exposed in two forms: as get_/set_ method pairs
 * and, for the async events, also as C# events. All of these accessors are marked Synchronized.
 * The static constructor forces the unit's initializer to run first.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompButton
{
  /// <summary>
  /// Adds no state of its own: every member reads or writes the inherited TIWCustomButton member of
  /// the same name.
  /// </summary>
  [TUnitNameAttribute("IWCompButton")]
  public class TIWButton : TIWCustomButton
  {
    /// <summary>
    /// DefaultValue only tells the designer when to skip persisting the value. It does not set the
    /// property, whose value still comes from the base.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)1)]
    public IWBaseHTMLControl.TIWButtonType ButtonType
    {
      get
      {
        IWBaseHTMLControl.TIWButtonType result = base.ButtonType;
        return result;
      }
      set
      {
        base.ButtonType = value;
      }
    }

    /// <summary>
    /// Caption is exposed as explicit get_/set_/stored_ methods rather than a C# property.
    /// stored_Caption returns the base's decision on whether the value is streamed.
    /// </summary>
    [return: TCaption]
    [SpecialName]
    public string get_Caption()
    {
      string result = base.Caption;
      return result;
    }

    [SpecialName]
    public void set_Caption([InAttribute, TCaption] string Value)
    {
      base.Caption = Value;
    }

    /// <summary>
    /// Forwards to the base's stored_Caption without adding any condition of its own.
    /// </summary>
    public bool stored_Caption()
    {
      bool result = base.stored_Caption();
      return result;
    }

    [Browsable(true)]
    public string Confirmation
    {
      get
      {
        string result = base.Confirmation;
        return result;
      }
      set
      {
        base.Confirmation = value;
      }
    }

    [Browsable(true)]
    public bool DoSubmitValidation
    {
      get
      {
        bool result = base.DoSubmitValidation;
        return result;
      }
      set
      {
        base.DoSubmitValidation = value;
      }
    }

    [SpecialName]
    public bool get_Enabled()
    {
      bool result = base.Enabled;
      return result;
    }

    [SpecialName]
    public void set_Enabled(bool Value)
    {
      base.Enabled = Value;
    }

    public bool stored_Enabled()
    {
      bool result = base.stored_Enabled();
      return result;
    }

    /// <summary>
    /// Overrides the base property but keeps the base storage: the list returned is the one held by
    /// the base.
    /// </summary>
    [Browsable(true)]
    public override TStringList ExtraTagParams
    {
      get
      {
        TStringList result = base.ExtraTagParams;
        return result;
      }
      [param: InAttribute]
      set
      {
        base.ExtraTagParams = value;
      }
    }

    [Browsable(true)]
    public TColor WebColor
    {
      get
      {
        TColor result = base.WebColor;
        return result;
      }
      set
      {
        base.WebColor = value;
      }
    }

    [Browsable(true)]
    public IWFont.TIWFont WebFont
    {
      get
      {
        IWFont.TIWFont result = base.WebFont;
        return result;
      }
      set
      {
        base.WebFont = value;
      }
    }

    [Browsable(true)]
    public string FriendlyName
    {
      get
      {
        string result = base.FriendlyName;
        return result;
      }
      set
      {
        base.FriendlyName = value;
      }
    }

    [Browsable(true)]
    public string HotKey
    {
      get
      {
        string result = base.HotKey;
        return result;
      }
      set
      {
        base.HotKey = value;
      }
    }

    [Browsable(true)]
    public IWScriptEvents.TIWScriptEvents ScriptEvents
    {
      get
      {
        IWScriptEvents.TIWScriptEvents result = base.ScriptEvents;
        return result;
      }
      set
      {
        base.ScriptEvents = value;
      }
    }

    [Browsable(true)]
    public TTabOrder TabOrder
    {
      get
      {
        // The cast makes the access bind to TabOrder as declared on TIWVCLBaseControl.
        TTabOrder result = ((IWVCLBaseControl.TIWVCLBaseControl)this).TabOrder;
        return result;
      }
      set
      {
        ((IWVCLBaseControl.TIWVCLBaseControl)this).TabOrder = value;
      }
    }

    /// <summary>
    /// Synchronized makes the runtime lock the button instance during the call. All the
    /// Synchronized accessors here share that lock, so concurrent calls on one button run one at a
    /// time.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnClick()
    {
      TNotifyEvent result = base.OnClick;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnClick(TNotifyEvent Value)
    {
      base.OnClick = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      bool result = base.stored_OnClick();
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncClick()
    {
      IWControl.TIWAsyncEvent result = base.get_OnAsyncClick();
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
    {
      // Hands the whole delegate to base.set_OnAsyncClick. The OnAsyncClick event below instead
      // combines and removes handlers with += and -=.
      base.set_OnAsyncClick(Value);
    }

    /// <summary>
    /// Lets callers attach or detach async click handlers through the C# event syntax, going to the
    /// base event under the same instance lock.
    /// </summary>
    public event IWControl.TIWAsyncEvent OnAsyncClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnAsyncClick += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnAsyncClick -= value;
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncDoubleClick()
    {
      IWControl.TIWAsyncEvent result = base.get_OnAsyncDoubleClick();
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAsyncDoubleClick(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncDoubleClick(Value);
    }

    /// <summary>
    /// Follows the same pattern as OnAsyncClick for double-click handlers.
    /// </summary>
    public event IWControl.TIWAsyncEvent OnAsyncDoubleClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnAsyncDoubleClick += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnAsyncDoubleClick -= value;
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncEnter()
    {
      IWControl.TIWAsyncEvent result = base.get_OnAsyncEnter();
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAsyncEnter(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncEnter(Value);
    }

    /// <summary>
    /// Follows the same pattern as OnAsyncClick for handlers run when the control gains focus.
    /// </summary>
    public event IWControl.TIWAsyncEvent OnAsyncEnter
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnAsyncEnter += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnAsyncEnter -= value;
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncExit()
    {
      IWControl.TIWAsyncEvent result = base.get_OnAsyncExit();
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAsyncExit(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncExit(Value);
    }

    /// <summary>
    /// Follows the same pattern as OnAsyncClick for handlers run when the control loses focus.
    /// </summary>
    public event IWControl.TIWAsyncEvent OnAsyncExit
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnAsyncExit += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnAsyncExit -= value;
      }
    }

    /// <summary>
    /// Forces the unit class's static initializer to run before this type is first used.
    /// </summary>
    static TIWButton()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompButton.Units.IWCompButton).TypeHandle);
    }

    /// <summary>
    /// The owner is passed unchanged to TIWCustomButton.
    /// </summary>
    public TIWButton(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }
  }
}
