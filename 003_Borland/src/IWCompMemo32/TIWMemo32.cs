/*
 * Supplies the run-time class reference for TIWMemo32. Its one shared class type links to the
 * TIWCustomMemo32 class type as parent and builds memos through Create.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.Classes;
using Borland.Delphi;

namespace IWCompMemo32
{
	[Borland.Delphi.TUnitNameAttribute("IWCompMemo32")]
	public partial class TIWMemo32 : TIWCustomMemo32
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWMemo32ClassType : TIWCustomMemo32.TIWCustomMemo32ClassType
		{
			public TIWMemo32ClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWMemo32).TypeHandle;
				// The parent is the custom memo's class type, matching TIWMemo32's base class.
				FClassParent = TIWCustomMemo32.TIWCustomMemo32ClassType.ClassInstance;
			}
			
			static TIWMemo32ClassType()
			{
				ClassInstance = new TIWMemo32ClassType();
				// Runs TIWMemo32's static constructor once its class type exists.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWMemo32).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWMemo32 owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWMemo32(AOwner);
				return Result;
			}
		}
	}
}
