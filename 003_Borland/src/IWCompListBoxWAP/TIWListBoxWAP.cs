/*
 * Supplies the run-time class reference for TIWListBoxWAP. One shared class type links to the
 * TIWCustomListBoxWAP class type as parent and builds list boxes through Create.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;

namespace IWCompListBoxWAP
{
	public partial class TIWListBoxWAP : TIWCustomListBoxWAP
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWListBoxWAPClassType : TIWCustomListBoxWAP.TIWCustomListBoxWAPClassType
		{
			/// <summary>
			/// Singleton for this class type, assigned once by the static constructor.
			/// </summary>
			public static TIWListBoxWAPClassType ClassInstance;
			public TIWListBoxWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWListBoxWAP).TypeHandle;
				// The custom list box class type declares this field with a static constructor, so
				// reading it here initializes that type first.
				FClassParent = TIWCustomListBoxWAP.TIWCustomListBoxWAPClassType.ClassInstance;
			}
			
			static TIWListBoxWAPClassType()
			{
				ClassInstance = new TIWListBoxWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWListBoxWAP).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns a new TIWListBoxWAP owned by AOwner, typed as object.
				return new TIWListBoxWAP(AOwner);
			}
		}
	}
}
