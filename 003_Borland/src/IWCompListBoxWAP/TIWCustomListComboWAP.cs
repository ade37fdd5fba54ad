/*
 * Supplies the run-time class reference for TIWCustomListComboWAP, the common WAP base of the list
 * box and combo box. Its class type derives from MetaTIWCustomControlWAP, not from a
 * ClassType-named parent. It takes its parent link from that type's Instance field, while keeping
 * its own ClassInstance for its descendants to read.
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
using IWHTMLControls;

namespace IWCompListBoxWAP
{
	public partial class TIWCustomListComboWAP : TIWCustomControlWAP, IIWTabOrder
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWCustomListComboWAPClassType : TIWCustomControlWAP.MetaTIWCustomControlWAP
		{
			/// <summary>
			/// Shared singleton read by the list box and combo box class types as their parent.
			/// </summary>
			public static TIWCustomListComboWAPClassType ClassInstance;
			public TIWCustomListComboWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomListComboWAP).TypeHandle;
				// The parent comes from MetaTIWCustomControlWAP.Instance, not from a ClassInstance
				// field, because this class type derives from that meta class.
				FClassParent = TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance;
			}
			
			static TIWCustomListComboWAPClassType()
			{
				ClassInstance = new TIWCustomListComboWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomListComboWAP).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns a new TIWCustomListComboWAP owned by AOwner, typed as object.
				return new TIWCustomListComboWAP(AOwner);
			}
		}
	}
}
