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
        public partial class TIWCalendarCellsMeta : TOwnedCollection.__n8a68af197ef94bce945cea73
        {
            public static TIWCalendarCellsMeta bvc;
            public TIWCalendarCellsMeta()
            {
                FInstanceTypeHandle = typeof(TIWCalendarCells).TypeHandle;
                FClassParent = TOwnedCollection.__n8a68af197ef94bce945cea73.Instance;
            }

            static TIWCalendarCellsMeta()
            {
                bvc = new IWCompCalendar.TIWCalendarCells.TIWCalendarCellsMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCalendarCells).TypeHandle);
            }

            public virtual object Create(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.__n60825413b35711fca7359582))] TCollectionItem.__n60825413b35711fca7359582 ItemClass)
            {
                object Result = new TIWCalendarCells(AOwner, ItemClass);
                return Result;
            }
        }
    }
}
