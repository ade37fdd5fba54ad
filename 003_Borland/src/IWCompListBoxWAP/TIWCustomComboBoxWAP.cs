/*
 * Supplies the run-time class reference for TIWCustomComboBoxWAP, an input control built on the
 * shared list/combo WAP base. One class type instance, made in the static constructor, links to
 * the TIWCustomListComboWAP class type and builds combo boxes.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;
using IWBaseInterfaces;

namespace IWCompListBoxWAP
{
	public partial class TIWCustomComboBoxWAP : TIWCustomListComboWAP, IIWInputControl
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWCustomComboBoxWAPClassType : TIWCustomListComboWAP.TIWCustomListComboWAPClassType
		{
			/// <summary>
			/// Shared singleton assigned by the static constructor; TIWComboBoxWAP's class type
			/// reads it as its parent.
			/// </summary>
			public static TIWCustomComboBoxWAPClassType ClassInstance;
			public TIWCustomComboBoxWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomComboBoxWAP).TypeHandle;
				// Reading the list/combo class type's declared ClassInstance runs its static
				// constructor first, so this parent link is set.
				FClassParent = TIWCustomListComboWAP.TIWCustomListComboWAPClassType.ClassInstance;
			}
			
			static TIWCustomComboBoxWAPClassType()
			{
				ClassInstance = new TIWCustomComboBoxWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomComboBoxWAP).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns a new TIWCustomComboBoxWAP owned by AOwner, typed as object.
				return new TIWCustomComboBoxWAP(AOwner);
			}
		}
		
	}
	
}
