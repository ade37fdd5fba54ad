/*
 * Supplies the run-time class reference for TIWButtonWAP. The nested class type keeps one shared
 * instance, linked to the TIWCustomButtonWAP class type as parent, and builds buttons through
 * Create.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;

namespace IWCompButtonWAP
{
	[Borland.Delphi.TUnitNameAttribute("IWCompButtonWAP")]
	public partial class TIWButtonWAP : TIWCustomButtonWAP
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWButtonWAPClassType : TIWCustomButtonWAP.TIWCustomButtonWAPClassType
		{
			public TIWButtonWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWButtonWAP).TypeHandle;
				// Chaining to the custom button's class type keeps the FClassParent walk in step
				// with the class hierarchy.
				FClassParent = TIWCustomButtonWAP.TIWCustomButtonWAPClassType.ClassInstance;
			}
			
			static TIWButtonWAPClassType()
			{
				ClassInstance = new TIWButtonWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWButtonWAP).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWButtonWAP owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWButtonWAP(AOwner);
				return Result;
			}
		}
	}
}
