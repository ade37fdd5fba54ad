/*
 * Typed collection of grid cells belonging to an owner object. Add and Owner narrow the base
 * collection's results to the specific types, and the nested class object builds instances for the
 * framework's class-reference factory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWGrids32
{
	[TUnitNameAttribute("IWGrids32")]
	public partial class TIWGridCells32 : TOwnedCollection
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWGridCells32Class : TOwnedCollection.MetaTOwnedCollection {
			public TIWGridCells32Class() {
				FInstanceTypeHandle = typeof(TIWGridCells32).TypeHandle;
				FClassParent = TOwnedCollection.MetaTOwnedCollection.Instance;
			}
			static TIWGridCells32Class() {
				Instance = new TIWGridCells32.TIWGridCells32Class();
				RuntimeHelpers.RunClassConstructor(typeof(TIWGridCells32).TypeHandle);
			}
			public virtual object Create(MarshalByRefObject AOwner, TCollectionItem.MetaTCollectionItem ItemClass) {
				object result = new TIWGridCells32(AOwner, ItemClass);
				return result;
			}
		}

		public new TIWGridCell32 Add()
		{
			TIWGridCell32 result = default(TIWGridCell32);
			// The as cast yields null rather than throwing when the base Add creates an item that
			// is not a TIWGridCell32.
			result = base.Add() as TIWGridCell32;
			return result;
		}
		public new MarshalByRefObject Owner()
		{
			MarshalByRefObject result = default(MarshalByRefObject);
			// Hands back the owner given to the constructor, read through the base collection.
			result = base.GetOwner();
			return result;
		}
		static TIWGridCells32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWGrids32).TypeHandle);
		}
		public TIWGridCells32(MarshalByRefObject AOwner, TCollectionItem.MetaTCollectionItem ItemClass) : base(AOwner, ItemClass)
		{
		}
	}
}
