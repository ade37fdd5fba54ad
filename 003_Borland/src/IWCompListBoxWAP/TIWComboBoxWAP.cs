/*
 * Supplies the run-time class reference for TIWComboBoxWAP. A single shared class type links to
 * the TIWCustomComboBoxWAP class type and builds combo boxes on request.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;

namespace IWCompListBoxWAP
{
	public partial class TIWComboBoxWAP : TIWCustomComboBoxWAP
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWComboBoxWAPClassType : TIWCustomComboBoxWAP.TIWCustomComboBoxWAPClassType
		{
			/// <summary>
			/// Set once by the static constructor; a derived class type's constructor reads it to
			/// set its parent link.
			/// </summary>
			public static TIWComboBoxWAPClassType ClassInstance;
			public TIWComboBoxWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWComboBoxWAP).TypeHandle;
				// The parent class type declares ClassInstance and has a static constructor, so
				// this read initializes it first and the link is not null.
				FClassParent = TIWCustomComboBoxWAP.TIWCustomComboBoxWAPClassType.ClassInstance;
			}
			
			static TIWComboBoxWAPClassType()
			{
				ClassInstance = new TIWComboBoxWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWComboBoxWAP).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns a new TIWComboBoxWAP owned by AOwner, typed as object.
				return new TIWComboBoxWAP(AOwner);
			}
		}
	}
}
