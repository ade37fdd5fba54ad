/*
 * Supplies a factory that builds TIWCustomControl instances for a given owner component. Its
 * static constructor creates one factory object, stores it in boa, and then forces
 * TIWCustomControl's own static initialization to run.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWControl
{
	public partial class TIWCustomControl : IWBaseHTMLControl.TIWBaseHTMLControl, IWHTML40Interfaces.IIWHTML40Control, IWHTML40Interfaces.IIWHTML40Component, IWBaseInterfaces.IIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent, IWBaseHTMLInterfaces.IIWBaseHTMLControl
    {
	[System.Runtime.InteropServices.ComVisibleAttribute(false), System.CLSCompliantAttribute(false)]
	public class ControlFactory : IWBaseHTMLControl.TIWBaseHTMLControl.kf
	{
		public ControlFactory() : base()
		{
			// Records the type this factory produces, which matches what CreateInstance returns.
			FInstanceTypeHandle = typeof(TIWCustomControl).TypeHandle;
			FClassParent = IWBaseHTMLControl.TIWBaseHTMLControl.kf.bnh;
		}
		public override object CreateInstance(System.ComponentModel.Component AOwner)
		{
			object result = new TIWCustomControl(AOwner);
			return result;
		}
		static ControlFactory()
		{
			boa = new TIWCustomControl.ControlFactory();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomControl).TypeHandle);
		}
	}
	}
}
