/*
 * Keeps a grid of WAP table cells as a jagged array of row arrays, where each slot is either null
 * or a cell that is created on first read through the indexer and registered in a cell collection.
 * The row and column count setters resize these arrays, delete cells that fall outside the new
 * bounds from the collection and leave new slots null. DeleteRow and DeleteColumn shift later
 * slots up or left and clear the last slot before lowering the count. Rendering emits one "tr" per
 * row, with each cell's own markup or an empty "td" for a null slot. InitControl creates the
 * collection and the initial 1 by 1 array.
 */
namespace IWGridsWAP {
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseInterfaces;
using IWClasses;
using IWClassesWAP;
using IWCoreWapControls;
using IWCSSSupport;
using IWMarkupLanguageTag;
using IWResourceStrings.Units;
using IWResourcesWAP;
using IWRESTfulComponents;
using IWServerControllerBase;
using IWSystems;
using IWWapTag;
using IWWAPRenderContext;

[global::Borland.Delphi.TUnitNameAttribute(@"IWGridsWAP")]
public class TIWGridWAP : TIWCustomGridWAP, IIWSubmitControl {
  protected internal string FSubmitParam;
  /// <summary>
  /// Fills an empty slot with a new collection item, so the indexer never returns null; CellExists
  /// throws first for indices outside the current counts.
  /// </summary>
  protected internal TIWGridCellWAP GetCell(int ARow, int AColumn) {
    TIWGridCellWAP result;
    if ( !CellExists(ARow, AColumn) ) {
      FCells[ARow][AColumn] = FCellCollection.Add();
    }
    result = FCells[ARow][AColumn];
    return result;
  } // TIWGridWAP.GetCell
  
  protected internal override void RenderCells(TIWBaseWAPComponentContext AContext, TIWWAPTag AGridTag) {
    int R;
    
    for (R = 0; R < RowCount; ++R) {
      TIWMarkupLanguageTag RowTag = AGridTag.Contents.AddTag("tr", false);
      int C;
      for (C = 0; C < ColumnCount; ++C) {
        TIWGridCellWAP Cell;
        
        if ( CellExists(R, C) ) {
          Cell = FCells[R][C];
          if ( Cell.Visible ) {
            RowTag.Contents.AddTagAsObject((object)Cell.RenderSelf(this, R, C, AContext, ""), false);
          }
          else {
            RowTag.Contents.AddTagAsObject((object)Cell.RenderSelf(this, R, C, AContext, ""), false);
          }
        }
        else {
          // A slot without a cell still gets a "td" holding a space, so every row has ColumnCount
          // cells and columns stay aligned.
          TIWMarkupLanguageTag CellTag = RowTag.Contents.AddTag("td", false);
          CellTag.Contents.AddText(" ", false);
        }
      }
    }
  } // TIWGridWAP.RenderCells
  
  protected internal void SetColumnCount(int AValue) {
    // Zero, negative and unchanged values are ignored; FColumnCount is set only after the loop,
    // since the loop compares against the old count.
    if ( AValue != FColumnCount && AValue > 0 ) {
      if ( !IsDesignMode ) {
        int R;
        
        for (R = 0; R <= FCells.GetLength(0) - 1; ++R) {
          if ( AValue < FColumnCount ) {
            // ColumnCount still returns the old count here; going from 5 to 3 columns deletes the
            // items at columns 4 and 3 before the resize drops those slots.
            for (int C = ColumnCount - 1; C >= AValue; --C) {
              if ( FCells[R][C] != null ) {
                FCellCollection.Delete(FCells[R][C].Index);
              }
            }
          }
          Array.Resize(ref FCells[R], AValue);
          if ( AValue > FColumnCount ) {
            // Slots added by growing the column count start with no cell.
            for (int C = FColumnCount; C <= AValue - 1; ++C) {
              FCells[R][C] = null;
            }
          }
        }
      }
      FColumnCount = AValue;
    }
  } // TIWGridWAP.SetColumnCount
  
  protected internal void SetRowCount(int AValue) {
    // Same rules as SetColumnCount: zero, negative and unchanged values are ignored, and FRowCount
    // is updated last.
    if ( AValue != FRowCount && AValue > 0 ) {
      if ( !IsDesignMode ) {
        if ( AValue < FRowCount ) {
          for (int R = FRowCount - 1; R >= AValue; --R) {
            for (int C = ColumnCount - 1; C >= 0; --C) {
              if ( FCells[R][C] != null ) {
                FCellCollection.Delete(FCells[R][C].Index);
              }
            }
          }
        }
        {
          // Kept rows keep their inner arrays, while rows added by the resize have no inner array
          // until the loop below creates one.
          TIWGridCellWAP[][] NewCells = FCells;
          Array.Resize(ref NewCells, AValue);
          FCells = NewCells;
        }
        if ( AValue > FRowCount ) {
          // Growing from 2 to 4 rows with 3 columns gives rows 2 and 3 three empty slots each.
          for (int R = FRowCount; R <= AValue - 1; ++R) {
            Array.Resize(ref FCells[R], FColumnCount);
            for (int C = 0; C <= FCells[R].GetLength(0) - 1; ++C) {
              FCells[R][C] = null;
            }
          }
        }
      }
      FRowCount = AValue;
    }
  } // TIWGridWAP.SetRowCount
  
  protected internal override void Submit(string AValue) {
  } // TIWGridWAP.Submit
  
  protected internal override bool IsValidCell(TIWGridCellWAP ACell) {
    bool result;
    // Valid only when the item found by the cell's ID is that very object, so a cell already
    // deleted from this grid's collection fails.
    TCollectionItem _pbl1 = FCellCollection.FindItemID(ACell.ID);
    result = Equals((object)_pbl1, (object)ACell);
    return result;
  } // TIWGridWAP.IsValidCell
  
  protected internal override void InitControl() {
    base.InitControl();
    FCellCollection = new TIWGridCellsWAP(this, typeof(TIWGridCellWAP));
    FColumnCount = 1;
    FRowCount = 1;
    {
      TIWGridCellWAP[][] NewCells = FCells;
      Array.Resize(ref NewCells, 1);
      FCells = NewCells;
    }
    Array.Resize(ref FCells[0], 1);
  } // TIWGridWAP.InitControl
  
  protected override void Dispose(bool ADispose) {
    {
      // The cell collection is freed and its field set to null before base disposal.
      object _prw1 = FCellCollection;
      SysUtils.FreeAndNil(ref _prw1);
      FCellCollection = (TIWGridCellsWAP)_prw1;
    }
    base.Dispose(ADispose);
  } // TIWGridWAP.Dispose
  

  public bool CellExists(int ARow, int AColumn) {
    // Out-of-range indices throw rather than return false, so callers must check bounds first.
    if ( (AColumn >= ColumnCount) || (ARow >= RowCount) || (AColumn < 0) || (ARow < 0) ) {
      throw new System.Exception(IWResourceStrings.RSIndexOutOfBounds);
    }
    return FCells[ARow][AColumn] != null;
  } // TIWGridWAP.CellExists
  
  public void DeleteColumn(int AColumn) {
    if ( (AColumn < 0) || (AColumn >= ColumnCount) ) {
      throw new System.Exception(IWResourceStrings.RSIndexOutOfBounds);
    }
    for (int R = 0; R <= FCells.GetLength(0) - 1; ++R) {
      // With 4 columns, deleting column 1 copies slot 2 into 1 and slot 3 into 2.
      for (int C = AColumn; C <= FCells[R].GetLength(0) - 1 - 1; ++C) {
        if ( (C == AColumn) && CellExists(R, C) ) {
          FCells[R][C].Free();
        }
        FCells[R][C] = FCells[R][C + 1];
      }
    }
    // Clearing the last slot keeps SetColumnCount from deleting a cell that now also sits one slot
    // to the left.
    for (int R = 0; R <= FCells.GetLength(0) - 1; ++R) {
      FCells[R][ColumnCount - 1] = null;
    }
    ColumnCount = ColumnCount - 1;
  } // TIWGridWAP.DeleteColumn
  
  public void DeleteRow(int ARow) {
    if ( (ARow < 0) || (ARow >= RowCount) ) {
      throw new System.Exception(IWResourceStrings.RSIndexOutOfBounds);
    }
    // The row's own cells leave the collection before later rows are moved up over it.
    for (int C = FCells[ARow].GetLength(0) - 1; C >= 0; --C) {
      if ( CellExists(ARow, C) ) {
        FCellCollection.Delete(FCells[ARow][C].Index);
      }
    }
    for (int R = ARow; R <= FCells.GetLength(0) - 1 - 1; ++R) {
      for (int C = 0; C <= FCells[R].GetLength(0) - 1; ++C) {
        FCells[R][C] = FCells[R + 1][C];
      }
    }
    // The last row is cleared so SetRowCount does not delete cells that were just moved up.
    for (int C = 0; C <= FCells[RowCount - 1].GetLength(0) - 1; ++C) {
      FCells[RowCount - 1][C] = null;
    }
    RowCount = RowCount - 1;
  } // TIWGridWAP.DeleteRow
  
  public string GetSubmitParam() {
    string result = null;
    result = FSubmitParam;
    return result;
  } // TIWGridWAP.GetSubmitParam
  

  /// <summary>
  /// Reading through this indexer creates a missing cell, unlike CellExists.
  /// </summary>
  [global::System.Runtime.CompilerServices.IndexerName("Cell")]
  [global::System.ComponentModel.BrowsableAttribute(false)]
  public TIWGridCellWAP this[int ARow, int AColumn] { get {
    return GetCell(ARow, AColumn); }
  } // TIWGridWAP.this[]
  
  [global::System.ComponentModel.BrowsableAttribute(true)]
  public int ColumnCount { get {
    return FColumnCount; } 
    set {
    SetColumnCount(value); }
  } // TIWGridWAP.ColumnCount
  
  [global::System.ComponentModel.BrowsableAttribute(true)]
  public int RowCount { get {
    return FRowCount; } 
    set {
    SetRowCount(value); }
  } // TIWGridWAP.RowCount
  
  static TIWGridWAP() {
    // Forces the static constructor of the unit class to run before this class is used.
    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGridsWAP.Units.IWGridsWAP).TypeHandle);
  }

  public TIWGridWAP(System.ComponentModel.Component AOwner) : base(AOwner) {}
  protected internal TSubmitProc getSubmitProc() {
    return base.getSubmitProc();
  }
  /// <summary>
  /// The interface call forwards to the class method, which returns the base submit procedure.
  /// </summary>
  TSubmitProc IIWSubmitControl.getSubmitProc() {
    return this.getSubmitProc();
  }
}
} // import IWGridsWAP
