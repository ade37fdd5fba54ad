/*
 * A collection of grid cell items attached to an owner object. Add returns the base collection's
 * new item as a TIWGridCell, and Owner exposes the owner that the constructor passed in.
 * Invalidate records a refresh request in DoRefreshControl and then asks the owner to repaint, but
 * only when the owner is a TControl that is not being destroyed. The nested meta class lets
 * callers create collections through a class reference instead of calling the constructor
 * directly.
 */
using Borland.Vcl;
using IWHTMLTag;
using IWRenderContext;
using SWSystem;
using IWCompGrids;
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace IWGrids
{
	[TUnitNameAttribute("IWGrids")]
	public partial class TIWGridCells : TOwnedCollection
	{
		/// <summary>
		/// Bit tested against the owner's component state; when it is set, Invalidate does not
		/// repaint the owner.
		/// </summary>
		const int ComponentStateDestroying = 8;

		public TIWGridCell Add()
		{
			// The base creates an item of the ItemClass given to the constructor; the 'as' cast
			// yields null if that class is not a TIWGridCell.
			TIWGridCell c = base.Add() as TIWGridCell;
			return c;
		}
		
		public System.MarshalByRefObject Owner()
		{
			System.MarshalByRefObject c = base.GetOwner();
			return c;
		}
		
		public void Invalidate()
		{
			// The flag is set before any owner check, so the refresh request is kept even when the
			// owner is not a control or is being destroyed.
			this.DoRefreshControl = true;
			if (((System.ComponentModel.Component)((this.Owner() as TControl))) != null && (this.Owner()) is TControl)
			{
				// Skips the repaint while the owning control is being torn down.
				if (((int)TComponentHelper.get_ComponentState((System.ComponentModel.Component)((this.Owner() as TControl))) & ComponentStateDestroying) == 0)
				{
					((TControl)this.Owner()).Invalidate();
				}
			}
		}
		
		/// <summary>
		/// Class reference for TIWGridCells: Instance is the shared singleton, and FClassParent
		/// links it to the TOwnedCollection class reference.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTIWGridCells : TOwnedCollection.MetaTOwnedCollection
		{
			public static MetaTIWGridCells Instance;

			public MetaTIWGridCells()
			{
				this.FInstanceTypeHandle = typeof(TIWGridCells).TypeHandle;
				this.FClassParent = TOwnedCollection.MetaTOwnedCollection.Instance;
			}
			
			static MetaTIWGridCells()
			{
				Instance = new TIWGridCells.MetaTIWGridCells();
				// Forces the TIWGridCells static constructor to run, which in turn runs the
				// IWGrids unit's class constructor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWGridCells).TypeHandle);
			}

			
			public virtual object Create(System.MarshalByRefObject AOwner, [TAliasTypeAttribute(typeof(TCollectionItem.MetaTCollectionItem))]TCollectionItem.MetaTCollectionItem ItemClass)
			{
				object c = new TIWGridCells(AOwner, ItemClass);
				return c;
			}
		}
		
		public TIWGridCells(System.MarshalByRefObject AOwner, [TAliasTypeAttribute(typeof(TCollectionItem.MetaTCollectionItem))]TCollectionItem.MetaTCollectionItem ItemClass): base(AOwner, ItemClass)
		{
		}
		
		/// <summary>
		/// Set to true by Invalidate; nothing in this class clears it.
		/// </summary>
		bool FDoRefreshControl;
		
		[System.ComponentModel.Browsable(false)]
		public bool DoRefreshControl
		{
			get
			{
				bool c = this.FDoRefreshControl;
				return c;
			}
			set
			{
				this.FDoRefreshControl = value;
			}
		} // DoRefreshControl
		
		static TIWGridCells()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
		}
	}
}
