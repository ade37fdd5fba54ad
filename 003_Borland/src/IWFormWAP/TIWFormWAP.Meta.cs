/*
 * Supplies the run-time class reference for TIWFormWAP, a WAP form that also acts as a WAP and
 * base container. Its class type derives from MetaTIWBaseWAPForm and takes its parent from that
 * type's Instance field. Its own ClassInstance is read by TIWAppFormWAP's class type as parent.
 * Forms are built by Create or by CreateNew, which also takes a create marker.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;
using IWBaseWAPForm;
using IWWapInterfaces;
using IWBaseInterfaces;
using IWApplication;
using IWBaseForm;
using System.ComponentModel;

namespace IWFormWAP
{
	public partial class TIWFormWAP : TIWBaseWAPForm, IIWWapForm, IIWWapContainer, IIWBaseContainer
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWFormWAPClassType : TIWBaseWAPForm.MetaTIWBaseWAPForm
		{
			/// <summary>
			/// Singleton assigned once by the static constructor; the TIWAppFormWAP class type
			/// reads it for its parent link.
			/// </summary>
			public static TIWFormWAPClassType ClassInstance;
			public TIWFormWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWFormWAP).TypeHandle;
				// The parent is MetaTIWBaseWAPForm.Instance, because this class type derives from
				// that meta class.
				FClassParent = TIWBaseWAPForm.MetaTIWBaseWAPForm.Instance;
			}
			
			static TIWFormWAPClassType()
			{
				ClassInstance = new TIWFormWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWFormWAP).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns a new TIWFormWAP owned by AOwner, typed as object.
				return new TIWFormWAP(AOwner);
			}
			
			/// <summary>
			/// Unlike the other form class types, the third parameter here is a
			/// TIWBaseFormCreateMarker, with cam as its declared default.
			/// </summary>
			public override System.Object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 ADummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.cam)] IWBaseForm.TIWBaseFormCreateMarker cr)
			{
				return new TIWFormWAP(AOwner, ADummy, cr);
			}
		}
	}
}
