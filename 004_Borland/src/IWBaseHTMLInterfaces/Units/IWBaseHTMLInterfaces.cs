/*
 * Looks up the HTML control interface and the HTML component interface on any object. Both helpers
 * follow one path: a null object gives null at once. Otherwise the object and the target
 * interface's type handle go to IWBaseInterfaces.GetIWInterface, and its out value is cast with
 * as. The static constructor starts the listed units, IWBaseInterfaces among them, before
 * Initialization runs.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using InException.Units;
using InGlobal.Units;
using IWApplication.Units;
using IWBaseInterfaces.Units;
using IWColor.Units;
using IWFont.Units;
using IWHTMLTag.Units;
using IWRenderContext.Units;
using IWStreams.Units;
using IWTypes.Units;
using IWVCLBaseControl.Units;
namespace IWBaseHTMLInterfaces.Units
{
	public sealed class IWBaseHTMLInterfaces
	{


		#region Units
		#endregion
		/// <summary>
		/// Returns null for a null argument. Otherwise it returns whatever GetIWInterface hands
		/// back through its out parameter, cast to IIWBaseHTMLControl, so an out value that is null
		/// or of another type also yields null instead of throwing.
		/// </summary>
		public static IIWBaseHTMLControl BaseHTMLControlInterface(object AObject)
		{
			IIWBaseHTMLControl result = null;
			if (AObject != null)
			{
				object anObj = AObject;
				object anInterface_ = null;
				IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(anObj, typeof(IIWBaseHTMLControl).TypeHandle, out anInterface_);
				result = (anInterface_ as IIWBaseHTMLControl);
			}
			return result;
		}

		/// <summary>
		/// Same lookup as BaseHTMLControlInterface, keyed on the IIWBaseHTMLComponent type handle,
		/// with the same null results.
		/// </summary>
		public static IIWBaseHTMLComponent BaseHTMLComponentInterface(object AObject)
		{
			IIWBaseHTMLComponent result = null;
			if (AObject != null)
			{
				object anObj = AObject;
				object anInterface_ = null;
				IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(anObj, typeof(IIWBaseHTMLComponent).TypeHandle, out anInterface_);
				result = (anInterface_ as IIWBaseHTMLComponent);
			}
			return result;
		}

		public static void Initialization()
		{
		}

		/// <summary>
		/// Start-up order for this unit: the listed static constructors run top to bottom, then the
		/// empty Initialization.
		/// </summary>
		static IWBaseHTMLInterfaces()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
			Initialization();
		}
	} //Units
}
