/*
 * Supplies the run-time class reference for TIWCustomLabelWAP, a WAP control. The static
 * constructor creates one shared nested class type instance. That instance records the label's
 * type handle and links to the TIWCustomControlWAP class type. Its Create factory builds labels
 * for a given owner.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using IWBaseWAPControl;
using IWControlWAP;
using IWBaseInterfaces;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;
using IWTypes;

namespace IWCompLabelWAP
{
	[Borland.Delphi.TUnitNameAttribute("IWCompLabelWAP")]
	public partial class TIWCustomLabelWAP : TIWCustomControlWAP
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWCustomLabelWAPClassType : TIWCustomControlWAP.TIWCustomControlWAPClassType
		{
			public TIWCustomLabelWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomLabelWAP).TypeHandle;
				// Parent link to the custom WAP control's class type, so walking FClassParent
				// mirrors the label's inheritance.
				FClassParent = TIWCustomControlWAP.TIWCustomControlWAPClassType.ClassInstance;
			}
			
			static TIWCustomLabelWAPClassType()
			{
				ClassInstance = new TIWCustomLabelWAPClassType();
				// Forces TIWCustomLabelWAP's static constructor to run once the class type is set.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomLabelWAP).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWCustomLabelWAP owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWCustomLabelWAP(AOwner);
				return Result;
			}
		}
		
	}
	
}
