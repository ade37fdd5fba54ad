/*
 * Metaclass for TIWCalendarCells. Its static constructor stores the single instance in bvc and
 * forces the collection's own static initialization, and Create builds a new collection from an
 * owner and an item class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompCalendar
{
    /// <summary>
    /// Class: IWCompCalendar.TIWCalendarCells
    /// Base Class: Borland.Vcl.TOwnedCollection
    /// </summary>
    [TUnitName("IWCompCalendar")]
    public partial class TIWCalendarCells : TOwnedCollection
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWCalendarCellsMeta : TOwnedCollection.MetaTOwnedCollection
        {
            public static TIWCalendarCellsMeta bvc;
            public TIWCalendarCellsMeta()
            {
                FInstanceTypeHandle = typeof(TIWCalendarCells).TypeHandle;
                // The parent link is the owned-collection metaclass, matching TIWCalendarCells'
                // base class.
                FClassParent = TOwnedCollection.MetaTOwnedCollection.Instance;
            }

            static TIWCalendarCellsMeta()
            {
                bvc = new IWCompCalendar.TIWCalendarCells.TIWCalendarCellsMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCalendarCells).TypeHandle);
            }

            public virtual object Create(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass)
            {
                // Passes both arguments unchanged to the TIWCalendarCells constructor.
                return new TIWCalendarCells(AOwner, ItemClass);
            }
        }
    }
}
