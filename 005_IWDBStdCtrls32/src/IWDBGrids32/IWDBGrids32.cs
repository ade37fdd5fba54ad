/*
 * Renders a data-bound grid whose rows come from the records of a dataset. TIWDBGrid32 owns a
 * collection of TIWDBGridColumn32 items, and each item names a field. On each render, RefreshData
 * walks the dataset from its first record. It builds an optional header row and one table row per
 * record into a reused tag buffer, then appends that buffer to the grid tag. For every visible
 * cell, a temporary column copies the configured one, takes the field's text, renders itself and
 * is freed. The dataset cursor is put back afterwards, and CurrentField holds the field being
 * drawn while a cell is filled.
 */
using System;
using System.ComponentModel;

using Borland.Vcl;

using IWBaseInterfaces;
using IWGrids32;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWControl32;

namespace IWDBGrids32
{
	public partial class TIWDBGridColumn32 : TIWGridCell32
	{
		/// <summary>
		/// Name of the dataset field this column shows; RefreshData looks up no field when it is
		/// empty.
		/// </summary>
		protected internal string FDataField;
		/// <summary>
		/// When true, field text goes into the cell as it is instead of through TextToHTML.
		/// </summary>
		protected internal bool FRawText;
		/// <summary>
		/// Header cell owned by the column and freed in Destroy; the Title setter copies into it
		/// with Assign rather than replacing the object.
		/// </summary>
		protected internal TIWGridCell32 FTitle;
		/// <summary>
		/// Maximum number of blob or memo characters shown; zero or less means the text is not cut.
		/// </summary>
		protected internal int FBlobCharLimit;

		/// <summary>
		/// The title cell has no collection of its own and is centered by default. A column only
		/// picks up a grid here when its collection is a TIWDBGridColumns32, so columns made with a
		/// null collection, as in RefreshData, need Grid set by the caller.
		/// </summary>
		public TIWDBGridColumn32(TCollection ACollection) : base(ACollection)
		{
			FTitle = new TIWGridCell32((TCollection)null);
			FTitle.Alignment = TAlignment.taCenter;
			FDataField = "";
			if (ACollection is TIWDBGridColumns32)
				Grid = (TIWCustomGrid32)((TIWDBGridColumns32)ACollection).FGrid;
		}

		/// <summary>
		/// The Disposed_ flag makes a second call do nothing. FreeAndNil takes an object by ref, so
		/// the title goes through a local and the result (null) is copied back.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object title = FTitle;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref title);
				FTitle = title as TIWGridCell32;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Clears the cell's Control while a row that is not the grid's current row renders, and
		/// restores it afterwards, so the base renders such rows without the control. AGrid must be
		/// a TIWDBGrid32, because the cast result is dereferenced.
		/// </summary>
		public override TIWHTMLTag RenderSelf(TIWCustomGrid32 AGrid, int ARow, int AColumn, TIWComponent32Context AContext, string AText = "")
		{
			TIWCustomControl32 s = Control;
			if (!(AGrid as TIWDBGrid32).RowIsCurrent)
				Control = null;
			TIWHTMLTag result = base.RenderSelf(AGrid, ARow, AColumn, AContext, AText);
			Control = s;
			return result;
		}

		/// <summary>
		/// The title follows the data field while the title is empty or still equal to the old
		/// field name. Example: with title "" (or title "Name" and old field "Name"), setting
		/// "Customer" makes the title "Customer"; a title of "Client" is kept.
		/// </summary>
		protected internal void SetDataField(string AValue)
		{
			string oldDataField = FDataField;
			FDataField = AValue;
			string titleText = Title.Text;
			if ((titleText == null ? 0 : titleText.Length) == 0 || string.CompareOrdinal(titleText, oldDataField == null ? "" : oldDataField) == 0)
			{
				Title.Text = AValue;
			}
		}

		protected internal void SetTitle(TIWGridCell32 AValue)
		{
			FTitle.Assign(AValue);
		}

		/// <summary>
		/// The collection display name is the field name when one is set.
		/// </summary>
		protected internal override string GetDisplayName()
		{
			if (FDataField != null && FDataField.Length > 0)
				return FDataField;
			else
				return base.GetDisplayName();
		}

		/// <summary>
		/// Copies DataField, RawText, Title (through SetTitle, so it is assigned into the target's
		/// own title cell) and Grid before the base copy. BlobCharLimit is not copied here, which
		/// is why RefreshData reads it from the source column.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWDBGridColumn32)
			{
				TIWDBGridColumn32 dest = (TIWDBGridColumn32)ADest;
				dest.DataField = DataField;
				dest.RawText = RawText;
				dest.Title = Title;
				dest.Grid = Grid;
			}
			base.AssignTo(ADest);
		}

		[Browsable(true)]
		public string DataField
		{
			get { return FDataField; }
			set { SetDataField(value); }
		}

		[Browsable(true)]
		public bool RawText
		{
			get { return FRawText; }
			set { FRawText = value; }
		}

		[Browsable(true)]
		public TIWGridCell32 Title
		{
			get { return FTitle; }
			set { SetTitle(value); }
		}

		[Browsable(true)]
		public int BlobCharLimit
		{
			get { return FBlobCharLimit; }
			set { FBlobCharLimit = value; }
		}
	}

	public partial class TIWDBGrid32 : TIWCustomGrid32, IIWSubmitControl
	{
		/// <summary>
		/// Bit in Options that makes RefreshData draw the header row; InitControl makes it the only
		/// bit set, so a new grid shows titles.
		/// </summary>
		private const int BoldHeaderOption = 2;

		protected internal bool FScrollToCurrentRow;
		protected internal string FSubmitParam;
		/// <summary>
		/// Field of the cell being filled during RefreshData; it is reset to null before each cell
		/// and exposed through CurrentField.
		/// </summary>
		protected internal TField FCurrentField;
		protected internal TDataSource FDataSource;
		protected internal int FFooterRowCount;
		protected internal bool FFromStart;
		protected internal IWGridCommon.TIWDBGridOptions FOptions;
		protected internal int FRecordCount;
		/// <summary>
		/// Tag collection reused across renders: it is cleared at the start of RefreshData or
		/// created on first use, and freed in Destroy.
		/// </summary>
		protected internal TIWMarkupLanguageTagCollection FRenderBuffer;
		protected internal bool FRowIsCurrent;
		/// <summary>
		/// Maximum number of data rows per render; zero means no limit, so rows stop only at the
		/// end of the dataset.
		/// </summary>
		protected internal int FRowLimit;
		protected internal bool FRowClick;
		protected internal IWGridCommon.TIWDBGridRefreshMode FRefreshMode;

		public TIWDBGrid32(Component AOwner) : base(AOwner)
		{
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			FScrollToCurrentRow = false;
			FFromStart = true;
			FOptions = (IWGridCommon.TIWDBGridOptions)BoldHeaderOption;
			// Replaces the column collection with one that creates TIWDBGridColumn32 items and
			// refers back to this grid.
			FColumns = new TIWDBGridColumns32(this, TIWDBGridColumn32.MetaTIWDBGridColumn32.Instance);
			FColumns.Grid = this;
			FRenderBuffer = null;
		}

		/// <summary>
		/// After loading, each column with an empty title gets the DisplayName of its field, when
		/// the data source has a dataset containing that field. Columns with a title or an unknown
		/// field are left alone.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			for (int i = 0; i <= Columns.Count - 1; i++)
			{
				TIWDBGridColumn32 column = Columns.get_Items(i) as TIWDBGridColumn32;
				if (FDataSource != null && FDataSource.DataSet != null &&
					FDataSource.DataSet.FindField(column.DataField) != null &&
					(column.Title.Text == null || column.Title.Text.Length == 0))
					column.Title.Text = FDataSource.DataSet.FieldByName(column.DataField).DisplayName;
			}
		}

		protected internal void SetColumns(TIWDBGridColumns32 Value)
		{
			FColumns = Value;
		}

		protected internal override void RenderCells(TIWComponent32Context AContext, TIWHTMLTag AGridTag)
		{
			RefreshData(AContext, AGridTag);
		}

		/// <summary>
		/// A cell counts as valid only when looking up its ID in the columns returns that same
		/// object.
		/// </summary>
		protected internal override bool IsValidCell(TIWGridCell32 ACell)
		{
			return object.Equals(FColumns.FindItemID(ACell.ID), ACell);
		}

		/// <summary>
		/// Runs only while no columns exist, and then adds one column per visible field, in field
		/// order, bound by field name. It needs a data source with a dataset; RefreshData calls it
		/// only after CheckDataSource passes.
		/// </summary>
		public void CreateImplicitColumns()
		{
			if (Columns.Count == 0)
				for (int i = 0; i <= FDataSource.DataSet.FieldList.Count - 1; i++)
				{
					TField f = FDataSource.DataSet.Fields.get_Fields(i);
					if (f.Visible)
					{
						TIWDBGridColumn32 column = Columns.Add() as TIWDBGridColumn32;
						column.DataField = f.FieldName;
						column.Grid = this;
					}
				}
		}

		/// <summary>
		/// Frees the render buffer and the column collection before the base. The Disposed_ guard
		/// makes repeat calls do nothing.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object renderBuffer = FRenderBuffer;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref renderBuffer);
				FRenderBuffer = renderBuffer as TIWMarkupLanguageTagCollection;
				object columns = FColumns;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref columns);
				FColumns = columns as TIWDBGridColumns32;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Rebuilds the grid body on each render and appends it to AGridTag. If CheckDataSource
		/// fails, the cleared buffer is appended with no rows.
		/// </summary>
		public void RefreshData(TIWComponent32Context AContext, TIWHTMLTag AGridTag)
		{
			if (FRenderBuffer != null)
				FRenderBuffer.Clear();
			else
				FRenderBuffer = new TIWMarkupLanguageTagCollection((TIWMarkupLanguageElement)null, TIWHTMLTag.TIWHTMLTagClass.bgz);

			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource))
			{
				CreateImplicitColumns();
				// --------------------------
				// render HEADER
				// --------------------------
				if (((int)Options & BoldHeaderOption) != 0)
				{
					// One th per column, hidden columns included, holding the title text.
					TIWMarkupLanguageTag tr = FRenderBuffer.AddTag("tr", false);
					for (int i = 0; i <= FColumns.Count - 1; i++)
					{
						TIWMarkupLanguageTag th = tr.Contents.AddTag("th", false);
						th.Contents.AddText((Columns.get_Items(i) as TIWDBGridColumn32).Title.Text, false);
					}
				}
				// --------------------------
				// Render DATASET
				// --------------------------
				TDataSet ds = FDataSource.DataSet;
				// The dataset cursor is moved to the first record and put back on the current one
				// by its bookmark after the last row drawn, as the HTML 4 grid does.
				string LCurrentMark = ds.Bookmark;
				ds.First();
				int rl;
				// Example: RowLimit 3 over ten records draws three rows, while RowLimit 0 runs
				// until Eof.
				if (FRowLimit == 0)
					rl = int.MaxValue;
				else
					rl = FRowLimit;
				string hInactiveText = "";
				// Set from Eof after each row, so the loop ends after the row that leaves the
				// dataset with no more records.
				bool lDoStop = false;
				for (long r = 1; r <= rl; r++)
				{
					if (lDoStop)
						break;
					TIWMarkupLanguageTag tr = FRenderBuffer.AddTag("tr", false);
					// Counts only the visible columns drawn in this row, so it falls behind i when
					// hidden columns come first.
					int c = 0;
					for (int i = 0; i <= FColumns.Count - 1; i++)
					{
						TIWDBGridColumn32 col = FColumns.get_Items(i) as TIWDBGridColumn32;
						if (col.Visible)
						{
							// A temporary column per cell carries the text, so the configured
							// column is not changed. Its null collection leaves Grid unset, hence
							// the assignment below; the finally frees it even when reading the
							// field throws.
							TIWDBGridColumn32 inactiverow = new TIWDBGridColumn32(null);
							try
							{
								inactiverow.Grid = this;
								col.AssignTo(inactiverow);
								// Reset for each cell so that a column without a data field does
								// not keep the previous cell's field.
								FCurrentField = null;
								if (col.DataField != null && col.DataField.Length > 0)
									FCurrentField = ds.FieldByName(col.DataField);
								if (FCurrentField != null)
								{
									switch (CurrentField.DataType)
									{
										case TFieldType.ftBlob:
										case TFieldType.ftMemo:
										{
											// Blob and memo contents are read by saving the field
											// into a string stream.
											TStringStream hStream = new TStringStream("");
											try
											{
												((TBlobField)CurrentField).SaveToStream(hStream);
												hInactiveText = hStream.DataString;
											}
											finally
											{
												hStream.Free();
											}
											// Example: with BlobCharLimit 10, a 25-character memo
											// shows its first 10 characters followed by "...".
											if (col.BlobCharLimit > 0)
												if ((hInactiveText == null ? 0 : hInactiveText.Length) > col.BlobCharLimit)
													hInactiveText = hInactiveText.Substring(0, col.BlobCharLimit) + "...";
											if (!inactiverow.RawText)
												inactiverow.Text = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, hInactiveText, true, false);
											else
												inactiverow.Text = hInactiveText;
											break;
										}
										default:
											// Graphic fields give an empty cell; other types use
											// DisplayText, HTML-encoded unless RawText is set.
											if (CurrentField.DataType == TFieldType.ftGraphic)
												inactiverow.Text = "";
											else if (!inactiverow.RawText)
												inactiverow.Text = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, CurrentField.DisplayText, true, false);
											else
												inactiverow.Text = CurrentField.DisplayText;
											break;
									}
								}
								tr.Contents.AddTagAsObject(inactiverow.RenderSelf(this, i, c, AContext, ""), false);
								c = c + 1;
							}
							finally
							{
								object row = inactiverow;
								Borland.Vcl.Units.SysUtils.FreeAndNil(ref row);
								inactiverow = row as TIWDBGridColumn32;
							}
						}
					}
					ds.Next();
					lDoStop = ds.Eof;
				}
				if (!string.IsNullOrEmpty(LCurrentMark))
					ds.Bookmark = LCurrentMark;
				else
					ds.First();
			}
			if (FRenderBuffer != null)
				AGridTag.Contents.AddTagCollection(FRenderBuffer, false, false);
		}

		// implement IIWSubmitControl

		public string GetSubmitParam()
		{
			return FSubmitParam;
		}

		protected internal override void Submit(string AValue)
		{
			base.Submit(AValue);
		}

		/// <summary>
		/// The explicit interface members below forward to these wrappers, which call the base
		/// implementations.
		/// </summary>
		protected internal new TSubmitProc getSubmitProc()
		{
			return base.getSubmitProc();
		}

		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}

		[Browsable(false)]
		public TField CurrentField
		{
			get { return FCurrentField; }
		}

		[Browsable(false)]
		public int RecordCount
		{
			get { return FRecordCount; }
		}

		[Browsable(false)]
		public bool RowIsCurrent
		{
			get { return FRowIsCurrent; }
		}

		[Browsable(true)]
		public TIWDBGridColumns32 Columns
		{
			get { return FColumns; }
			set { SetColumns(value); }
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
			get { return FDataSource; }
			set { FDataSource = value; }
		}

		[Browsable(true)]
		public int FooterRowCount
		{
			get { return FFooterRowCount; }
			set { FFooterRowCount = value; }
		}

		[Browsable(true)]
		public bool FromStart
		{
			get { return FFromStart; }
			set { FFromStart = value; }
		}

		[Browsable(true)]
		public IWGridCommon.TIWDBGridOptions Options
		{
			get { return FOptions; }
			set { FOptions = value; }
		}

		[Browsable(true)]
		public IWGridCommon.TIWDBGridRefreshMode RefreshMode
		{
			get { return FRefreshMode; }
			set { FRefreshMode = value; }
		}

		[Browsable(true)]
		public int RowLimit
		{
			get { return FRowLimit; }
			set { FRowLimit = value; }
		}

		[Browsable(true)]
		public bool RowClick
		{
			get { return FRowClick; }
			set { FRowClick = value; }
		}

		[Browsable(true)]
		public new TTabOrder TabOrder
		{
			get { return base.TabOrder; }
			set { base.TabOrder = value; }
		}
		void IWBaseInterfaces.IIWSubmitControl.Submit(string AValue) { this.Submit(AValue); }
	}
}
