/*
 * A web grid control that stores cells in a jagged array FCells sized RowCount by ColumnCount,
 * with each created cell also added to FCellCollection. Cells are created lazily on first read
 * through the indexer, so a slot holds null until touched, and CellExists is the way to test a
 * slot without creating a cell. Resizing and deleting remove cells from the collection and shift
 * or null array slots. RenderCells writes one tr per shown row, and clickable cells become submit
 * links carrying "row.column". Submit parses that value back and raises OnCellClick through
 * DoCellClick, and InitControl must run first to build the collection and the 1x1 array.
 */
using System;
using IWGridCommon;
using IWBaseRenderContextInterfaces;
using SWSystem;
using SWStrings;
using IWBaseHTMLInterfaces;
using IWHTMLTag;
using IWGridHTMLUtil;
using IWInit;
using IWRenderContext;
using IWResourceStrings;
using IWStreams;
using IWExtCtrls;
using AppBrowser;
using IWControl;
using IWBaseInterfaces;
using Borland.Vcl.Units;
/// <summary>
/// Unit IWGrids
/// </summary>
namespace IWGrids
{
    public class TIWGrid : TIWCustomGrid, IIWSubmitControl
    {
        protected internal bool FShowEmptyCells;
        protected internal bool FShowInvisibleRows;
        /// <summary>
        /// Raw value of the most recent submit, such as "3.2", returned unchanged by
        /// GetSubmitParam.
        /// </summary>
        protected internal string FSubmitParam;
        protected internal int FColumnCount;
        protected internal TIWOnCellClick FOnCellClick;
        protected internal int FRowCount;
        /// <summary>
        /// Row to scroll into view when FScrollToCurrentRow is set; InitControl sets it to -1 so
        /// that no row index matches.
        /// </summary>
        protected internal int FCurrentRow;
        protected internal bool FScrollToCurrentRow;
        public TIWGrid(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        #region IIWSubmitControl Members
        protected internal new TSubmitProc getSubmitProc()
        {
            return base.getSubmitProc();
        }
        TSubmitProc IIWSubmitControl.getSubmitProc()
        {
            return this.getSubmitProc();
        }
        #endregion
        //procedure TIWGrid.DoCellClick(const ARow: integer; const AColumn: integer);
        protected internal virtual void DoCellClick(int ARow, int AColumn)
        {
            // The handler is read once for the test and once for the call; each read goes through
            // the synchronized getter.
            if (get_OnCellClick() != null)
                get_OnCellClick()(this, ARow, AColumn);
        }

        //function TIWGrid.GetCell(const ARow: integer; const AColumn: integer): TIWGridCell;
        protected internal TIWGridCell GetCell(int ARow, int AColumn)
        {
            TIWGridCell result;
            // A missing cell is built here, so merely reading this[row, col] adds a cell to
            // FCellCollection and invalidates the control; CellExists also throws for indexes
            // outside the current dimensions.
            if (!CellExists(ARow, AColumn))
            {
                FCells[ARow][AColumn] = FCellCollection.Add();
                // The new cell takes the grid's design mode, a back reference to the grid and a
                // copy of the grid's web font.
                FCells[ARow][AColumn].FDesignMode = IsDesignMode;
                FCells[ARow][AColumn].Grid = this;
                FCells[ARow][AColumn].Font.Assign(WebFont);
                Invalidate();
            }
            result = FCells[ARow][AColumn];
            return result;
        }
        //procedure TIWGrid.RenderCells(AContext: TIWComponent40Context; AGridTag: TIWHTMLTag);
        protected internal override void RenderCells(TIWComponent40Context AContext, TIWHTMLTag AGridTag)
        {
            string LLink;

            base.RenderCells(AContext, AGridTag);
            for (int i = 0; i <= RowCount - 1; i++)
            {
                // With ShowInvisibleRows true, rows whose IsRowVisible is false are still emitted;
                // only when it is false are they skipped entirely.
                if (IsRowVisible(i) || (ShowInvisibleRows))
                {
                    TIWHTMLTag LRow = AGridTag.Contents.AddTag("tr", false);
                    for (int j = 0; j <= ColumnCount - 1; j++)
                    {
                        if (CellExists(i, j))
                        {
                            TIWGridCell LCell = FCells[i][j];
                            if (LCell.Visible)
                            {
                                if (LCell.Clickable)
                                {
                                    // The submit parameter is "row.column" built from the loop
                                    // indexes, for example "3.2" for row 3, column 2, which Submit
                                    // later splits.
                                    TIWHTMLTag LLinkTag = SubmitLink(LCell.Text, SysUtils.IntToStr(i) + '.' + SysUtils.IntToStr(j), false, AContext.Browser);
                                    TIWRenderStream LRenderStream = new TIWRenderStream();
                                    try
                                    {
                                        // The link tag is rendered to a temporary stream and
                                        // extracted as text; the stream is freed in finally even
                                        // if rendering fails, and the tag is freed afterwards.
                                        LLinkTag.Render(LRenderStream);
                                        LLink = LRenderStream.Extract();
                                    }
                                    finally
                                    {
                                        LRenderStream.Free();
                                    }
                                    LLinkTag.Free();
                                    // Any UnlinkedText is appended after the closing link markup,
                                    // so it shows beside the link rather than inside it.
                                    if (LCell.UnlinkedText != "")
                                    {
                                        LLink += LCell.UnlinkedText;
                                    }
                                    LRow.Contents.AddTagAsObject(LCell.RenderSelf(this, i, j, AContext, LLink), false);

                                }
                                else
                                {
                                    LRow.Contents.AddTagAsObject(LCell.RenderSelf(this, i, j, AContext, ""), false);
                                }
                            }
                            else
                            {
                                // An invisible cell still renders through RenderSelf with no link,
                                // which keeps the row's column layout intact.
                                LRow.Contents.AddTagAsObject(LCell.RenderSelf(this, i, j, AContext, ""), false);
                            }

                        }
                        else
                        {
                            // A slot with no cell gets a bare td; it is filled with a non-breaking
                            // space in design mode or when ShowEmptyCells is true, otherwise left
                            // empty.
                            TIWHTMLTag LCell = LRow.Contents.AddTag("td", false);
                            if (IsDesignMode || (ShowEmptyCells))
                                LCell.Contents.AddText("&nbsp;", false);
                            else
                                LCell.Contents.AddText("", false);
                        }

                    }
                    if (FScrollToCurrentRow)
                        if ((i == FCurrentRow))
                        {
                            // The row id is the current timestamp in milliseconds followed
                            // directly by the row index, which makes the id differ between
                            // renders.
                            String LId = SysUtils.Format("%d%d", new object[] { SysUtils.TimeStampToMSecs(SysUtils.DateTimeToTimeStamp(SysUtils.Now())), i });
                            LRow.AddStringParam("id", LId);
                            // The script sets the scroll offset of the element "TBL" plus HTMLName
                            // to the row's offsetTop minus 40 pixels; during a partial update both
                            // lookups are prefixed with "IWTop()." and the script goes to the
                            // update init proc instead of the page init proc.
                            String LScript = SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "") +
                                              "document.getElementById(\"TBL" + HTMLName + "\").scrollTop = " +
                                              SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "") +
                                              "document.getElementById(\"" + LId +
                                              "\").offsetTop - 40;";
                            TIWPageContext40 LPageC = ((TIWPageContext40)(AContext.PageContext));
                            if (LPageC.WebApplication.IsPartialUpdate)
                                LPageC.AddToUpdateInitProc(LScript);
                            else
                                LPageC.AddToInitProc(LScript);
                        }
                }
            }
        }

        protected internal void SetColumnCount(int AValue)
        {

            // Values of zero or below are ignored silently, so a grid keeps at least one column;
            // only the row arrays change, FCells.Length itself stays the same.
            if (AValue != FColumnCount)
            {
                if (AValue > 0)
                {
                    //* make room
                    for (int i = 0; i <= (FCells.Length) - 1; i++)
                    {
                        if (AValue < FColumnCount)
                        { // delete the items that are out-of-range

                            // ColumnCount still returns the old FColumnCount here, because the
                            // field is only updated after the loop, so j walks from the old last
                            // column down to AValue.
                            for (int j = ColumnCount - 1; j >= AValue; j--)
                            {
                                if (FCells[i][j] != null)
                                {
                                    FCellCollection.Delete(FCells[i][j].Index);
                                }
                            }
                        }
                        // After shrinking, the trimmed slots are gone; after growing, the new
                        // slots are explicitly set to null. For example, going from 2 to 4 columns
                        // nulls j = 2 and 3 in each row.
                        Array.Resize(ref FCells[i], AValue);
                        if (AValue > FColumnCount)
                            for (int j = FColumnCount; j <= AValue - 1; j++)
                                FCells[i][j] = null;
                    }
                    FColumnCount = AValue;
                    Invalidate();
                }
            }

        }

        protected internal void SetRowCount(int AValue)
        {
            // Zero rows is allowed, unlike ColumnCount, and leaves FCells as an empty array.
            if (AValue < 0)
                throw new Exception("invalid RowCount");
            if (AValue != FRowCount)
            {
                if (AValue < FRowCount)
                {
                    // Shrinking removes every existing cell in the dropped rows from the
                    // collection before the outer array is cut.
                    for (int i = FRowCount - 1; i >= AValue; i--)
                        for (int j = ColumnCount - 1; j >= 0; j--)
                            if ((FCells[i][j] != null))
                                FCellCollection.Delete(FCells[i][j].Index);
                }
                Array.Resize(ref FCells, AValue);
                if (AValue > FRowCount)
                    for (int i = FRowCount; i <= AValue - 1; i++)
                    {
                        // New rows get arrays of the current FColumnCount, all null. For example,
                        // growing from 2 to 4 rows with 3 columns creates rows 2 and 3, each of
                        // length 3.
                        Array.Resize(ref FCells[i], FColumnCount);
                        for (int j = 0; j <= (FCells[i].Length) - 1; j++)
                            FCells[i][j] = null;
                    }
                FRowCount = AValue;
                Invalidate();
            }
        }
        //procedure TIWGrid.Submit(const AValue: string);
        protected internal override void Submit(string AValue)
        {
            int LCol;
            int LRow;

            FSubmitParam = AValue;
            string LFetch1 = AValue;
            // Fetch takes the text before the first "." as the row and leaves the rest in LFetch1
            // as the column; "3.2" gives row 3, column 2. StrToInt raises on text that is not a
            // number.
            LRow = SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref LFetch1, ".", true, true));
            LCol = SysUtils.StrToInt(LFetch1);
            DoCellClick(LRow, LCol);
        }
        protected internal override bool IsValidCell(TIWGridCell ACell)
        {
            // A cell counts as valid only if the collection item found by its ID is that same
            // object, so a cell from another collection, or one already deleted, fails.
            Borland.Vcl.TCollectionItem LFind = FCellCollection.FindItemID(ACell.ID);
            bool result = object.Equals(LFind, ACell);
            return result;
        }
        protected internal override void Freeing(object AObject)
        {
            // Any cell whose Control refers to the object being freed drops that reference. Cells
            // are tested with CellExists first, so the indexer creates no new ones here.
            for (int i = 0; i <= (FCells.Length) - 1; i++)
                for (int j = 0; j <= (FCells[i].Length) - 1; j++)
                    if (CellExists(i, j))
                        if (object.Equals(this[i, j].Control, AObject))
                            this[i, j].Control = null;
            Invalidate();
        }
        protected internal override void InitControl()
        {
            base.InitControl();
            // The cell collection and a 1x1 array with a null slot are set up together, because
            // the indexer, rendering and resizing all assume FCells matches FRowCount and
            // FColumnCount.
            FCellCollection = new TIWGridCells(this, TIWGridCell.MetaTIWGridCell.Instance);
            FColumnCount = 1;
            FRowCount = 1;
            FShowEmptyCells = true;
            FShowInvisibleRows = true;
            Array.Resize(ref FCells, 1);
            Array.Resize(ref FCells[0], 1);
            FScrollToCurrentRow = false;
            FCurrentRow = -1;
        }
        protected override void Dispose(bool ADispose)
        {
            // FreeAndNil works through an object variable, so the result is written back to leave
            // FCellCollection null after freeing.
            object o1 = FCellCollection;
            SysUtils.FreeAndNil(ref o1);
            FCellCollection = (TIWGridCells)o1;
            base.Dispose(ADispose);
        }
        //procedure TIWGrid.Clear;
        public void Clear()
        {
            // Every existing cell is freed and its slot set to null, while RowCount and
            // ColumnCount stay unchanged; later reads of the indexer create fresh cells.
            for (int i = 0; i <= (FCells.Length) - 1; i++)
                for (int j = 0; j <= (FCells[i].Length) - 1; j++)
                    if (CellExists(i, j))
                    {
                        object tempObject = FCells[i][j];
                        SysUtils.FreeAndNil(ref tempObject);
                        FCells[i][j] = (TIWGridCell)tempObject;
                    }
            Invalidate();
        }
        public string GetSubmitParam()
        {
            return FSubmitParam;
        }
        /// <summary>
        /// The getter goes through GetCell, so reading any in-range position creates a cell there;
        /// out-of-range indexes throw.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Cell")]
        [System.ComponentModel.Browsable(false)]
        public TIWGridCell this[int ARow, int AColumn]
        {
            get
            {
                TIWGridCell result = GetCell(ARow, AColumn);
                return result;
            }
        }

        public bool CellExists(int ARow, int AColumn)
        {
            bool result;
            // Both bounds are checked against the current counts, so any index outside
            // 0..RowCount-1 or 0..ColumnCount-1 throws instead of returning false.
            if ((AColumn >= ColumnCount) ||
                 (ARow >= RowCount) ||
                (AColumn < 0) ||
                 (ARow < 0))
                throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
            result = (FCells[ARow][AColumn] != null);
            return result;
        }
        public void DeleteColumn(int AColumn)
        {
            if (AColumn < 0 || AColumn >= ColumnCount)
                throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
            Invalidate();
            // In each row the deleted cell is freed, then every later cell moves one slot left.
            // For example, deleting column 1 of 4 moves columns 2 and 3 into 1 and 2.
            for (int i = 0; i <= (FCells.Length) - 1; i++)
            {
                if (CellExists(i, AColumn))
                {
                    FCells[i][AColumn].Free();
                }
                int j = AColumn;
                for (; j < (FCells[i].Length) - 1; j++)
                {
                    FCells[i][j] = FCells[i][j + 1];
                }
            }
            // The last column still holds the same reference as the slot before it after the
            // shift; it is set to null so that the ColumnCount setter, which deletes non-null
            // cells past the new width, does not remove a cell that has moved.
            for (int i = 0; i <= (FCells.Length) - 1; i++)
                FCells[i][ColumnCount - 1] = null;
            ColumnCount = ColumnCount - 1;
        }
        public void DeleteRow(int ARow)
        {
            if (ARow < 0 || ARow >= RowCount)
                throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
            Invalidate();
            // All existing cells of the row are removed from the collection, walking from the last
            // column down.
            for (int i = FCells[ARow].Length - 1; i >= 0; i--)
            {
                if (CellExists(ARow, i))
                {
                    FCellCollection.Delete(FCells[ARow][i].Index);
                }
            }
            int j = ARow;
            // Each row after ARow is copied up one position slot by slot, so the last row's cells
            // also remain in the row above it.
            for (; j < (FCells.Length) - 1; j++)
                for (int k = 0; k <= FCells[j].Length - 1; k++)
                    FCells[j][k] = FCells[j + 1][k];
            // The duplicated last row is set to null so that shrinking RowCount does not delete
            // cells that now live in the row above.
            for (int i = 0; i <= FCells[RowCount - 1].Length - 1; i++)
                FCells[RowCount - 1][i] = null;
            RowCount = RowCount - 1;
        }
        [System.ComponentModel.Browsable(false)]
        public int CurrentRow
        {
            get
            {
                return FCurrentRow;
            }
            set
            {
                FCurrentRow = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public new string FriendlyName
        {
            get
            {
                return base.FriendlyName;
            }
            set
            {
                base.FriendlyName = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public int ColumnCount
        {
            get
            {
                return FColumnCount;
            }
            set
            {
                SetColumnCount(value);
            }
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TIWOnCellClick get_OnCellClick()
        {
            // The field holds a single delegate, and reads and writes are synchronized on the grid
            // instance.
            TIWOnCellClick LGetvarOnCellClick = FOnCellClick;
            return LGetvarOnCellClick;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnCellClick(TIWOnCellClick Value)
        {
            TIWOnCellClick LSetvarOnCellClick = Value;
            FOnCellClick = LSetvarOnCellClick;
        }
        public event TIWOnCellClick OnCellClick
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Adding a handler replaces any earlier one rather than combining them, so only
                // the last handler added is called.
                set_OnCellClick(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removal clears the handler only when the value passed is the one currently
                // stored; any other value leaves it in place.
                if ((object)get_OnCellClick() == (object)value)
                    set_OnCellClick(null);
            }

        }
        [System.ComponentModel.Browsable(true)]
        public int RowCount
        {
            get
            {
                return FRowCount;
            }
            set
            {
                // Setting a negative value throws, and shrinking deletes the cells in the removed
                // rows.
                SetRowCount(value);
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool ShowEmptyCells
        {
            get
            {
                return FShowEmptyCells;
            }
            set
            {
                FShowEmptyCells = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool ShowInvisibleRows
        {
            get
            {
                return FShowInvisibleRows;
            }
            set
            {
                FShowInvisibleRows = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool ScrollToCurrentRow
        {
            get
            {
                return FScrollToCurrentRow;
            }
            set
            {
                // The scroll script is emitted only while rendering the row whose index equals
                // CurrentRow, so with the default -1 no script is added.
                FScrollToCurrentRow = value;
            }
        }

    }

}
