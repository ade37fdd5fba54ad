/*
 * Typed collection of calendar cells belonging to an owner object. Add and Owner narrow the base
 * collection's results to the specific types, and the nested class object builds instances for the
 * framework's class-reference factory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompCalendar
{
	public partial class TIWCalendarCells : TOwnedCollection
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWCalendarCellsClass : TOwnedCollection.MetaTOwnedCollection {
			public static TIWCalendarCellsClass Instance;
			public TIWCalendarCellsClass() {
				FInstanceTypeHandle = typeof(TIWCalendarCells).TypeHandle;
				FClassParent = TOwnedCollection.MetaTOwnedCollection.Instance;
			}
			static TIWCalendarCellsClass() {
				Instance = new TIWCalendarCells.TIWCalendarCellsClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCalendarCells).TypeHandle);
			}
			public virtual object Create(MarshalByRefObject AOwner, TCollectionItem.MetaTCollectionItem ItemClass) {
				return new TIWCalendarCells(AOwner, ItemClass);
			}
		}

		public new TIWCalendarCell Add()
		{
			TIWCalendarCell result = default(TIWCalendarCell);
			// The as cast yields null rather than throwing when the base Add creates an item that
			// is not a TIWCalendarCell.
			result = base.Add() as TIWCalendarCell;
			return result;
		}
		public new MarshalByRefObject Owner()
		{
			MarshalByRefObject result = default(MarshalByRefObject);
			// Hands back the owner given to the constructor, read through the base collection.
			result = base.GetOwner();
			return result;
		}
		static TIWCalendarCells()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompCalendar).TypeHandle);
		}
		public TIWCalendarCells(MarshalByRefObject AOwner, TCollectionItem.MetaTCollectionItem ItemClass) : base(AOwner, ItemClass)
		{
		}
	}
}
