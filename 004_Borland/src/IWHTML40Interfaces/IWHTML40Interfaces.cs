/*
 * Converts objects into the HTML 4.0 control, container, form, input-control and component
 * interfaces, and builds two tree operations on those lookups. Each lookup asks the shared
 * GetIWInterface routine for a type handle and narrows the answer with an as cast, returning null
 * for a null or non-matching object. SetActiveControl climbs from a parent through any frames
 * until it reaches an HTML 4.0 container and hands it the control, and throws if it cannot.
 * SetDoRefreshControl walks a container's IW components and the components owned by any frames
 * among them, recursing into nested containers, and sets each HTML 4.0 component's refresh flag.
 */
using Borland.Delphi;


namespace IWHTML40Interfaces
{

namespace Units
{
	#region IWHTML40Interfaces
	/// <summary>
	/// HTML 4.0 interfaces<br/>
	/// - Uses IIWHTML40Container, IIWHTML40Control, IIWHTML40Form, IIWInputControl40,<br/>
	/// IIWHTML40Component.<br/>
	/// - Defines utility routines to extract interfaces, set the active control and set when a component is<br/>
	/// refreshed.<br/>
	/// </summary>
	public sealed class IWHTML40Interfaces
	{
    /// <summary>
    /// Forces the listed units to initialize before Initialization runs, including the resource
    /// strings that supply the focus error text.
    /// </summary>
    static IWHTML40Interfaces()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
      Initialization();
    }
    /// <summary>
		/// Parameters: <br/>
    /// AObject: System.Object
		/// </summary>
    public static IIWInputControl40 InputControl40Interface(System.Object AObject)
    {
      IIWInputControl40 result;
      result = null;
      // Null in gives null out, and the lookup is skipped.
      if (AObject != null)
      {
        System.Object LIWInputControl40;
        IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWInputControl40).TypeHandle, out LIWInputControl40);
        // Becomes null when the object lacks IIWInputControl40. Every helper here reports absence
        // this way, by null rather than by exception.
        result = LIWInputControl40 as IIWInputControl40;
      }
      return result;
    }
    /// <summary>
		/// Parameters: <br/>
    /// AObject: System.Object
		/// </summary>
    public static IIWHTML40Control HTML40ControlInterface(System.Object AObject)
    {
      IIWHTML40Control result;
      result = null;
      if (AObject != null)
      {
        System.Object LIWHTML40Control;
        IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWHTML40Control).TypeHandle, out LIWHTML40Control);
        result = LIWHTML40Control as IIWHTML40Control;
      }
      return result;
    }
    /// <summary>
		/// Parameters: <br/>
    /// AObject: System.Object
		/// </summary>
    public static IIWHTML40Container HTML40ContainerInterface(System.Object AObject)
    {
      IIWHTML40Container result;
      result = null;
      if (AObject != null)
      {
        System.Object LIWHTML40Container;
        // SetActiveControl calls this only after SupportsInterface has confirmed the container
        // interface, so the result it uses there is not null.
        IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWHTML40Container).TypeHandle, out LIWHTML40Container);
        result = LIWHTML40Container as IIWHTML40Container;
      }
      return result;
    }
    /// <summary>
		/// Parameters: <br/>
    /// AObject: System.Object
		/// </summary>
    public static IIWHTML40Form HTML40FormInterface(System.Object AObject)
    {
      IIWHTML40Form result;
      result = null;
      if (AObject != null)
      {
        System.Object LIWHTML40Form;
        IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWHTML40Form).TypeHandle, out LIWHTML40Form);
        result = LIWHTML40Form as IIWHTML40Form;
      }
      return result;
    }
    /// <summary>
		/// Parameters: <br/>
    /// AObject: System.Object
		/// </summary>
    public static IIWHTML40Component HTML40ComponentInterface(System.Object AObject)
    {
      IIWHTML40Component result;
      result = null;
      if (AObject != null)
      {
        System.Object LIWHTML40Component;
        IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWHTML40Component).TypeHandle, out LIWHTML40Component);
        result = LIWHTML40Component as IIWHTML40Component;
      }
      return result;
    }
    /// <summary>
		/// Parameters: <br/>
    /// AParent: System.ComponentModel.Component; <br/>
    /// AControl: IIWHTML40Control
		/// </summary>
    public static void SetActiveControl(System.ComponentModel.Component AParent, IIWHTML40Control AControl)
    {
      // The cases are checked in order. A parent that supports IIWHTML40Container receives the
      // control directly. A TFrame is not a target, so the call repeats with the frame's Parent,
      // read through a TControl cast, and keeps climbing through nested frames. Any other parent
      // throws with the RSCannotReceiveFocus text. Example: a control on frame F, which sits on
      // form P, goes to F, then to P, and P's SetActiveControl receives it.
      if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AParent, typeof(IIWHTML40Container).TypeHandle))
        IWHTML40Interfaces.HTML40ContainerInterface(AParent).SetActiveControl(AControl);
      else if ((System.Object)AParent is Borland.Vcl.TFrame)
        IWHTML40Interfaces.SetActiveControl(((Borland.Vcl.TControl)((System.Object)AParent as Borland.Vcl.TFrame)).Parent, AControl);
      else
        throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSCannotReceiveFocus);
    }
    /// <summary>
		/// Parameters: <br/>
    /// ARoot: System.ComponentModel.Component; <br/>
    /// AValue: bool
		/// </summary>
    public static void SetDoRefreshControl(System.ComponentModel.Component ARoot, bool AValue)
    {
      System.Int32 LIWCounter;
      System.Int32 LFrameCounter;
      Borland.Vcl.TFrame LFrame;
      System.Int32 LIWComponentsCount1;
      System.Int32 LIWComponentsCount2;

      // The upper bound is the count minus one, so a root with no IW components gives -1 and the
      // loop is skipped. The root must expose its base-container interface, because the count is
      // read straight from it.
      LIWComponentsCount1 = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(ARoot).IWComponentsCount - 1;
      {
        // The bound is copied once, and the do-while tests with a post-increment. With 3
        // components the body runs for indexes 0, 1 and 2, and the loop stops once the index that
        // just ran equals 2.
        System.Int32 TempC13 = LIWComponentsCount1;
        LIWCounter = 0;
        if (TempC13 >= LIWCounter)
          do
          {
            // A child that is itself a container is handled by recursion, and that call also sets
            // the child's own flag at its end.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface((System.ComponentModel.Component)IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(ARoot)[LIWCounter], typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle))
              IWHTML40Interfaces.SetDoRefreshControl(IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(ARoot)[LIWCounter], AValue);
            // HTML 4.0 components get the flag directly. A child can pass both tests, and since
            // the same value is assigned each time, the result does not change.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface((System.ComponentModel.Component)IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(ARoot)[LIWCounter], typeof(IIWHTML40Component).TypeHandle))
              IWHTML40Interfaces.HTML40ComponentInterface(IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(ARoot)[LIWCounter]).DoRefreshControl = AValue;
            // Frames are walked through their owned Components list rather than an IW component
            // list. This reaches controls owned by a frame even when they are not among the root's
            // IW components.
            if ((System.Object)IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(ARoot)[LIWCounter] is Borland.Vcl.TFrame)
            {
              LFrame = (Borland.Vcl.TFrame)(System.Object)IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(ARoot)[LIWCounter];
              // Same empty-safe bound: a frame that owns no components gives -1, and its loop is
              // skipped.
              LIWComponentsCount2 = Borland.Vcl.TComponentHelper.get_ComponentCount(LFrame) - 1;
              {
                System.Int32 TempC14 = LIWComponentsCount2;
                LFrameCounter = 0;
                if (TempC14 >= LFrameCounter)
                  do
                  {
                    // Inside a frame, containers recurse and HTML 4.0 components take the flag. A
                    // frame owned by a frame is reached only if it supports IIWBaseContainer.
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface((System.ComponentModel.Component)Borland.Vcl.TComponentHelper.get_Components(LFrame, LFrameCounter), typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle))
                      IWHTML40Interfaces.SetDoRefreshControl(Borland.Vcl.TComponentHelper.get_Components(LFrame, LFrameCounter), AValue);
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface((System.ComponentModel.Component)Borland.Vcl.TComponentHelper.get_Components(LFrame, LFrameCounter), typeof(IIWHTML40Component).TypeHandle))
                      IWHTML40Interfaces.HTML40ComponentInterface(Borland.Vcl.TComponentHelper.get_Components(LFrame, LFrameCounter)).DoRefreshControl = AValue;
                  }
                  while (LFrameCounter++ != TempC14);
              }
            }
          }
          while (LIWCounter++ != TempC13);
      }
      // The root's own flag is set last, after all its descendants, and only if the root is itself
      // an HTML 4.0 component.
      if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(ARoot, typeof(IIWHTML40Component).TypeHandle))
        IWHTML40Interfaces.HTML40ComponentInterface(ARoot).DoRefreshControl = AValue;
    }

    /// <summary>
    /// Empty hook, called by the static constructor.
    /// </summary>
    public static void Initialization()
    {
    }
	}
	#endregion
}
}
