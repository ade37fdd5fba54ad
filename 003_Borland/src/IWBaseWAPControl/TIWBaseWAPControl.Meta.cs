/*
 * Supplies the run-time class reference for TIWBaseWAPControl. A nested class type keeps one
 * shared instance, made by its static constructor, which records the control's type handle and
 * links to the TIWBaseControl class type as its parent. The class type builds owned controls
 * through its Create factory.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using IWBaseInterfaces;
using IW.Browser;
using IWBaseWAPInterfaces;
using IWHTML40Container;
using IWWapInterfaces;
using IWXHTML40Container;
using IWBaseControl;

namespace IWBaseWAPControl
{
	[Borland.Delphi.TUnitNameAttribute("IWBaseWAPControl")]
	public partial class TIWBaseWAPControl : TIWBaseControl, IIWBaseComponent, IIWBaseWAPComponent, IIWBaseWAPControl, IIWTabOrder
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWBaseWAPControlClassType : TIWBaseControl.TIWBaseControlClassType
		{
			public TIWBaseWAPControlClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWBaseWAPControl).TypeHandle;
				// Links to the parent class type's singleton so that walking FClassParent follows
				// TIWBaseWAPControl's base class.
				FClassParent = TIWBaseControl.TIWBaseControlClassType.ClassInstance;
			}
			
			static TIWBaseWAPControlClassType()
			{
				ClassInstance = new TIWBaseWAPControlClassType();
				// Runs the control type's static constructor once the class type exists.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPControl).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWBaseWAPControl owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWBaseWAPControl(AOwner);
				return Result;
			}
		}
	}
}
