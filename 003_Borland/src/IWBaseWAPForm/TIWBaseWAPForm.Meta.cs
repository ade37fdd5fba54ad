/*
 * Supplies the run-time class reference for TIWBaseWAPForm. Its nested class type keeps one shared
 * instance that records the form's type handle and links to the TIWBaseForm class type. It builds
 * forms in two ways: Create takes only an owner, and CreateNew also takes a dummy integer and a
 * create option.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using IWBaseForm;

namespace IWBaseWAPForm
{
	[Borland.Delphi.TUnitNameAttribute("IWBaseWAPForm")]
	public partial class TIWBaseWAPForm : TIWBaseForm
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWBaseWAPFormClassType : TIWBaseForm.TIWBaseFormClassType
		{
			public TIWBaseWAPFormClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWBaseWAPForm).TypeHandle;
				// The parent link is taken from the TIWBaseForm class type's singleton, so the
				// FClassParent chain matches the form's inheritance.
				FClassParent = TIWBaseForm.TIWBaseFormClassType.ClassInstance;
			}
			
			static TIWBaseWAPFormClassType()
			{
				ClassInstance = new TIWBaseWAPFormClassType();
				// Forces TIWBaseWAPForm's static constructor to run right after the shared class
				// type is made.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPForm).TypeHandle);
			}
			
			/// <summary>
			/// Owner-only factory, which returns the new form as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWBaseWAPForm(AOwner);
				return Result;
			}
			
			/// <summary>
			/// Forwards ADummy and cr to the three-argument form constructor. The declared defaults
			/// are 0 and cfoNormal.
			/// </summary>
			public override System.Object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 ADummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(IWBaseForm.TIWBaseForm.TCreateFormOption.cfoNormal)] IWBaseForm.TIWBaseForm.TCreateFormOption cr)
			{
				System.Object Result = new TIWBaseWAPForm(AOwner, ADummy, cr);
				return Result;
			}
		}
	}
}
