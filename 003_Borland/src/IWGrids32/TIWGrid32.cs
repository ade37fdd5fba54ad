/*
 * Lays out a web grid of RowCount by ColumnCount cells. The cell objects live in FCellCollection,
 * and the jagged FCells array holds references to them, with null meaning that no cell was ever
 * created at that position. GetCell and the Cell indexer create cells on first access.
 * SetColumnCount, SetRowCount, DeleteColumn and DeleteRow keep the array and the collection in
 * step. RenderCells writes one TR per row and one TD per column. Submitted values are stored for
 * GetSubmitParam.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWHTMLTag;
using IWRenderContext;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWGrids32
{
    [TUnitName("IWGrids32")]
    public partial class TIWGrid32 : TIWCustomGrid32, IWBaseInterfaces.IIWSubmitControl
    {
        /// <summary>
        /// Holds the cells created through GetCell; positions in FCells refer to its items, which
        /// are removed by their collection Index when dropped.
        /// </summary>
        protected internal TIWGridCells32 FCellCollection;
        protected internal string FSubmitParam;
        protected internal int FColumnCount;
        protected internal int FRowCount;
        /// <summary>
        /// Creates the cell on first request, copying WebFont into it only at that moment.
        /// CellExists throws for out-of-range indexes before FCells is touched.
        /// </summary>
        protected internal TIWGridCell32 GetCell([In] int ARow, [In] int AColumn)
        {
            if (!CellExists(ARow, AColumn)) {
                FCells[ARow][AColumn] = FCellCollection.Add();
                FCells[ARow][AColumn].Font.Assign(WebFont);
            }
            return FCells[ARow][AColumn];
        }
        /// <summary>
        /// Emits the full RowCount by ColumnCount table. A position with no cell still gets an
        /// empty TD, so later columns keep their place in the row.
        /// </summary>
        protected internal override void RenderCells(TIWComponent32Context AContext, TIWHTMLTag AGridTag)
        {
            for (int row = 0; row < RowCount; row++) {
                TIWHTMLTag rowTag = AGridTag.Contents.AddTag("TR", false);
                for (int col = 0; col < ColumnCount; col++) {
                    if (CellExists(row, col)) {
                        TIWGridCell32 cell = FCells[row][col];
                        rowTag.Contents.AddTagAsObject(cell.RenderSelf(this, row, col, AContext, ""), false);
                    }
                    else {
                        TIWHTMLTag cellTag = rowTag.Contents.AddTag("TD", false);
                        cellTag.Contents.AddText("", false);
                    }
                }
            }
        }
        /// <summary>
        /// Ignores zero, negative and unchanged values. In design mode only the count changes.
        /// Collection items for dropped columns are deleted before Array.Resize cuts their
        /// references. ColumnCount still returns the old count here, because FColumnCount is set
        /// last. Example: going from 5 to 3 deletes columns 4 and 3 in each row, then resizes each
        /// row to 3.
        /// </summary>
        protected internal void SetColumnCount([In] int AValue)
        {
            if (AValue != FColumnCount && AValue > 0) {
                if (!IsDesignMode) {
                    int rowTotal = FCells != null ? FCells.Length : 0;
                    for (int row = 0; row < rowTotal; row++) {
                        if (AValue < FColumnCount) {
                            for (int col = ColumnCount - 1; col >= AValue; col--) {
                                if (FCells[row][col] != null) {
                                    ((TCollection)FCellCollection).Delete(FCells[row][col].Index);
                                }
                            }
                        }
                        // Grows or shrinks this row in place; new slots beyond the old count are
                        // set to null below.
                        Array.Resize(ref FCells[row], AValue);
                        if (AValue > FColumnCount) {
                            for (int col = FColumnCount; col < AValue; col++) {
                                FCells[row][col] = null;
                            }
                        }
                    }
                }
                FColumnCount = AValue;
            }
        }
        /// <summary>
        /// Same rules as SetColumnCount, applied to rows. Example: going from 2 to 4 adds rows 2
        /// and 3, each sized to FColumnCount with null slots.
        /// </summary>
        protected internal void SetRowCount([In] int AValue)
        {
            if (AValue != FRowCount && AValue > 0) {
                if (!IsDesignMode) {
                    if (AValue < FRowCount) {
                        for (int row = FRowCount - 1; row >= AValue; row--) {
                            for (int col = ColumnCount - 1; col >= 0; col--) {
                                if (FCells[row][col] != null) {
                                    ((TCollection)FCellCollection).Delete(FCells[row][col].Index);
                                }
                            }
                        }
                    }
                    TIWGridCell32[][] cells = FCells;
                    Array.Resize(ref cells, AValue);
                    FCells = cells;
                    if (AValue > FRowCount) {
                        for (int row = FRowCount; row < AValue; row++) {
                            Array.Resize(ref FCells[row], FColumnCount);
                            for (int col = 0; col < FCells[row].Length; col++) {
                                FCells[row][col] = null;
                            }
                        }
                    }
                }
                FRowCount = AValue;
            }
        }
        /// <summary>
        /// Keeps the raw submitted string; GetSubmitParam hands it back unchanged.
        /// </summary>
        protected internal override void Submit([In] string AValue)
        {
            FSubmitParam = AValue;
        }
        /// <summary>
        /// A cell is valid only if looking up its ID in the collection yields that same object. An
        /// ID that maps to no item, or to a different item, gives false.
        /// </summary>
        protected internal override bool IsValidCell(TIWGridCell32 ACell)
        {
            TCollectionItem c = ((TCollection)FCellCollection).FindItemID(ACell.ID);
            bool l = object.Equals((object)c, (object)ACell);
            return l;
        }
        /// <summary>
        /// Starts with a 1 by 1 grid. Outside design mode, InitDesignTime sizes FCells to match.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FCellCollection = new TIWGridCells32(this, TIWGridCell32.TIWGridCell32Meta.bcs);
            FColumnCount = 1;
            FRowCount = 1;
        }
        protected internal override void InitDesignTime()
        {
            base.InitDesignTime();
            if (!IsDesignMode) {
                TIWGridCell32[][] cells = FCells;
                Array.Resize(ref cells, 1);
                FCells = cells;
                Array.Resize(ref FCells[0], 1);
            }
        }
        /// <summary>
        /// FreeAndNil works on a local copy, which is written back so that FCellCollection ends up
        /// null before the base class disposes.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            object c = FCellCollection;
            SysUtils.FreeAndNil(ref c);
            FCellCollection = c as TIWGridCells32;
            base.Dispose(ADispose);
        }
        /// <summary>
        /// Reading any position through this indexer creates a cell there if none exists, so a
        /// plain read allocates.
        /// </summary>
        [IndexerName("Cell")]
        [Browsable(false)]
        public TIWGridCell32 this[[In] int ARow, [In] int AColumn]
        {
            get
            {
                TIWGridCell32 c = GetCell(ARow, AColumn);
                return c;
            }
        }
        [Browsable(true)]
        public int ColumnCount
        {
            get
            {
                int c = FColumnCount;
                return c;
            }
            [param: In]
            set
            {
                SetColumnCount(value);
            }
        }
        [Browsable(true)]
        public int RowCount
        {
            get
            {
                int c = FRowCount;
                return c;
            }
            [param: In]
            set
            {
                SetRowCount(value);
            }
        }
        /// <summary>
        /// Throws instead of returning false when the position lies outside the grid.
        /// </summary>
        public bool CellExists([In] int ARow, [In] int AColumn)
        {
            if (AColumn >= ColumnCount || ARow >= RowCount || AColumn < 0 || ARow < 0) {
                throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
            }
            return FCells[ARow][AColumn] != null;
        }
        public string GetSubmitParam()
        {
            string c = FSubmitParam;
            return c;
        }
        /// <summary>
        /// Frees the cell in the column, shifts every later cell one slot left, and nulls the last
        /// slot. Because of that nulling, SetColumnCount finds nothing left to delete. Example:
        /// with 4 columns, deleting column 1 moves columns 2 and 3 to 1 and 2. SetColumnCount
        /// ignores 0, so deleting the only column leaves ColumnCount at 1.
        /// </summary>
        public void DeleteColumn([In] int AColumn)
        {
            if (AColumn < 0 || AColumn >= ColumnCount) {
                throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
            }
            int rowTotal = FCells != null ? FCells.Length : 0;
            for (int row = 0; row < rowTotal; row++) {
                if (CellExists(row, AColumn)) {
                    FCells[row][AColumn].Free();
                }
                int lastCol = (FCells[row] != null ? FCells[row].Length : 0) - 2;
                for (int col = AColumn; col <= lastCol; col++) {
                    FCells[row][col] = FCells[row][col + 1];
                }
            }
            for (int row = 0; row < rowTotal; row++) {
                FCells[row][ColumnCount - 1] = null;
            }
            ColumnCount = ColumnCount - 1;
        }
        /// <summary>
        /// Deletes the row's cells from the collection, copies each later row up element by
        /// element, and nulls the last row before shrinking RowCount. The copy reads row+1 at each
        /// index of row, so this relies on all rows sharing one length.
        /// </summary>
        public void DeleteRow([In] int ARow)
        {
            if (ARow < 0 || ARow >= RowCount) {
                throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
            }
            for (int col = (FCells[ARow] != null ? FCells[ARow].Length : 0) - 1; col >= 0; col--) {
                if (CellExists(ARow, col)) {
                    ((TCollection)FCellCollection).Delete(FCells[ARow][col].Index);
                }
            }
            int lastRow = (FCells != null ? FCells.Length : 0) - 2;
            for (int row = ARow; row <= lastRow; row++) {
                int colTotal = FCells[row] != null ? FCells[row].Length : 0;
                for (int col = 0; col < colTotal; col++) {
                    FCells[row][col] = FCells[row + 1][col];
                }
            }
            TIWGridCell32[] tailRow = FCells[RowCount - 1];
            int tailTotal = tailRow != null ? tailRow.Length : 0;
            for (int col = 0; col < tailTotal; col++) {
                FCells[RowCount - 1][col] = null;
            }
            RowCount = RowCount - 1;
        }
        /// <summary>
        /// Forces the class constructor of the IWGrids32 unit type to run before this class is
        /// used.
        /// </summary>
        static TIWGrid32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWGrids32.Units.IWGrids32).TypeHandle);
        }
        public TIWGrid32(Component AOwner) : base(AOwner) { }
        /// <summary>
        /// Exposes the base submit procedure so the explicit interface members below can forward to
        /// it.
        /// </summary>
        protected internal new IWBaseInterfaces.TSubmitProc getSubmitProc() { return base.getSubmitProc(); }
        IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc() { return getSubmitProc(); }
        void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
    }
}
