/*
 * Supplies the run-time class reference for TIWCustomImageWAP, a WAP control. Its class type
 * derives from MetaTIWCustomControlWAP and takes its parent link from that type's Instance field.
 * Its own ClassInstance is assigned once in the static constructor, and Create builds images for a
 * given owner.
 */
using System;
using Borland.Vcl;
using IWExtCtrls;
using System.Web.UI;
using IWControlWAP;
using IWBaseInterfaces;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;

namespace IWExtCtrlsWAP
{
	public partial class TIWCustomImageWAP : IWControlWAP.TIWCustomControlWAP
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWCustomImageWAPClassType : IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP
		{
			/// <summary>
			/// Shared singleton for this class type, assigned by the static constructor.
			/// </summary>
			public static TIWCustomImageWAPClassType ClassInstance;
			public TIWCustomImageWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomImageWAP).TypeHandle;
				// The parent comes from MetaTIWCustomControlWAP.Instance, matching the meta class
				// this class type derives from.
				FClassParent = IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance;
			}
			
			static TIWCustomImageWAPClassType()
			{
				ClassInstance = new TIWCustomImageWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomImageWAP).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns a new TIWCustomImageWAP owned by AOwner, typed as object.
				return new TIWCustomImageWAP(AOwner);
			}
			
		}
		
	}
	
}
