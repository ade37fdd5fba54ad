/*
 * Holds the metaclass object for TIWCustomControl, which links that control to its parent
 * control's metaclass and builds new instances from an owner component. One shared instance is
 * made in the static constructor, which then forces TIWCustomControl's own static initialization.
 */
using System;
using Borland.Delphi;
using IWBaseHTMLControl;
using syscon=System.Console;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IWHTML40Interfaces;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWHTMLTag;

namespace IWControl {
  public partial class TIWCustomControl : TIWBaseHTMLControl, IWHTML40Interfaces.IIWHTML40Control, IWHTML40Interfaces.IIWHTML40Component, IWBaseInterfaces.IIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent, IWBaseHTMLInterfaces.IIWBaseHTMLControl {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class MetaTIWCustomControl : IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl {
      /// <summary>
      /// The single shared metaclass, set once by the static constructor below.
      /// </summary>
      public static MetaTIWCustomControl Instance;
      public MetaTIWCustomControl() {
        // Records TIWCustomControl as the type this MetaTIWCustomControl instantiates.
        FInstanceTypeHandle = typeof(IWControl.TIWCustomControl).TypeHandle;
        // Chains to the parent metaclass, matching TIWCustomControl's inheritance from
        // TIWBaseHTMLControl.
        FClassParent = IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance;
      }
      public override object Create(System.ComponentModel.Component AOwner) {
        // Returns a new TIWCustomControl owned by AOwner, typed as object so callers can create
        // controls through the base metaclass.
        return (new IWControl.TIWCustomControl(AOwner));
      }
      static MetaTIWCustomControl() {
        Instance = new IWControl.TIWCustomControl.MetaTIWCustomControl();
        // MetaTIWCustomControl.Instance is assigned before TIWCustomControl's static constructor is forced to run, so that
        // constructor already sees MetaTIWCustomControl.Instance set.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.TIWCustomControl).TypeHandle);
      }
    }
  }
}
