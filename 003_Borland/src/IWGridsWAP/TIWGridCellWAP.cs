/*
 * Supplies the run-time class reference for TIWGridCellWAP, a collection item rather than a
 * component. Its one shared class type links to the TCollectionItem class type as parent. Its
 * Create takes the owning TCollection in place of a component owner.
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
using IWTypes;
using IWWapInterfaces;
using IWBaseWAPInterfaces;

namespace IWGridsWAP
{
	public partial class TIWGridCellWAP : Borland.Vcl.TCollectionItem
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class TIWGridCellWAPClassType : Borland.Vcl.TCollectionItem.TCollectionItemClassType
		{
			/// <summary>
			/// Singleton for this class type, assigned once by the static constructor.
			/// </summary>
			public static TIWGridCellWAPClassType ClassInstance;
			public TIWGridCellWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWGridCellWAP).TypeHandle;
				// The parent is the VCL collection item's class type, matching TIWGridCellWAP's
				// base class.
				FClassParent = Borland.Vcl.TCollectionItem.TCollectionItemClassType.ClassInstance;
			}
			
			static TIWGridCellWAPClassType()
			{
				ClassInstance = new TIWGridCellWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWGridCellWAP).TypeHandle);
			}
			
			public override System.Object Create(Borland.Vcl.TCollection ACollection)
			{
				// Returns a new cell that belongs to ACollection, typed as object.
				return new TIWGridCellWAP(ACollection);
			}
		}
	}
	
}
