/*
 * Supplies the run-time class reference for TIWCustomDynGrid, a control derived from
 * TIWCustomControl. Its class type derives from MetaTIWCustomControl and takes its parent link
 * from that type's Instance field. It keeps its own ClassInstance, set by the static constructor,
 * for TIWDynGrid's class type to read.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;
using IWControl;
using IWBaseInterfaces;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;
using IWHTMLControls;
using IWHTMLTag;
using IWHTMLContainer;
using IWCompButton;
using IWTypes;
using IWCompEdit;
using IWCompCheckbox;
using IWCompLabel;

namespace IWDynGrid
{
	public partial class TIWCustomDynGrid : TIWCustomControl
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWCustomDynGridClassType : TIWCustomControl.MetaTIWCustomControl
		{
			/// <summary>
			/// Shared singleton assigned by the static constructor; TIWDynGrid's class type reads
			/// it as its parent.
			/// </summary>
			public static TIWCustomDynGridClassType ClassInstance;
			public TIWCustomDynGridClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomDynGrid).TypeHandle;
				// The parent is MetaTIWCustomControl.Instance, because this class type derives
				// from that meta class.
				FClassParent = TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			
			static TIWCustomDynGridClassType()
			{
				ClassInstance = new TIWCustomDynGridClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomDynGrid).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns a new TIWCustomDynGrid owned by AOwner, typed as object.
				return new TIWCustomDynGrid(AOwner);
			}
		}
	}
}
