/*
 * Supplies the run-time class reference for TIWLabelWAP. Its one shared class type links to the
 * TIWCustomLabelWAP class type as parent and builds labels through Create.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;

namespace IWCompLabelWAP
{
	[Borland.Delphi.TUnitNameAttribute("IWCompLabelWAP")]
	public partial class TIWLabelWAP : TIWCustomLabelWAP
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWLabelWAPClassType : TIWCustomLabelWAP.TIWCustomLabelWAPClassType
		{
			public TIWLabelWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWLabelWAP).TypeHandle;
				// The parent is the custom label's class type, matching TIWLabelWAP's base class.
				FClassParent = TIWCustomLabelWAP.TIWCustomLabelWAPClassType.ClassInstance;
			}
			
			static TIWLabelWAPClassType()
			{
				ClassInstance = new TIWLabelWAPClassType();
				// Runs TIWLabelWAP's static constructor right after the class type is created.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWLabelWAP).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWLabelWAP owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWLabelWAP(AOwner);
				return Result;
			}
		}
		
	}
	
}
