/*
 * A web grid control that keeps its cells in a jagged array FCells indexed by row then column,
 * where a slot stays null until the indexer creates that cell through GetCell and also registers
 * it in FCellCollection. The RowCount and ColumnCount setters resize the array and delete
 * collection items for cells that fall outside the new size. RenderCells emits one TR per shown
 * row and one TD per column, and wraps clickable cells in a submit link whose value is
 * "row_column". Submit parses that value back and raises the single cell-click handler. A script
 * can also scroll the table to CurrentRow.
 */
using SWSystem;
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using IWGridCommon;
using IWBaseInterfaces;
using IWControl;
using IWResourceStrings;
using IWStreams;
using IWHTMLTag;
using SWStrings;
using IWGrids;
using IWRenderContext;
using IWColor;
using IWHTMLControls;

namespace IWGrids
{
	public partial class TIWGrid : TIWCustomGrid, IIWSubmitControl
	{
		protected internal bool FShowEmptyCells;
		protected internal TIWGridCells FCellCollection;
		protected internal bool FShowInvisibleRows;
		/// <summary>
		/// Holds the raw value of the last submit, which GetSubmitParam returns.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal int FColumnCount;
		protected internal TIWOnCellClick FOnCellClick;
		protected internal int FRowCount;
		/// <summary>
		/// InitControl sets this to -1, which matches no row; RenderCells reads it only when
		/// FScrollToCurrentRow is set.
		/// </summary>
		protected internal int FCurrentRow;
		protected internal bool FScrollToCurrentRow;

		/// <summary>
		/// Always returns a new array of length max(ALength, 0) and copies the common prefix. For
		/// example, [a,b,c] resized to 2 gives [a,b], and resized to 5 gives [a,b,c,null,null]. A
		/// null input gives an array of default values.
		/// </summary>
		private static T[] ResizeArray<T>(T[] AArray, int ALength)
		{
			T[] LResult = new T[System.Math.Max(ALength, 0)];
			if (AArray != null)
			{
				int LCount = System.Math.Min(AArray.Length, LResult.Length);
				if (LCount > 0)
				{
					System.Array.Copy(AArray, LResult, LCount);
				}
			}
			return LResult;
		}

		/// <summary>
		/// Treats a null array as empty, so loops over unallocated rows run zero times.
		/// </summary>
		private static int LengthOf<T>(T[] AArray)
		{
			return AArray != null ? AArray.Length : 0;
		}

		protected internal virtual void DoCellClick(int ARow, int AColumn)
		{
			if (get_OnCellClick() != null)
			{
				get_OnCellClick().Invoke(this, ARow, AColumn);
			}
		}

		/// <summary>
		/// CellExists throws for out-of-range indices, so reading a cell never grows the grid and
		/// only fills an empty slot within the current bounds. A new cell takes the grid's design
		/// mode, a back reference and a copy of WebFont, and the control is invalidated so it
		/// renders again.
		/// </summary>
		protected internal TIWGridCell GetCell(int ARow, int AColumn)
		{
			if (!CellExists(ARow, AColumn))
			{
				FCells[ARow][AColumn] = FCellCollection.Add();
				FCells[ARow][AColumn].FDesignMode = IsDesignMode;
				FCells[ARow][AColumn].Grid = this;
				FCells[ARow][AColumn].Font.Assign(WebFont);
				((TIWCustomControl)this).Invalidate();
			}
			return FCells[ARow][AColumn];
		}

		protected internal override void RenderCells(TIWComponent40Context AContext, TIWHTMLTag AGridTag)
		{
			base.RenderCells(AContext, AGridTag);
			int LRowCount = RowCount;
			for (int LRow = 0; LRow < LRowCount; LRow++)
			{
				// Rows that are not visible are skipped unless ShowInvisibleRows is set.
				if (IsRowVisible(LRow) || ShowInvisibleRows)
				{
					TIWHTMLTag LRowTag = AGridTag.Contents.AddTag("TR", false);
					int LColumnCount = ColumnCount;
					for (int LColumn = 0; LColumn < LColumnCount; LColumn++)
					{
						if (CellExists(LRow, LColumn))
						{
							TIWGridCell LCell = FCells[LRow][LColumn];
							if (LCell.Visible && LCell.Clickable)
							{
								// The submit value joins row and column, so row 2 and column 5
								// give "2_5", which Submit splits again.
								TIWHTMLTag LLinkTag = SubmitLink(LCell.Text,
									Borland.Vcl.Units.SysUtils.IntToStr(LRow) + "_" + Borland.Vcl.Units.SysUtils.IntToStr(LColumn),
									false, AContext.Browser);
								string LText;
								// The link tag is rendered to a string so the cell can embed it as
								// text. The stream is freed in the finally block, and the tag is
								// freed after that.
								TIWRenderStream LStream = new TIWRenderStream();
								try
								{
									LLinkTag.Render(LStream);
									LText = LStream.Extract();
								}
								finally
								{
									LStream.Free();
								}
								LLinkTag.Free();
								if (!string.IsNullOrEmpty(LCell.UnlinkedText))
								{
									// UnlinkedText is appended after the rendered link, so it sits
									// outside the anchor.
									LText += LCell.UnlinkedText;
								}
								LRowTag.Contents.AddTagAsObject(LCell.RenderSelf(this, LRow, LColumn, AContext, LText), false);
							}
							else
							{
								LRowTag.Contents.AddTagAsObject(LCell.RenderSelf(this, LRow, LColumn, AContext, ""), false);
							}
						}
						else
						{
							// A missing cell still emits a TD so the later columns keep their
							// positions. The non-breaking space makes the empty cell visible in
							// design mode or when ShowEmptyCells is set.
							TIWHTMLTag LCellTag = LRowTag.Contents.AddTag("TD", false);
							if (IsDesignMode || ShowEmptyCells)
							{
								LCellTag.Contents.AddText("&nbsp;", false);
							}
							else
							{
								LCellTag.Contents.AddText("", false);
							}
						}
					}
					if (FScrollToCurrentRow && LRow == FCurrentRow)
					{
						// The row ID joins the current time in milliseconds and the row number
						// with no separator, so it differs between renders.
						string LRowID = Borland.Vcl.Units.SysUtils.Format("%d%d", new object[] {
							Borland.Vcl.Units.SysUtils.TimeStampToMSecs(Borland.Vcl.Units.SysUtils.DateTimeToTimeStamp(Borland.Vcl.Units.SysUtils.Now())),
							LRow });
						LRowTag.AddStringParam("ID", LRowID);
						string LPrefix = SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "");
						// The script scrolls the element "TBL"+HTMLName so that the current row
						// sits 40 pixels below its top. During a partial update, both lookups are
						// prefixed with IWTop().
						string LScript = LPrefix + "document.getElementById(\"TBL" + HTMLName + "\").scrollTop = "
							+ LPrefix + "document.getElementById(\"" + LRowID + "\").offsetTop - 40;";
						TIWPageContext40 LPageContext = (TIWPageContext40)AContext.PageContext;
						// In a partial update the script is queued in the update init proc, and
						// otherwise in the page's init proc.
						if (LPageContext.WebApplication.IsPartialUpdate)
						{
							LPageContext.AddToUpdateInitProc(LScript);
						}
						else
						{
							LPageContext.AddToInitProc(LScript);
						}
					}
				}
			}
		}

		/// <summary>
		/// Zero, negative and unchanged values are ignored, so the grid always keeps at least one
		/// column. When shrinking, cells beyond the new width are deleted from the collection, from
		/// the right. For example, going from 5 to 3 deletes columns 4 and 3 of each row before
		/// each row array is trimmed.
		/// </summary>
		protected internal void SetColumnCount(int AValue)
		{
			if (AValue != FColumnCount && AValue > 0)
			{
				int LRows = LengthOf(FCells);
				for (int LRow = 0; LRow < LRows; LRow++)
				{
					if (AValue < FColumnCount)
					{
						for (int LColumn = ColumnCount - 1; LColumn >= AValue; LColumn--)
						{
							if (FCells[LRow][LColumn] != null)
							{
								((TCollection)FCellCollection).Delete(FCells[LRow][LColumn].Index);
							}
						}
					}
					FCells[LRow] = ResizeArray(FCells[LRow], AValue);
				}
				FColumnCount = AValue;
				((TIWCustomControl)this).Invalidate();
			}
		}

		/// <summary>
		/// Negative values throw, but zero rows is allowed. When shrinking, the cells of the
		/// dropped rows are deleted from the collection, from the bottom up, before the outer array
		/// is trimmed.
		/// </summary>
		protected internal void SetRowCount(int AValue)
		{
			if (AValue < 0)
			{
				throw new System.Exception("Invalid RowCount value!");
			}
			if (AValue != FRowCount)
			{
				if (AValue < FRowCount)
				{
					for (int LRow = FRowCount - 1; LRow >= AValue; LRow--)
					{
						for (int LColumn = ColumnCount - 1; LColumn >= 0; LColumn--)
						{
							if (FCells[LRow][LColumn] != null)
							{
								((TCollection)FCellCollection).Delete(FCells[LRow][LColumn].Index);
							}
						}
					}
				}
				FCells = ResizeArray(FCells, AValue);
				// The resized outer array leaves the new rows null, so each one gets an array of
				// FColumnCount empty slots. For example, going from 2 to 4 rows allocates rows 2
				// and 3.
				if (AValue > FRowCount)
				{
					for (int LRow = FRowCount; LRow < AValue; LRow++)
					{
						FCells[LRow] = ResizeArray(FCells[LRow], FColumnCount);
					}
				}
				FRowCount = AValue;
				((TIWCustomControl)this).Invalidate();
			}
		}

		protected internal override void Submit(string AValue)
		{
			FSubmitParam = AValue;
			// The value is expected in the "row_column" form that RenderCells produces; the first
			// part becomes the row and the remainder left in LValue becomes the column.
			string LValue = AValue;
			int LRow = Borland.Vcl.Units.SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref LValue, "_", true, true));
			int LColumn = Borland.Vcl.Units.SysUtils.StrToInt(LValue);
			DoCellClick(LRow, LColumn);
		}

		protected internal override bool IsValidCell(TIWGridCell ACell)
		{
			// A cell is valid only if the collection item with its ID is that same object, so a
			// cell that was deleted or belongs to another grid fails this check.
			TCollectionItem LItem = ((TCollection)FCellCollection).FindItemID(ACell.ID);
			return object.Equals(LItem, ACell);
		}

		/// <summary>
		/// Clears every cell's Control that refers to the object being freed. The indexer is read
		/// only after CellExists confirms the cell, so no cells are created here.
		/// </summary>
		protected internal override void Freeing(object AObject)
		{
			int LRows = LengthOf(FCells);
			for (int LRow = 0; LRow < LRows; LRow++)
			{
				int LColumns = LengthOf(FCells[LRow]);
				for (int LColumn = 0; LColumn < LColumns; LColumn++)
				{
					if (CellExists(LRow, LColumn) && object.Equals(this[LRow, LColumn].Control, AObject))
					{
						this[LRow, LColumn].Control = null;
					}
				}
			}
			((TIWCustomControl)this).Invalidate();
		}

		/// <summary>
		/// Starts as a 1x1 grid with one empty slot, and creates the collection before any cell can
		/// be added.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FCellCollection = new TIWGridCells(this, TIWGridCell.MetaTIWGridCell.Instance);
			FColumnCount = 1;
			FRowCount = 1;
			FShowEmptyCells = true;
			FShowInvisibleRows = true;
			FCells = ResizeArray(FCells, 1);
			FCells[0] = ResizeArray(FCells[0], 1);
			FScrollToCurrentRow = false;
			FCurrentRow = -1;
		}

		protected override void Dispose(bool ADispose)
		{
			// The collection is freed and the field set to nil before base disposal runs.
			object LCollection = FCellCollection;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LCollection);
			FCellCollection = LCollection as TIWGridCells;
			base.Dispose(ADispose);
		}

		/// <summary>
		/// Frees every existing cell and writes the nil result back to its slot, but keeps RowCount
		/// and ColumnCount unchanged.
		/// </summary>
		public void Clear()
		{
			int LRows = LengthOf(FCells);
			for (int LRow = 0; LRow < LRows; LRow++)
			{
				int LColumns = LengthOf(FCells[LRow]);
				for (int LColumn = 0; LColumn < LColumns; LColumn++)
				{
					if (CellExists(LRow, LColumn))
					{
						object LCell = FCells[LRow][LColumn];
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref LCell);
						FCells[LRow][LColumn] = LCell as TIWGridCell;
					}
				}
			}
			((TIWCustomControl)this).Invalidate();
		}

		public string GetSubmitParam()
		{
			return FSubmitParam;
		}

		/// <summary>
		/// Throws for out-of-range indices instead of returning false, so callers must stay within
		/// RowCount and ColumnCount.
		/// </summary>
		public bool CellExists(int ARow, int AColumn)
		{
			if (AColumn >= ColumnCount || ARow >= RowCount || AColumn < 0 || ARow < 0)
			{
				throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
			}
			return FCells[ARow][AColumn] != null;
		}

		/// <summary>
		/// Frees the target cell in each row and shifts the columns to its right one place left. It
		/// then nulls the last slot so the shifted duplicate is not deleted when ColumnCount
		/// shrinks. For example, [a,b,c,d] with column 1 removed becomes [a,c,d,d], then
		/// [a,c,d,null], then [a,c,d]. With one column, SetColumnCount ignores 0, so the single
		/// emptied column stays.
		/// </summary>
		public void DeleteColumn(int AColumn)
		{
			if (AColumn < 0 || AColumn >= ColumnCount)
			{
				throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
			}
			((TIWCustomControl)this).Invalidate();
			int LRows = LengthOf(FCells);
			for (int LRow = 0; LRow < LRows; LRow++)
			{
				if (CellExists(LRow, AColumn))
				{
					FCells[LRow][AColumn].Free();
				}
				int LLast = LengthOf(FCells[LRow]) - 2;
				for (int LColumn = AColumn; LColumn <= LLast; LColumn++)
				{
					FCells[LRow][LColumn] = FCells[LRow][LColumn + 1];
				}
			}
			for (int LRow = 0; LRow < LRows; LRow++)
			{
				FCells[LRow][ColumnCount - 1] = null;
			}
			ColumnCount = ColumnCount - 1;
		}

		/// <summary>
		/// Deletes the row's cells from the collection, copies each lower row up one place, and
		/// nulls the last row before RowCount shrinks. For example, rows [r0,r1,r2] with row 0
		/// removed become [r1,r2,null], which is then trimmed to two rows.
		/// </summary>
		public void DeleteRow(int ARow)
		{
			if (ARow < 0 || ARow >= RowCount)
			{
				throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
			}
			((TIWCustomControl)this).Invalidate();
			for (int LColumn = LengthOf(FCells[ARow]) - 1; LColumn >= 0; LColumn--)
			{
				if (CellExists(ARow, LColumn))
				{
					((TCollection)FCellCollection).Delete(FCells[ARow][LColumn].Index);
				}
			}
			int LLastRow = LengthOf(FCells) - 2;
			for (int LRow = ARow; LRow <= LLastRow; LRow++)
			{
				int LColumns = LengthOf(FCells[LRow]);
				for (int LColumn = 0; LColumn < LColumns; LColumn++)
				{
					FCells[LRow][LColumn] = FCells[LRow + 1][LColumn];
				}
			}
			int LLastColumns = LengthOf(FCells[RowCount - 1]);
			for (int LColumn = 0; LColumn < LLastColumns; LColumn++)
			{
				FCells[RowCount - 1][LColumn] = null;
			}
			RowCount = RowCount - 1;
		}

		/// <summary>
		/// Reading creates the cell if the slot is empty.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Cell")]
		[Browsable(false)]
		public TIWGridCell this[int ARow, int AColumn]
		{
			get
			{
				return GetCell(ARow, AColumn);
			}
		}

		[Browsable(false)]
		public int CurrentRow
		{
			get
			{
				return FCurrentRow;
			}
			// Setting this does not invalidate the control; the value only matters at the next
			// render when ScrollToCurrentRow is set.
			set
			{
				FCurrentRow = value;
			}
		}

		[Browsable(true)]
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

		[Browsable(true)]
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

		public TIWOnCellClick get_OnCellClick()
		{
			return FOnCellClick;
		}

		public void set_OnCellClick(TIWOnCellClick Value)
		{
			FOnCellClick = Value;
		}

		/// <summary>
		/// Holds a single handler, so adding one replaces any earlier handler, and removing clears
		/// it only when the same delegate is passed.
		/// </summary>
		public event TIWOnCellClick OnCellClick
		{
			add
			{
				set_OnCellClick(value);
			}
			remove
			{
				if (FOnCellClick == value)
				{
					set_OnCellClick(null);
				}
			}
		}

		[Browsable(true)]
		public int RowCount
		{
			get
			{
				return FRowCount;
			}
			set
			{
				SetRowCount(value);
			}
		}

		[Browsable(true)]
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

		[Browsable(true)]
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

		[Browsable(true)]
		public bool ScrollToCurrentRow
		{
			get
			{
				return FScrollToCurrentRow;
			}
			set
			{
				FScrollToCurrentRow = value;
			}
		}

		public TIWGrid(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		protected internal new TSubmitProc getSubmitProc()
		{
			return base.getSubmitProc();
		}

		/// <summary>
		/// The explicit interface members route to the protected members of this class.
		/// </summary>
		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
		void IWBaseInterfaces.IIWSubmitControl.Submit(string AValue) { this.Submit(AValue); }
	}
}
