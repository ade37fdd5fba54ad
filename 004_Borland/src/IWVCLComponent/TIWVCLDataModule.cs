/*
 * A data module base that adds a design-time check and two empty virtual hooks, InitDesignTime and
 * InitControl, for subclasses. Destroy is guarded by Disposed_ so the inherited destroy runs once.
 * Both constructors forward their arguments unchanged to TDataModule.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using IWCommonInterfaces;
using IWProcs;
using IWControl;
using IWExtCtrls;
using IWCompButton;
using IWCompCheckbox;
using IWCompEdit;
using IWMemo;
using IWTypes;
using IWCompMemo;
using IWCompLabel;
using IWCompRectangle;
using IWCompListbox;
using IWBaseComponent;
using IWHTMLContainer;
using IWServerController;
using IWForm;

namespace IWVCLComponent
{
  /// <summary>
  /// Unit IWVCLComponent
  /// </summary>
  [TUnitName("IWVCLComponent")]
  public class TIWVCLDataModule : TDataModule
  {
    protected internal bool GetDesignMode()
    {
      // True only while the csDesigning bit is set in the component state.
      bool result = ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0);
      return result;
    }

    /// <summary>
    /// Empty hook; subclasses put their design-time setup here.
    /// </summary>
    protected internal virtual void InitDesignTime()
    {
    }

    protected override void Dispose(bool ADispose)
    {
      base.Dispose(ADispose);
    }

    /// <summary>
    /// Empty hook that subclasses override.
    /// </summary>
    public virtual void InitControl()
    {
    }

    public override void Destroy()
    {
      // Later calls skip base.Destroy because the flag is already set.
      if (!Disposed_)
      {
        base.Destroy();
        Disposed_ = true;
      }
    }

    [Browsable(false)]
    public bool IsDesignMode => GetDesignMode();

    public TIWVCLDataModule(Component AOwner)
      : base(AOwner)
    {
    }

    /// <summary>
    /// The CreateNew form passes Dummy and Marker straight to the matching TDataModule constructor.
    /// </summary>
    [TIdentifierAttribute("CreateNew")]
    public TIWVCLDataModule(Component AOwner, [Optional] [DefaultParameterValue(0)] int Dummy, [In] [Optional] __nc9517ec8e1f70ab85f638fd0 Marker)
      : base(AOwner, Dummy, Marker)
    {
    }
  }
}
