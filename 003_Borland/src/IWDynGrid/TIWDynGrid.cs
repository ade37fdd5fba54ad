/*
 * Supplies the run-time class reference for TIWDynGrid. Its one shared class type links to the
 * TIWCustomDynGrid class type and builds grids.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;

namespace IWDynGrid
{
	public partial class TIWDynGrid : TIWCustomDynGrid
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWDynGridClassType : TIWCustomDynGrid.TIWCustomDynGridClassType
		{
			/// <summary>
			/// Singleton for this class type, set once by the static constructor.
			/// </summary>
			public static TIWDynGridClassType ClassInstance;
			public TIWDynGridClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWDynGrid).TypeHandle;
				// The custom grid class type declares this field with a static constructor, so
				// this read initializes it first.
				FClassParent = TIWCustomDynGrid.TIWCustomDynGridClassType.ClassInstance;
			}
			
			static TIWDynGridClassType()
			{
				ClassInstance = new TIWDynGridClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDynGrid).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns a new TIWDynGrid owned by AOwner, typed as object.
				return new TIWDynGrid(AOwner);
			}
		}
	}
}
