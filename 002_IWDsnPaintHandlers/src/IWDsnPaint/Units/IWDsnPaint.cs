/*
 * Sets the component paint handler as the shared default on IWBaseControl when this class is first
 * used. The static constructor first forces the class constructors of twelve units, including the
 * runtime, VCL, base control, font, color and SWSystem units. Only after that does it perform the
 * registration, so those units' static state already exists when the default is written.
 */
namespace IWDsnPaint.Units
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	public sealed class IWDsnPaint
	{
		static IWDsnPaint()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinGdiNative).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			// Registration runs last, after IWBaseControl, whose static field it writes, has been
			// initialized.
			RegisterDefaultPaintHandler();
		}
		
		public static void RegisterDefaultPaintHandler()
		{
			// Replaces GDefaultPaintHandler with the factory's fy value; because the method is
			// public, calling it again puts this handler back over any other assigned since.
			IWBaseControl.Units.IWBaseControl.GDefaultPaintHandler = TIWPaintHandlerComponent.ComponentPaintHandlerFactory.fy;
		}
	}
}
