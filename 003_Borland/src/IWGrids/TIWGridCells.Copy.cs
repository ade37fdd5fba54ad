/*
 * TIWGridCells is an owned collection whose items are TIWGridCell objects. Add hands back each new
 * item already cast to that type. Invalidate records that a refresh was requested and repaints the
 * owning control when there is one. The nested qz class reference builds new collections through
 * Create, and its static constructor fills btz with a single instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;


namespace IWGrids  {

	[TUnitNameAttribute("IWGrids")]
	public partial class TIWGridCells : TOwnedCollection {

		/// <summary>
		/// Bit mask tested against the owner's component state in Invalidate; while this bit is
		/// set, the owner is not repainted.
		/// </summary>
		private const int ComponentStateDestroying = 8;

		public TIWGridCell Add() {
			{
			// The `as` cast gives null rather than throwing if the base collection creates an item
			// that is not a TIWGridCell.
			TIWGridCell  result = base.Add() as TIWGridCell;
			return result;
			}
		}

		public MarshalByRefObject Owner() {
			{
			MarshalByRefObject  result2 = base.GetOwner();
			return result2;
			}
		}

		public void Invalidate() {
			 // The flag is set before the owner checks, so DoRefreshControl reads true even when
			 // no repaint happens.
			 DoRefreshControl = true;
			// Owner() is called again for each check; the && chain stops early, so a null owner or
			// an owner that is not a TControl never reaches the casts.
			if (Owner() != null  && 
				Owner() is TControl  && 
				((int)TComponentHelper.get_ComponentState((Component)(object)Owner()) & ComponentStateDestroying) == 0) {
				((TControl)(object)Owner()).Invalidate();
			}
		}

		[BrowsableAttribute(false)]
		public Boolean DoRefreshControl {
			get {
				{
				Boolean  result3 = FDoRefreshControl;
				return result3;
				}
			}
			set { 
				 FDoRefreshControl = (Boolean)value; }
		}

		// Class/type variables

		static TIWGridCells() {
			// Forces the Units.IWGrids class constructor to run before any static use of
			// TIWGridCells.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWGrids).TypeHandle);
		}
		// Constructors

		public TIWGridCells(MarshalByRefObject AOwner, [TAliasTypeAttribute(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass) : base(AOwner, ItemClass) {
		}
		// Class Trailer

		[ComVisibleAttribute(false)]
		[CLSCompliantAttribute(false)]
		public partial class qz : TOwnedCollection.MetaTOwnedCollection {

			public qz() : base() {
				// The handle ties this class reference to TIWGridCells instances, and its parent
				// is the TOwnedCollection class reference.
				FInstanceTypeHandle = typeof(TIWGridCells).TypeHandle;
				FClassParent = TOwnedCollection.MetaTOwnedCollection.Instance;
			}
			static qz() {
				btz = new qz();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWGridCells).TypeHandle);
			}
			public virtual object Create(MarshalByRefObject AOwner, [TAliasTypeAttribute(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass) {
				object  result;
				// The owner and item class pass straight to the TIWGridCells constructor, so items
				// created later by Add use ItemClass.
				result = new TIWGridCells(AOwner, ItemClass);
				return result;
			}
		}
	}
}
