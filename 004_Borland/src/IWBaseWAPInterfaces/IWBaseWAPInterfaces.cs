/*
 * Turns an arbitrary object into one of two WAP interfaces. Each helper asks the shared
 * GetIWInterface lookup for the matching type handle and narrows the result with an as cast. Both
 * helpers return null instead of throwing when the object is null or the lookup gives nothing
 * usable. The static constructor readies the dependent units, including the WAP render context and
 * tag units, before either helper runs.
 */
using Borland.Delphi;

using Borland.Vcl.Units;


namespace IWBaseWAPInterfaces
{

namespace Units
{

using IWWapTag;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWFileReference;
using IWColor;
using IWFont;
using IWGlobal;
using IWStreams;

	#region IWBaseWAPInterfaces
	/// <summary>
	/// <para>
	/// Base WAP interfaces.<br/>
	/// This unit uses IIWBaseWAPComponent, IIWBaseWAPControl and provides utility <br/>
	/// functions to extract interfaces. <br/>
	/// <br/>
	/// </para>
	/// </summary>
	public sealed class IWBaseWAPInterfaces
	{
    /// <summary>
    /// Forces each listed dependency to initialize in order, then calls the empty Initialization
    /// hook.
    /// </summary>
    static IWBaseWAPInterfaces()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWapTag.Units.IWWapTag).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
      Initialization();
    }
    /// <summary>
		/// <para>
    /// Parameters: <br/>
    /// AObject: System.Object<br/>
    /// <br/>
    /// Return Type: IIWBaseWAPControl<br/>
    /// </para>
		/// </summary>
    public static IIWBaseWAPControl BaseWAPControlInterface(System.Object AObject)
    {
      IIWBaseWAPControl result;
      result = null;
      // A null object skips the lookup, so the method returns the null set just above.
      if (AObject != null)
      {
        System.Object LIWBaseWAPControl;
        // The lookup reports through an out parameter typed as object, which is narrowed on the
        // next line.
        IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWBaseWAPControl).TypeHandle, out LIWBaseWAPControl);
        // The as cast yields null when the lookup's object is null or does not implement
        // IIWBaseWAPControl. Callers must therefore test the result rather than wait for an
        // exception.
        result = LIWBaseWAPControl as IIWBaseWAPControl;
      }
      return result;
    }
    /// <summary>
		/// <para>
    /// Parameters: <br/>
    /// AObject: System.Object<br/>
    /// <br/>
    /// Return Type: IIWBaseWAPComponent<br/>
    /// </para>
		/// </summary>
    public static IIWBaseWAPComponent BaseWAPComponentInterface(System.Object AObject)
    {
      IIWBaseWAPComponent result;
      result = null;
      if (AObject != null)
      {
        System.Object LIWBaseWAPComponent;
        // Same pattern as BaseWAPControlInterface, keyed by the IIWBaseWAPComponent handle. A
        // missing or non-matching result becomes null through the cast below.
        IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWBaseWAPComponent).TypeHandle, out LIWBaseWAPComponent);
        result = LIWBaseWAPComponent as IIWBaseWAPComponent;
      }
      return result;
    }

    /// <summary>
    /// Empty hook, called by the static constructor once its dependencies are ready.
    /// </summary>
    public static void Initialization()
    {
    }
	}
	#endregion
}
}
