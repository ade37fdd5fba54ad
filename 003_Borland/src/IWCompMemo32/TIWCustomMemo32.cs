/*
 * Supplies the run-time class reference for TIWCustomMemo32, an input control derived from
 * TIWCustomControl32. The static constructor creates the nested class type's one shared instance.
 * That instance records the memo's type handle and links to the TIWCustomControl32 class type as
 * parent. Create builds memos for a given owner.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.Classes;
using Borland.Delphi;
using IWControl32;
using IWBaseInterfaces;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;
using IW.Browser.SystemRes;
using System.Resources;
using IW.Browser;

namespace IWCompMemo32
{
	[Borland.Delphi.TUnitNameAttribute("IWCompMemo32")]
	public partial class TIWCustomMemo32 : TIWCustomControl32, IIWInputControl
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWCustomMemo32ClassType : TIWCustomControl32.TIWCustomControl32ClassType
		{
			public TIWCustomMemo32ClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomMemo32).TypeHandle;
				// Parent link to TIWCustomControl32's class type singleton, so FClassParent
				// follows the memo's base class.
				FClassParent = TIWCustomControl32.TIWCustomControl32ClassType.ClassInstance;
			}
			
			static TIWCustomMemo32ClassType()
			{
				ClassInstance = new TIWCustomMemo32ClassType();
				// Forces TIWCustomMemo32's static constructor to run right after the class type is
				// assigned.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomMemo32).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TIWCustomMemo32 owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWCustomMemo32(AOwner);
				return Result;
			}
		}
	}
}
