/*
 * Supplies the run-time class reference for TIWCustomButtonWAP, a WAP control that also implements
 * IIWSubmitControl. The static constructor builds the one shared class type instance. That
 * instance records the button's type handle and links to the TIWCustomControlWAP class type.
 * Create builds owned buttons.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using IWControlWAP;
using IWBaseInterfaces;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;
using IWTypes;

namespace IWCompButtonWAP
{
	[Borland.Delphi.TUnitNameAttribute("IWCompButtonWAP")]
	public partial class TIWCustomButtonWAP : TIWCustomControlWAP, IIWSubmitControl
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWCustomButtonWAPClassType : TIWCustomControlWAP.TIWCustomControlWAPClassType
		{
			public TIWCustomButtonWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomButtonWAP).TypeHandle;
				// Links to the custom WAP control's class type, so FClassParent follows the
				// button's base class.
				FClassParent = TIWCustomControlWAP.TIWCustomControlWAPClassType.ClassInstance;
			}
			
			static TIWCustomButtonWAPClassType()
			{
				ClassInstance = new TIWCustomButtonWAPClassType();
				// Runs TIWCustomButtonWAP's static constructor once the class type exists.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomButtonWAP).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWCustomButtonWAP owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWCustomButtonWAP(AOwner);
				return Result;
			}
		}
		
	}
	
}
