/*
 * Publishes a label control by re-exposing members inherited from TIWCustomLabel, making some of
 * them browsable. Every property, accessor method and event here forwards straight to the base
 * class and keeps no state of its own. Each async event has two routes to the handler that
 * TIWCustomLabel holds: a get_/set_ method pair and a C# event with add/remove. Those accessors
 * are synchronized on the label instance. A static constructor makes sure the IWCompLabel unit
 * class is initialized before the label is first used.
 */
namespace IWCompLabel {
  using Borland.Delphi;
  using Borland.Vcl;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using IWCompLabel.Units;

  /// <summary>
  /// The unit-name attribute links this class to the IWCompLabel unit, and the static constructor
  /// below initializes that unit's class.
  /// </summary>
  [TUnitName("IWCompLabel")]
  public class TIWLabel : TIWCustomLabel {
    /// <summary>
    /// Does no work of its own, so whatever is done with AOwner happens in the TIWCustomLabel
    /// constructor.
    /// </summary>
    public TIWLabel(System.ComponentModel.Component AOwner) : 
            base(AOwner) {
    }
    
    static TIWLabel() {
      // RunClassConstructor runs the unit class's static constructor only if it has not already
      // run. Unit-level setup is therefore finished before any TIWLabel member executes, and
      // repeated calls do nothing.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompLabel.Units.IWCompLabel).TypeHandle);
    }
    
    /// <summary>
    /// Re-declared so the inherited AutoSize is browsable. Reads and writes pass directly to the
    /// base, so any side effects of a change come from TIWCustomLabel.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool AutoSize {
      get {
        return base.AutoSize;
      }
      set {
        base.AutoSize = value;
      }
    }
    
    /// <summary>
    /// Browsable pass-through: the value is held and checked by the base class, not here.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public string FriendlyName {
      get {
        return base.FriendlyName;
      }
      set {
        base.FriendlyName = value;
      }
    }
    
    /// <summary>
    /// Caption is exposed as an explicit accessor pair rather than a property. The TCaption
    /// attribute is carried on the return value here and on the setter's parameter.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    [return: Borland.Vcl.TCaption()]
    public string get_Caption() {
      return base.Caption;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public void set_Caption([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.TCaption()] string Value) {
      base.Caption = Value;
    }
    
    /// <summary>
    /// Returns the base class's answer unchanged, so the rule for when Caption counts as stored
    /// lives entirely in TIWCustomLabel.
    /// </summary>
    public bool stored_Caption() {
      return base.stored_Caption();
    }
    
    /// <summary>
    /// Browsable pass-through to the inherited RawText, with no extra handling.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool RawText {
      get {
        return base.RawText;
      }
      set {
        base.RawText = value;
      }
    }
    
    /// <summary>
    /// Synchronized on an instance method takes a lock on the label itself for the whole call.
    /// Reading, replacing, adding or removing handlers on the same label therefore run one at a
    /// time.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncClick() {
      return base.get_OnAsyncClick();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value) {
      base.set_OnAsyncClick(Value);
    }
    
    /// <summary>
    /// Adding or removing here changes the same base handler that get_OnAsyncClick returns and
    /// set_OnAsyncClick replaces. A set_ call may therefore affect handlers attached with +=,
    /// depending on how the base combines them.
    /// </summary>
    public event IWControl.TIWAsyncEvent OnAsyncClick {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        base.OnAsyncClick += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        base.OnAsyncClick -= value;
      }
    }
    
    /// <summary>
    /// Same locking and forwarding as get_OnAsyncClick, applied to the mouse-down handler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseDown() {
      return base.get_OnAsyncMouseDown();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value) {
      base.set_OnAsyncMouseDown(Value);
    }
    
    /// <summary>
    /// Shares its base storage with get_/set_OnAsyncMouseDown, as OnAsyncClick does with its pair.
    /// </summary>
    public event IWControl.TIWAsyncEvent OnAsyncMouseDown {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        base.OnAsyncMouseDown += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        base.OnAsyncMouseDown -= value;
      }
    }
    
    /// <summary>
    /// Same pattern for mouse-move. Because this call takes the instance lock, it waits while
    /// another accessor on this label is running.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseMove() {
      return base.get_OnAsyncMouseMove();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value) {
      base.set_OnAsyncMouseMove(Value);
    }
    
    public event IWControl.TIWAsyncEvent OnAsyncMouseMove {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        base.OnAsyncMouseMove += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        base.OnAsyncMouseMove -= value;
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseOver() {
      return base.get_OnAsyncMouseOver();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value) {
      base.set_OnAsyncMouseOver(Value);
    }
    
    /// <summary>
    /// Same pattern as OnAsyncClick, for the mouse-over handler.
    /// </summary>
    public event IWControl.TIWAsyncEvent OnAsyncMouseOver {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        base.OnAsyncMouseOver += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        base.OnAsyncMouseOver -= value;
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseOut() {
      return base.get_OnAsyncMouseOut();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value) {
      base.set_OnAsyncMouseOut(Value);
    }
    
    /// <summary>
    /// Same pattern as OnAsyncClick, for the mouse-out handler.
    /// </summary>
    public event IWControl.TIWAsyncEvent OnAsyncMouseOut {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        base.OnAsyncMouseOut += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        base.OnAsyncMouseOut -= value;
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public IWControl.TIWAsyncEvent get_OnAsyncMouseUp() {
      return base.get_OnAsyncMouseUp();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value) {
      base.set_OnAsyncMouseUp(Value);
    }
    
    /// <summary>
    /// Last of the async events: add/remove reach the same base handler as get_/set_OnAsyncMouseUp,
    /// under the same instance lock.
    /// </summary>
    public event IWControl.TIWAsyncEvent OnAsyncMouseUp {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        base.OnAsyncMouseUp += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        base.OnAsyncMouseUp -= value;
      }
    }
  }
}
