/*
 * Supplies the run-time class reference for TIWGridWAP, the concrete grid that also implements
 * IIWSubmitControl. One shared class type links to the TIWCustomGridWAP class type and builds
 * grids for a given owner.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;
using IWControlWAP;
using IWBaseInterfaces;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;
using IWWapInterfaces;
using IWBaseWAPInterfaces;

namespace IWGridsWAP
{
	public partial class TIWGridWAP : TIWCustomGridWAP, IIWSubmitControl
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWGridWAPClassType : TIWCustomGridWAP.TIWCustomGridWAPClassType
		{
			/// <summary>
			/// Singleton for this class type, assigned by the static constructor.
			/// </summary>
			public static TIWGridWAPClassType ClassInstance;
			public TIWGridWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWGridWAP).TypeHandle;
				// The abstract grid's class type declares this field with a static constructor, so
				// this read initializes it first.
				FClassParent = TIWCustomGridWAP.TIWCustomGridWAPClassType.ClassInstance;
			}
			
			static TIWGridWAPClassType()
			{
				ClassInstance = new TIWGridWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWGridWAP).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Builds a real grid here, where the abstract parent's factory returns null.
				return new TIWGridWAP(AOwner);
			}
		}
	}
}
