/*
 * Supplies the run-time class reference for TIWCustomControlWAP, the WAP control that several
 * controls here derive from. The static constructor makes one shared nested class type instance.
 * That instance records the control's type handle and links to the TIWBaseWAPControl class type as
 * parent. Create builds controls for a given owner.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using IWBaseWAPControl;
using IWWapInterfaces;
using IWBaseInterfaces;
using IWAppCachedInterface;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;
using IWTypes;

namespace IWControlWAP
{
	[Borland.Delphi.TUnitNameAttribute("IWControlWAP")]
	public partial class TIWCustomControlWAP : TIWBaseWAPControl, IIWXHTMLMPComponent, IIWTabOrder
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWCustomControlWAPClassType : TIWBaseWAPControl.TIWBaseWAPControlClassType
		{
			public TIWCustomControlWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomControlWAP).TypeHandle;
				// Parent link to the base WAP control's class type, so walking FClassParent
				// mirrors the inheritance.
				FClassParent = TIWBaseWAPControl.TIWBaseWAPControlClassType.ClassInstance;
			}
			
			static TIWCustomControlWAPClassType()
			{
				ClassInstance = new TIWCustomControlWAPClassType();
				// Forces TIWCustomControlWAP's static constructor to run right after its class
				// type is created.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomControlWAP).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWCustomControlWAP owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWCustomControlWAP(AOwner);
				return Result;
			}
		}
	}
}
