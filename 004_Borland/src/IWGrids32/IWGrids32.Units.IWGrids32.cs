/*
 * Keeps a grid of cells as a jagged array `FCells` of rows, with each slot either null or a cell
 * registered in `FCellCollection`. Cells are created lazily on first indexer access, and
 * `RowCount`/`ColumnCount` changes resize the array and delete cells that fall outside it.
 * `RenderCells` walks rows and columns to emit one `Tr` per row and one cell element per column.
 * `InitControl` creates the collection and sets a 1x1 size, and `InitDesignTime` allocates the
 * matching 1x1 array, so both must run before cells are accessed. Submitted values are stored by
 * `Submit` and read back through `GetSubmitParam`.
 */
using System;

namespace IWGrids32 {
//////////////////////////////////////////////////////////////////////////////

  [Borland.Delphi.TUnitNameAttribute("IWGrids32")]
  public class TIWGrid32 : TIWCustomGrid32, IWBaseInterfaces.IIWSubmitControl {
    protected internal string FSubmitParam;
    protected internal int FColumnCount;
    protected internal int FRowCount;
    /// <summary>
    /// Returns the same cell on repeated calls; the first call for a slot adds a new cell to the
    /// collection and gives it the grid's `WebFont`. Out-of-range indexes throw, because
    /// `CellExists` checks bounds first.
    /// </summary>
    protected internal TIWGridCell32 GetCell(
      [System.Runtime.InteropServices.In] int ARow,
      [System.Runtime.InteropServices.In] int AColumn) {
      TIWGridCell32 Result;
      if (!CellExists(ARow, AColumn)) {
        FCells[ARow][AColumn] = FCellCollection.Add();
        FCells[ARow][AColumn].Font.Assign(WebFont);
      }
      Result = FCells[ARow][AColumn];
      return Result;
    }
    /// <summary>
    /// A 2x3 grid yields two `Tr` tags with three children each, so columns stay aligned even when
    /// some slots hold no cell.
    /// </summary>
    protected internal override void RenderCells(IWRenderContext.TIWComponent32Context AContext, IWHTMLTag.TIWHTMLTag AGridTag) {
      int Column, Row;
      TIWGridCell32 Cell;
      for (Row = 0; Row <= RowCount - 1; Row++) {
        IWHTMLTag.TIWHTMLTag ARow = AGridTag.Contents.AddTag("Tr", false);
        for (Column = 0; Column <= ColumnCount - 1; Column++) {
          if (CellExists(Row, Column)) {
            Cell = FCells[Row][Column];
            if (Cell.Visible) {
              ARow.Contents.AddTagAsObject(Cell.RenderSelf(this, Row, Column, AContext, ""), false);
            } else {
              ARow.Contents.AddTagAsObject(Cell.RenderSelf(this, Row, Column, AContext, ""), false);
            }
          } else {
            // An empty `TD` stands in for a slot that never had a cell, keeping column positions
            // intact.
            IWHTMLTag.TIWHTMLTag ATag = ARow.Contents.AddTag("TD", false);
            ATag.Contents.AddText("", false);
          }
        }
      }
    }
    /// <summary>
    /// Values equal to the current count, or zero and below, are ignored. In design mode only the
    /// count changes and the array is left alone.
    /// </summary>
    protected internal void SetColumnCount([System.Runtime.InteropServices.In] int AValue) {
      int Index, Index2, Index3;
      if (AValue != FColumnCount && AValue > 0) {
        if (!IsDesignMode) {
          for (Index = 0; Index <= (FCells != null ? FCells.Length : 0) - 1; Index++) {
            if (AValue < FColumnCount) {
              // `ColumnCount` still holds the old value here, because `FColumnCount` is assigned
              // only at the end. Shrinking from 5 to 3 deletes the cells in columns 4 and 3 of
              // each row.
              for (Index3 = ColumnCount - 1; Index3 >= AValue; Index3--) {
                if (FCells[Index][Index3] != null)
                  FCellCollection.Delete(FCells[Index][Index3].Index);
              }
            }
            // Each row is rebuilt at the new length, keeping its leftmost min(old, new) cells.
            TIWGridCell32[] OldRow = FCells[Index];
            FCells[Index] = new TIWGridCell32[AValue];
            if (OldRow != null)
              Array.Copy(OldRow, FCells[Index], Math.Min(OldRow.Length, AValue));
            // Added slots stay null, which `CellExists` reads as "no cell yet".
            if (AValue > FColumnCount) {
              for (Index2 = FColumnCount; Index2 <= AValue - 1; Index2++) {
                FCells[Index][Index2] = null;
              }
            }
          }
        }
        // Assigned last so the loops above see the old count.
        FColumnCount = AValue;
      }
    }
    /// <summary>
    /// Shrinking from 4 rows to 2 deletes every cell in rows 3 and 2 from the collection, then cuts
    /// the outer array to 2. Rows that are kept move over by reference.
    /// </summary>
    protected internal void SetRowCount([System.Runtime.InteropServices.In] int AValue) {
      int Index2, Index3;
      if (AValue != FRowCount && AValue > 0) {
        if (!IsDesignMode) {
          if (AValue < FRowCount) {
            for (Index2 = FRowCount - 1; Index2 >= AValue; Index2--) {
              // Assumes every row has `ColumnCount` slots.
              for (Index3 = ColumnCount - 1; Index3 >= 0; Index3--) {
                if (FCells[Index2][Index3] != null)
                  FCellCollection.Delete(FCells[Index2][Index3].Index);
              }
            }
          }
          TIWGridCell32[][] OldCells = FCells;
          FCells = new TIWGridCell32[AValue][];
          if (OldCells != null)
            Array.Copy(OldCells, FCells, Math.Min(OldCells.Length, AValue));
          // Each added row gets `FColumnCount` empty slots.
          if (AValue > FRowCount) {
            for (Index2 = FRowCount; Index2 <= AValue - 1; Index2++) {
              TIWGridCell32[] OldRow = FCells[Index2];
              FCells[Index2] = new TIWGridCell32[FColumnCount < 0 ? 0 : FColumnCount];
              if (FColumnCount > 0 && OldRow != null)
                Array.Copy(OldRow, FCells[Index2], Math.Min(OldRow.Length, FColumnCount));
              for (Index3 = 0; Index3 <= FCells[Index2].Length - 1; Index3++) {
                FCells[Index2][Index3] = null;
              }
            }
          }
        }
        FRowCount = AValue;
      }
    }
    /// <summary>
    /// Stores the raw posted value unchanged.
    /// </summary>
    protected internal override void Submit([System.Runtime.InteropServices.In] string AValue) {
      FSubmitParam = AValue;
    }
    /// <summary>
    /// A cell counts as valid only if looking up its ID in the collection returns that same object.
    /// Cells deleted by a resize or by `DeleteRow` therefore no longer match.
    /// </summary>
    protected internal override bool IsValidCell(TIWGridCell32 ACell) {
      bool Result = Object.Equals(FCellCollection.FindItemID(ACell.ID), ACell);
      return Result;
    }
    /// <summary>
    /// Sets the 1x1 size directly, bypassing the setters, so no array is allocated here.
    /// </summary>
    protected internal override void InitControl() {
      base.InitControl();
      FCellCollection = new TIWGridCells32(this, TIWGridCell32.ts.bws);
      FColumnCount = 1;
      FRowCount = 1;
    }
    /// <summary>
    /// Outside design mode, builds the 1x1 array and keeps any cell already in the first slot.
    /// </summary>
    protected internal override void InitDesignTime() {
      base.InitDesignTime();
      if (!IsDesignMode) {
        TIWGridCell32[][] OldCells = FCells;
        FCells = new TIWGridCell32[1][];
        if (OldCells != null)
          Array.Copy(OldCells, FCells, Math.Min(OldCells.Length, 1));
        TIWGridCell32[] OldRow = FCells[0];
        FCells[0] = new TIWGridCell32[1];
        if (OldRow != null)
          Array.Copy(OldRow, FCells[0], Math.Min(OldRow.Length, 1));
      }
    }
    /// <summary>
    /// `FreeAndNil` takes an object reference, so the collection passes through a local.
    /// `FCellCollection` ends up null afterwards.
    /// </summary>
    protected override void Dispose(bool ADispose) {
      object CellCollection = FCellCollection;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref CellCollection);
      FCellCollection = CellCollection as TIWGridCells32;
      base.Dispose(ADispose);
    }
    /// <summary>
    /// Throws on out-of-range indexes rather than returning false; in a 2x2 grid, (2,0) throws.
    /// </summary>
    public bool CellExists(
      [System.Runtime.InteropServices.In] int ARow,
      [System.Runtime.InteropServices.In] int AColumn) {
      bool Result;
      if (AColumn >= ColumnCount || ARow >= RowCount || AColumn < 0 || ARow < 0) {
        throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
      }
      Result = FCells[ARow][AColumn] != null;
      return Result;
    }
    public string GetSubmitParam() {
      string Result;
      Result = FSubmitParam;
      return Result;
    }
    /// <summary>
    /// Shifts each row left from `AColumn`: for A B C, deleting column 1 gives A C null. The setter
    /// then trims the rows to 2.
    /// </summary>
    public void DeleteColumn([System.Runtime.InteropServices.In] int AColumn) {
      int Row;
      int Column;
      if (AColumn < 0 || AColumn >= ColumnCount) {
        throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
      }
      for (Row = 0; Row <= (FCells != null ? FCells.Length : 0) - 1; Row++) {
        for (Column = AColumn; Column <= (FCells[Row] != null ? FCells[Row].Length : 0) - 1 - 1; Column++) {
          if (Column == AColumn && CellExists(Row, Column))
            FCells[Row][Column].Free();
          FCells[Row][Column] = FCells[Row][Column + 1];
        }
      }
      // The last slot is cleared so the setter's shrink finds nothing there to delete.
      for (Row = 0; Row <= (FCells != null ? FCells.Length : 0) - 1; Row++) {
        FCells[Row][ColumnCount - 1] = null;
      }
      ColumnCount = ColumnCount - 1;
    }
    /// <summary>
    /// Removes the row's cells from the collection, then copies each later row's cell references up
    /// by one.
    /// </summary>
    public void DeleteRow([System.Runtime.InteropServices.In] int ARow) {
      int Row;
      int Column;
      if (ARow < 0 || ARow >= RowCount) {
        throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
      }
      for (Column = (FCells[ARow] != null ? FCells[ARow].Length : 0) - 1; Column >= 0; Column--) {
        if (CellExists(ARow, Column))
          FCellCollection.Delete(FCells[ARow][Column].Index);
      }
      for (Row = ARow; Row <= (FCells != null ? FCells.Length : 0) - 1 - 1; Row++) {
        for (Column = 0; Column <= (FCells[Row] != null ? FCells[Row].Length : 0) - 1; Column++) {
          FCells[Row][Column] = FCells[Row + 1][Column];
        }
      }
      // Clears the last row so `SetRowCount` deletes nothing more when it drops that row.
      for (Column = 0; Column <= (FCells[RowCount - 1] != null ? FCells[RowCount - 1].Length : 0) - 1; Column++) {
        FCells[RowCount - 1][Column] = null;
      }
      RowCount = RowCount - 1;
    }
    /// <summary>
    /// Read-only, but reading a slot creates its cell, so merely reading grows the collection.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Cell")]
    [System.ComponentModel.BrowsableAttribute(false)]
    public TIWGridCell32 this[[System.Runtime.InteropServices.In] int ARow, [System.Runtime.InteropServices.In] int AColumn] {
      get {
        {return (TIWGridCell32)GetCell(ARow, AColumn);}
      }
    }
    /// <summary>
    /// Writes go through `SetColumnCount`, which resizes every row.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public int ColumnCount {
      get {
        {return (int)FColumnCount;}
      }
      [param: System.Runtime.InteropServices.In]
      set {
        {SetColumnCount(value);return;}
      }
    }
    /// <summary>
    /// Writes go through `SetRowCount`, which adds or removes whole rows.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public int RowCount {
      get {
        {return (int)FRowCount;}
      }
      [param: System.Runtime.InteropServices.In]
      set {
        {SetRowCount(value);return;}
      }
    }
    /// <summary>
    /// Forces the unit class's static initializer to run before this type is used.
    /// </summary>
    static TIWGrid32() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGrids32.Units.IWGrids32).TypeHandle);
    }
    public TIWGrid32(System.ComponentModel.Component AOwner) : base(AOwner) { }
    /// <summary>
    /// Returns the base class's submit procedure; the explicit interface member below forwards to
    /// it.
    /// </summary>
    protected internal IWBaseInterfaces.TSubmitProc getSubmitProc() {
      IWBaseInterfaces.TSubmitProc Result;
      {Result = (IWBaseInterfaces.TSubmitProc)base.getSubmitProc();return Result;}
    }
    IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc() { return getSubmitProc(); }
  }
}
