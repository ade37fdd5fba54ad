using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWBaseContainerLayout.Units;
using IWBaseHTMLInterfaces.Units;
using IWBaseInterfaces.Units;
using IWContainer32Layout.Units;
using IWForm.Units;
using IWHTMLTag.Units;
namespace IWHTML32Interfaces.Units
{
	public sealed class IWHTML32Interfaces
	{


		#region Units
		#endregion
		/// <summary>
		/// Returns null for a null object or when the object does not expose the HTML 3.2 control
		/// interface.
		/// </summary>
		public static IIWHTML32Control HTML32ControlInterface(object AObject)
		{
			IIWHTML32Control result = null;
			if (AObject != null)
			{
				object anObj = AObject;
				object anInterface_ = null;
				IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(anObj, typeof(IIWHTML32Control).TypeHandle, out anInterface_);
				result = (anInterface_ as IIWHTML32Control);
			}
			return result;
		}

		/// <summary>
		/// Null-safe lookup of the HTML 3.2 container interface through GetIWInterface.
		/// </summary>
		public static IIWHTML32Container HTML32ContainerInterface(object AObject)
		{
			IIWHTML32Container result = null;
			if (AObject != null)
			{
				object anObj = AObject;
				object anInterface_ = null;
				IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(anObj, typeof(IIWHTML32Container).TypeHandle, out anInterface_);
				result = (anInterface_ as IIWHTML32Container);
			}
			return result;
		}

		/// <summary>
		/// Null-safe lookup of the HTML 3.2 form interface; the "as" cast avoids throwing on a
		/// mismatch.
		/// </summary>
		public static IIWHTML32Form HTML32FormInterface(object AObject)
		{
			IIWHTML32Form result = null;
			if (AObject != null)
			{
				object anObj = AObject;
				object anInterface_ = null;
				IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(anObj, typeof(IIWHTML32Form).TypeHandle, out anInterface_);
				result = (anInterface_ as IIWHTML32Form);
			}
			return result;
		}

		public static void Initialization()
		{
		}

		/// <summary>
		/// The layout unit is initialized before this unit is used.
		/// </summary>
		static IWHTML32Interfaces()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainer32Layout.Units.IWContainer32Layout).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			Initialization();
		}
	} //Units
}
