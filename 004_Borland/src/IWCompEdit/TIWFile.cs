/*
 * TIWFile re-exposes members inherited from TIWCustomFile, and every property and accessor here
 * simply forwards to the base class. Browsable(true) on each property shows it in the designer.
 * The OnStatus accessors and event handlers are Synchronized, so each call takes a lock on the
 * instance. The static constructor makes sure the IWCompEdit unit class has been initialised
 * before TIWFile is used.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using IWControl;
using IWFont;

namespace IWCompEdit {
  [TUnitName("IWCompEdit")]
  public class TIWFile : TIWCustomFile {
    public bool get_Enabled() { bool TmpResult = base.Enabled; return TmpResult; }

    public void set_Enabled(bool value) {
      base.Enabled = value;
    }

    /// <summary>
    /// Whether Enabled is stored is left entirely to the base class's rule.
    /// </summary>
    public bool stored_Enabled() { bool TmpResult = base.stored_Enabled(); return TmpResult; }

    [Browsable(true)]
    public string FriendlyName { get => base.FriendlyName; set => base.FriendlyName = value; }

    [Browsable(true)]
    public TIWFont WebFont { get => base.WebFont; set => base.WebFont = value; }

    [Browsable(true)]
    public TColor BGColor { get => base.BGColor; set => base.BGColor = value; }

    [Browsable(true)]
    public int ButtonHeight { get => base.ButtonHeight; set => base.ButtonHeight = value; }

    [Browsable(true)]
    public TColor FrameBGColor { get => base.FrameBGColor; set => base.FrameBGColor = value; }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TIWAsyncEvent get_OnStatus() { var TmpResult = base.get_OnStatus(); return TmpResult; }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnStatus(TIWAsyncEvent value) { base.set_OnStatus(value); }

    /// <summary>
    /// The new event hides the inherited one, but add and remove go straight to base.OnStatus, so
    /// handlers reach the same list whether subscribed through TIWFile or the base type.
    /// </summary>
    new public event TIWAsyncEvent OnStatus {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { base.OnStatus += value; }

      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { base.OnStatus -= value; }
    }

    [Browsable(true)]
    public int StatusUpdateInterval { get => base.StatusUpdateInterval; set => base.StatusUpdateInterval = value; }

    /// <summary>
    /// RunClassConstructor runs the unit class's static initialisation at most once, before any
    /// TIWFile member runs.
    /// </summary>
    static TIWFile() {
      RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit.Units.IWCompEdit).TypeHandle);
    }

    public TIWFile(Component AOwner) : base(AOwner) {
    }
  }
}
