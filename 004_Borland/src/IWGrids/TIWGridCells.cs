using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace IWGrids
{
	[TUnitNameAttribute("IWGrids")]
	public class TIWGridCells : TOwnedCollection
	{
		private bool FDoRefreshControl;

		public TIWGridCell Add()
		{
			// add a new Data_Cell item
			// the New method will take care of making sure the Data_Cell is assigned to the collection
			return (object)base.Add() as TIWGridCell;
		}
		
		public System.MarshalByRefObject Owner()
		{
			// Used by access methods to retrieve the owner component
			return base.GetOwner();
		}
		
		public void Invalidate()
		{
			DoRefreshControl = true;
			// if already owned, ask the owner to re-render itself, otherwise do nothing
			if(Owner() != null && Owner() is TControl && (TComponentHelper.get_ComponentState((System.ComponentModel.Component)((Owner() as TControl))) & TComponentState.csDestroying) == 0)
			{
				((TControl)Owner()).Invalidate();
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool DoRefreshControl
		{
			get
			{
				return FDoRefreshControl;
			}
			set
			{
				FDoRefreshControl = value;
			}
		}
	
		static TIWGridCells()
		{
			// The static constructor is used to initialize the unit.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
		}

		public TIWGridCells(System.MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass) : base(AOwner, ItemClass)
		{
		}

		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTIWGridCells : Borland.Vcl.TOwnedCollection.MetaTOwnedCollection
		{
			public static MetaTIWGridCells Instance;

			public MetaTIWGridCells() : base()
			{
				FInstanceTypeHandle = typeof(TIWGridCells).TypeHandle;
				FClassParent = Borland.Vcl.TOwnedCollection.MetaTOwnedCollection.Instance;
			}
			
			static MetaTIWGridCells() 
			{
				// Register the metaclass instance
				Instance = new TIWGridCells.MetaTIWGridCells();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWGridCells).TypeHandle);
			}
			
			public override object Create(System.MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass)
			{
				// 		** Call the Constructor
				return new TIWGridCells(AOwner, ItemClass);
			}
		}
	}
}
