// The collection that owns the cells of a WAP grid (TIWGridWAP.FCellCollection), which TIWGridWAP
// names and no file of the parts held; it is made like the HTML 3.2 grid's TIWGridCells32.
using System;
using Borland.Vcl;
using Borland.Delphi;

namespace IWGridsWAP
{
    [Borland.Delphi.TUnitName("IWGridsWAP")]
    public partial class TIWGridCellsWAP : TOwnedCollection
    {
        /// <summary>
        /// Adds a new cell (of the collection's item class) and returns it as a WAP grid cell.
        /// </summary>
        public new TIWGridCellWAP Add()
        {
            TIWGridCellWAP result;
            result = base.Add() as TIWGridCellWAP;
            return result;
        }

        public TIWGridCellsWAP(MarshalByRefObject AOwner, TCollectionItem.MetaTCollectionItem ItemClass)
            : base(AOwner, ItemClass)
        {
        }
    }
}
