/*
 * Supplies the run-time class reference for TIWShowMessageWAP, a form that also implements
 * IIWMessageForm. A single shared class type instance is built in the static constructor and
 * linked to the TIWAppFormWAP class type as its parent. Its factories build message forms. It does
 * not override EndFormClassType, so it inherits the parent's version, which names the
 * TIWAppFormWAP class type.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignerSupportTypeInfo;
using System.Web.UI;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;

namespace IWAppFormWAP
{
	[Borland.Delphi.TUnitNameAttribute("IWAppFormWAP")]
	public partial class TIWShowMessageWAP : TIWAppFormWAP, IWBaseForm.IIWMessageForm
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWShowMessageWAPClassType : TIWAppFormWAP.TIWAppFormWAPClassType
		{
			public TIWShowMessageWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWShowMessageWAP).TypeHandle;
				// The parent link must point at the TIWAppFormWAP class type's singleton so that
				// walking FClassParent mirrors the real inheritance.
				FClassParent = TIWAppFormWAP.TIWAppFormWAPClassType.ClassInstance;
			}
			
			static TIWShowMessageWAPClassType()
			{
				ClassInstance = new TIWShowMessageWAPClassType();
				// Makes sure TIWShowMessageWAP's static constructor has run before any message
				// form is made through this class type.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWShowMessageWAP).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new message form owned by AOwner, typed as object.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new TIWShowMessageWAP(AOwner);
				return Result;
			}
			
			/// <summary>
			/// Same as Create, but forwards ADummy and the create option, which default to 0 and
			/// cfoNormal, to the three-argument constructor.
			/// </summary>
			public override System.Object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 ADummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(IWBaseForm.TIWBaseForm.TCreateFormOption.cfoNormal)] IWBaseForm.TIWBaseForm.TCreateFormOption cr)
			{
				System.Object Result = new TIWShowMessageWAP(AOwner, ADummy, cr);
				return Result;
			}
		}
	}
}
