/*
 * Supplies the run-time class reference for TIWAppFormWAP: a nested class type whose single shared
 * instance stands for the form class and builds forms on request. The static constructor creates
 * that instance. Its constructor records the form's type handle and links to the parent form class
 * type's singleton, so the chain of class types follows the inheritance chain.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using IWFormWAP;
using IWApplication;
using IWBaseForm;
using IW.Browser;
using System.ComponentModel;

namespace IWAppFormWAP
{
	[Borland.Delphi.TUnitNameAttribute("IWAppFormWAP")]
	public partial class TIWAppFormWAP : TIWFormWAP
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWAppFormWAPClassType : TIWFormWAP.TIWFormWAPClassType
		{
			public TIWAppFormWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWAppFormWAP).TypeHandle;
				// TIWFormWAPClassType declares ClassInstance and has a static constructor, so
				// reading the field here runs that constructor first if needed and the parent link
				// is never null.
				FClassParent = TIWFormWAP.TIWFormWAPClassType.ClassInstance;
			}
			
			static TIWAppFormWAPClassType()
			{
				ClassInstance = new TIWAppFormWAPClassType();
				// Runs TIWAppFormWAP's own static constructor right after the class type exists,
				// so the form type's static state is ready before any form is made through it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWAppFormWAP).TypeHandle);
			}
			
			/// <summary>
			/// Returns TIWAppFormWAPClassType.ClassInstance as written, also when called on a
			/// derived class type that does not override it.
			/// </summary>
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClass))]
			protected internal override Borland.Delphi.TClass EndFormClassType()
			{
				Borland.Delphi.TClass Result = TIWAppFormWAP.TIWAppFormWAPClassType.ClassInstance;
				return Result;
			}
			
			/// <summary>
			/// Builds a TIWAppFormWAP owned by AOwner and returns it as a plain object for the
			/// caller to cast.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWAppFormWAP(AOwner);
				return Result;
			}
			
			/// <summary>
			/// Passes all three arguments to the matching form constructor. The declared defaults
			/// are 0 for ADummy and cfoNormal for cr.
			/// </summary>
			public override System.Object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 ADummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(IWBaseForm.TIWBaseForm.TCreateFormOption.cfoNormal)] IWBaseForm.TIWBaseForm.TCreateFormOption cr)
			{
				System.Object Result = new TIWAppFormWAP(AOwner, ADummy, cr);
				return Result;
			}
		}
	}
	
}
