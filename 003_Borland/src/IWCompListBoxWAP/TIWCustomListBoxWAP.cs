/*
 * Supplies the run-time class reference for TIWCustomListBoxWAP, an input control on the same
 * list/combo WAP base as the combo box. One shared class type, built in the static constructor,
 * links to the TIWCustomListComboWAP class type and builds list boxes.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;
using IWBaseInterfaces;

namespace IWCompListBoxWAP
{
	public partial class TIWCustomListBoxWAP : TIWCustomListComboWAP, IIWInputControl
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWCustomListBoxWAPClassType : TIWCustomListComboWAP.TIWCustomListComboWAPClassType
		{
			/// <summary>
			/// Singleton assigned once by the static constructor and read by TIWListBoxWAP's class
			/// type as its parent.
			/// </summary>
			public static TIWCustomListBoxWAPClassType ClassInstance;
			public TIWCustomListBoxWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomListBoxWAP).TypeHandle;
				// Reading this declared field runs the list/combo class type's static constructor
				// first if needed, so the parent link is set.
				FClassParent = TIWCustomListComboWAP.TIWCustomListComboWAPClassType.ClassInstance;
			}
			
			static TIWCustomListBoxWAPClassType()
			{
				ClassInstance = new TIWCustomListBoxWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomListBoxWAP).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns a new TIWCustomListBoxWAP owned by AOwner, typed as object.
				return new TIWCustomListBoxWAP(AOwner);
			}
		}
		
	}
	
}
