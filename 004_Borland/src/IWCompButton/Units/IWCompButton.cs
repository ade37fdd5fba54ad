/*
 * Holds nothing but a static constructor and an empty Initialization hook. Loading it forces the
 * runtime, VCL, base and HTML control, tag, script-event, font, color and markup units it lists to
 * initialize, in that order. No controls are defined and no state is kept, so that ordering is its
 * only effect.
 */
using Borland.Delphi;

using Borland.Vcl.Units;

namespace IWCompButton
{

namespace Units
{

	#region IWCompButton
	/// <summary>
	/// This unit defines the primitive UI control<br/>
	/// <br/>
	/// - TIWButton<br/>
	/// <br/>
	/// which descends from the base class TIWCustomButton, which defines<br/>
	/// the basic properties.<br/>
	/// <br/>
	/// </summary>
	public sealed class IWCompButton
	{
    /// <summary>
    /// Triggered by the first access to a static member. Each RunClassConstructor call below does
    /// nothing for a unit whose static constructor has already run, so the list guarantees
    /// readiness, not a fresh setup.
    /// </summary>
    static IWCompButton()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
      // Runs after every listed unit, so any setup placed in the hook may use them.
      Initialization();
    }

    /// <summary>
    /// Empty for now. Because the static constructor calls it, code added here runs at type load,
    /// and again if someone calls it directly.
    /// </summary>
    public static void Initialization()
    {
    }
	}
	#endregion
}
}
