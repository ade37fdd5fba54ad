/*
 * Renders the records of a bound dataset as HTML table rows, with an optional header row, a window
 * of up to RowLimit data rows and optional footer rows. RenderCells registers the rollover script,
 * calls RefreshData depending on RefreshMode, and appends FRenderBuffer to the grid tag.
 * RefreshData walks the dataset with its controls disabled and fills FRenderBuffer, updating
 * FRowIsCurrent, FCurrentField and FRecordCount as it goes so column rendering and callers can
 * read them. It then restores the bookmarks of the master and detail datasets. Clicks in the
 * browser come back through Submit, which reads a column index from the submitted value and fires
 * that column's OnTitleClick or OnClick.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWGridCommon;
using IWGrids;
using IWMarkupLanguageTag;

namespace IWDBGrids
{
	/// <summary>
	/// Data-bound grid whose columns come from FColumns, created in InitControl, and whose markup
	/// is rebuilt into FRenderBuffer on each refresh.
	/// </summary>
	[TUnitName("IWDBGrids")]
	public class TIWDBGrid : TIWCustomGrid, IIWSubmitControl
	{
		#region Protected instance fields
		protected internal bool FScrollToCurrentRow;
		/// <summary>
		/// Raw value last passed to Submit, returned unchanged by GetSubmitParam.
		/// </summary>
		protected internal string  FSubmitParam;
		/// <summary>
		/// Field of the cell being rendered; set per cell in RefreshData and per column in
		/// RowMatchesHighlight, and null for cells whose column has no DataField.
		/// </summary>
		protected internal Borland.Vcl.TField FCurrentField;
		protected internal Borland.Vcl.TDataSource FDataSource;
		protected internal int FFooterRowCount;
		protected internal bool FFromStart;
		protected internal bool FHighlightRows;
		protected internal Borland.Vcl.TColor FHighlightColor;
		protected internal IWGridCommon.TIWDBGridOptions FOptions;
		/// <summary>
		/// Number of data rows written by the last RefreshData, which is not the dataset's record
		/// count.
		/// </summary>
		protected internal int FRecordCount;
		/// <summary>
		/// Markup built by RefreshData. It is created on first refresh, cleared and reused
		/// afterwards, and freed in Destroy.
		/// </summary>
		protected internal IWMarkupLanguageTag.TIWMarkupLanguageTagCollection FRenderBuffer;
		/// <summary>
		/// True only while RefreshData renders the row whose bookmark matches the position the
		/// dataset had before the refresh.
		/// </summary>
		protected internal bool FRowIsCurrent;
		/// <summary>
		/// Zero means no limit; otherwise it is the page size used to pick the rows shown.
		/// </summary>
		protected internal int FRowLimit;
		protected internal bool FRowClick;
		protected internal bool FRollOver;
		protected internal Borland.Vcl.TColor FRollOverColor;
		protected internal Borland.Vcl.TColor FRowHeaderColor;
		protected internal Borland.Vcl.TColor FRowAlternateColor;
		protected internal Borland.Vcl.TColor FRowCurrentColor;
		protected internal IWGridCommon.TIWDBGridRefreshMode FRefreshMode;
		#endregion

		#region Notification
		/// <summary>
		/// When a component is removed, drops the grid's data source and any column Control that
		/// points at it, so no reference to the removed component remains.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove)
			{
				if (object.Equals(FDataSource, AComponent))
					FDataSource = null;
				if (FColumns != null)
				{
					for (int ind = 0; ind <= FColumns.Count - 1; ind++)
					{
						if (object.Equals(AComponent, (FColumns[ind] as TIWDBGridColumn).Control))
							(FColumns[ind] as TIWDBGridColumn).Control = null;
					}
				}
			}
		}
		#endregion

		#region RenderCells
		/// <summary>
		/// Adds the rollover script, refreshes the buffer as RefreshMode requires, then appends
		/// whatever the buffer holds. If no refresh runs, the markup from the previous refresh is
		/// sent again.
		/// </summary>
		protected internal override void RenderCells(IWRenderContext.TIWComponent40Context AContext, IWHTMLTag.TIWHTMLTag AGridTag)
		{
			base.RenderCells(AContext, AGridTag);
			this.DoRefreshControl = true;
			Borland.Vcl.TStrings script = new Borland.Vcl.TStringList();
			try
			{
				// The script saves the row's background in the global currentcolor on highlight
				// and puts it back when highlight is false.
				script.Add(@"function highlightRow" + this.HTMLName + @"(row, TBLname, highlight) {");
				script.Add(@"	var oCell;");
				script.Add(@"	oCell = document.getElementById(TBLname+row); if (highlight) {");
				// During a partial update the element lookups are prefixed with IWTop().
				script.Add(" currentcolor=" + SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(row).style.backgroundColor");
				script.Add(" " + SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(row).style.backgroundColor='" + IWColor.Units.IWColor.ColorToRGBString(FRollOverColor) + "'");
				script.Add(@"	} else {");
				script.Add(" " + SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(row).style.backgroundColor=currentcolor; }");
				script.Add(@"}");
				(AContext.PageContext as IWRenderContext.TIWPageContext40).AddToJavaScriptOnce(script.Text);
			}
			finally
			{
				// FreeAndNil takes an object by ref, so the list goes through an object local and
				// is cast back, leaving script null.
				object scriptObj = script;
				Borland.Vcl.Units.SysUtils.FreeAndNil( ref scriptObj );
				script = scriptObj as Borland.Vcl.TStrings;
			}
			switch (RefreshMode) {
				case IWGridCommon.TIWDBGridRefreshMode.grAutomatic:
					// In automatic mode the refresh is skipped while the dataset is being edited,
					// because RefreshData would throw. A data source that fails CheckDataSource
					// still gets RefreshData, which then only empties the buffer.
					if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource))
					{
						if (!IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet))
							RefreshData(AContext, AGridTag);
					}
					else
					{
						RefreshData(AContext, AGridTag);
					}
					break;
				case IWGridCommon.TIWDBGridRefreshMode.grManual:
					RefreshData(AContext, AGridTag);
					break;
			}
			// The buffer is null only when RefreshData has never run.
			if (FRenderBuffer != null)
				AGridTag.Contents.AddTagCollection(FRenderBuffer, false, false);
		}
		#endregion

		#region SetColumns
		/// <summary>
		/// Assign copies the given items into the existing collection, so FColumns and its Grid
		/// link stay in place.
		/// </summary>
		protected internal void SetColumns(TIWDBGridColumns AValue)
		{
			Columns.Assign(AValue);
		}
		#endregion

		#region Submit
		/// <summary>
		/// Accepts "$&lt;index&gt;" from a title link, or "&lt;index&gt;^&lt;value&gt;" from a cell
		/// or row link. For example, "2^1045" fires OnClick of column 2 with "1045". The index
		/// counts hidden columns too, matching colIndex in RefreshData. A non-integer index makes
		/// StrToInt raise.
		/// </summary>
		protected internal override void Submit([System.Runtime.InteropServices.In] string AValue)
		{
			FSubmitParam = AValue;
			string submitValue = AValue;
			TIWDBGridColumn col;
			if ((submitValue ?? "").StartsWith("$", StringComparison.Ordinal)) {
				col = Columns[Borland.Vcl.Units.SysUtils.StrToInt(submitValue.Substring(1))] as TIWDBGridColumn;
				if (col.OnTitleClick != null)
					col.OnTitleClick(col);
			}
			else {
				// The part before '^' is parsed as the column index, and submitValue, updated by
				// ref, is what OnClick receives.
				col = Columns[Borland.Vcl.Units.SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref submitValue, "^", true, true))] as TIWDBGridColumn;
				if (col.OnClick != null)
					col.OnClick(col, submitValue);
			}
		}
		#endregion

		#region IsValidCell
		/// <summary>
		/// A cell is valid only when the column collection's item with the cell's ID is that same
		/// object.
		/// </summary>
		protected internal override bool IsValidCell(IWGrids.TIWGridCell ACell)
		{
			Borland.Vcl.TCollectionItem item = FColumns.FindItemID(ACell.ID);
			bool Result = object.Equals(item, ACell);
			return Result;
		}
		#endregion

		#region Loaded
		/// <summary>
		/// After loading, fills each empty column title with the DisplayName of its dataset field.
		/// Titles that are already set, and columns whose DataField the dataset lacks, are left
		/// unchanged.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			if ((FDataSource != null) && (FDataSource.DataSet != null))
			{
				for (int ind = 0; ind <= Columns.Count - 1; ind++)
				{
					if ((FDataSource.DataSet.FindField((Columns[ind] as TIWDBGridColumn).DataField) != null) && string.IsNullOrEmpty((Columns[ind] as TIWDBGridColumn).Title.Text))
						(Columns[ind] as TIWDBGridColumn).Title.Text = FDataSource.DataSet.FieldByName((Columns[ind] as TIWDBGridColumn).DataField).DisplayName;
				}
			}
		}
		#endregion

		#region InitControl
		/// <summary>
		/// Sets defaults: header row on, frame on, all colours clNone (which RefreshData treats as
		/// "don't emit bgcolor"), and no render buffer until the first refresh.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FScrollToCurrentRow = false;
			FFromStart = true;
			FOptions = IWGridCommon.TIWDBGridOptions.wbHeaderEnabled;
			UseFrame = true;
			FRollOverColor = TColor.clNone;
			FHighlightColor = TColor.clNone;
			FRowHeaderColor = TColor.clNone;
			FRowAlternateColor = TColor.clNone;
			FRowCurrentColor = TColor.clNone;
			FColumns = new TIWDBGridColumns(this, typeof(TIWDBGridColumn));
			FColumns.Grid = this;
			FRenderBuffer = null;
		}
		#endregion

		#region getSubmitProc
		/// <summary>
		/// Returns the base submit procedure; the explicit IIWSubmitControl implementation below
		/// routes here.
		/// </summary>
		protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			IWBaseInterfaces.TSubmitProc Result = base.getSubmitProc();
			return Result;
		}
		#endregion

		#region CreateImplicitColumns
		/// <summary>
		/// Runs only when the grid has no columns. It then adds one column per visible dataset
		/// field, in field order. RefreshData calls it only after CheckDataSource passes, as the
		/// body dereferences FDataSource.DataSet.
		/// </summary>
		public void CreateImplicitColumns()
		{
			if (Columns.Count == 0)
			{
				for (int fld = 0; fld <= FDataSource.DataSet.FieldList.Count - 1; fld++)
				{
					Borland.Vcl.TField field = FDataSource.DataSet.Fields[fld];
					if (field.Visible)
					{
						TIWDBGridColumn column = Columns.Add() as TIWDBGridColumn;
						column.DataField = field.FieldName;
						column.Grid = this;
					}
				}
			}
		}
		#endregion

		#region Destroy
		/// <summary>
		/// Disposed_ makes repeated calls do nothing. The buffer and columns are freed before the
		/// base destructor runs.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_) {
				object bufferObj = FRenderBuffer;
				Borland.Vcl.Units.SysUtils.FreeAndNil( ref bufferObj );
				FRenderBuffer = bufferObj as IWMarkupLanguageTag.TIWMarkupLanguageTagCollection;
				object columnsObj = FColumns;
				Borland.Vcl.Units.SysUtils.FreeAndNil( ref columnsObj );
				FColumns = columnsObj as TIWDBGridColumns;
				base.Destroy();
				Disposed_ = true;
			}
		}
		#endregion

		#region RefreshData
		/// <summary>
		/// Rebuilds FRenderBuffer from the dataset, with the header first, then the data rows, then
		/// the footer. It throws if the dataset is in edit mode.
		/// </summary>
		public void RefreshData(IWRenderContext.TIWComponent40Context AContext, IWHTMLTag.TIWHTMLTag AGridTag)
		{
			if (FRenderBuffer != null)
			{
				FRenderBuffer.Clear();
			}
			else
			{
				FRenderBuffer = new TIWMarkupLanguageTagCollection( null, (TIWMarkupLanguageTag.__nf15b539c3bd0a54118141f0f)IWHTMLTag.TIWHTMLTag.__n54d691086c08f70196547569.Instance );
			}
			// Reset first, so that after a refresh with no usable data source neither a current
			// row nor a current field is reported.
			FRowIsCurrent = false;
			FCurrentField = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource))
			{
				if (IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet))
				{
					throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSNoRefereshWhileInEdit);
				}
				
				CreateImplicitColumns();

				TIWDBGridColumn column;
				TIWDBGridColumn columnData;
				IWHTMLTag.TIWHTMLTag linkTag;
				int cellIndex;
				
				// Header row: one cell per visible column, rendered as row 0.
				if ((int)(Options & TIWDBGridOptions.wbHeaderEnabled) != 0)
				{
					TIWMarkupLanguageTag tableTag = FRenderBuffer.AddTag(@"TR", false);
					// The blank header cell lines up with the row-number cell that each data row
					// gets.
					if ((int)(Options & IWGridCommon.TIWDBGridOptions.wbRowNumbers) != 0)
					{
						TIWMarkupLanguageTag tagObject = tableTag.Contents.AddTag(@"TH", false);
						tagObject.Contents.AddText(@"&nbsp;", false);
						if (RowHeaderColor != TColor.clNone)
						{
							tagObject.AddColor(@"bgcolor", RowHeaderColor);
						}
					}
					cellIndex = 0;
					for (int colIndex = 0; colIndex <= Columns.Count - 1; colIndex++)
					{
						column = Columns[colIndex] as TIWDBGridColumn;
						if (column.Visible)
						{
							// Each cell is rendered from a temporary copy, freed in finally, so
							// link text and field values never change the configured column.
							columnData = new TIWDBGridColumn(null);
							try
							{
								columnData.Assign(column.Title);
								columnData.Grid = this;
								if (column.OnTitleClick != null)
								{
									column.DoSubmitValidation = columnData.DoSubmitValidation;
									// The "$" prefix tells Submit this is a title click; column 3
									// yields "$3". colIndex counts hidden columns, while cellIndex
									// counts only rendered cells.
									linkTag = SubmitLink(columnData.Text, @"$" + Borland.Vcl.Units.SysUtils.IntToStr(colIndex), false, AContext.Browser);
									try
									{
										linkTag.AddStringParam(@"CLASS", column.Title.Css);
										columnData.Text = linkTag.Render();
									}
									finally
									{
										object linkObj = linkTag;
										Borland.Vcl.Units.SysUtils.FreeAndNil( ref linkObj );
										linkTag = linkObj as IWHTMLTag.TIWHTMLTag;
									}
								}
								
								TIWMarkupLanguageTag headerTag = tableTag.Contents.AddTagAsObject(columnData.RenderSelf(this, 0, cellIndex, AContext, ""), false);
								if (RowHeaderColor != TColor.clNone)
								{
									headerTag.AddColor(@"bgcolor", RowHeaderColor);
								}
								
								++cellIndex;
							}
							finally
							{
								object columnObj = columnData;
								Borland.Vcl.Units.SysUtils.FreeAndNil( ref columnObj );
								columnData = columnObj as TIWDBGridColumn;
							}
						}
					}
				}
				
				// Controls are disabled and each detail dataset's bookmark is saved, because
				// moving the master can move the details; both are restored in the finally block.
				Borland.Vcl.TDataSet DataSet = FDataSource.DataSet;
				DataSet.DisableControls();
				Borland.Vcl.TObjectList lList = new Borland.Vcl.TObjectList();
				Borland.Vcl.TList lDetails = new Borland.Vcl.TList();
				DataSet.GetDetailDataSets(lList);
				
				for (int lDetailCommon = 0; lDetailCommon <= lList.Count - 1; lDetailCommon++)
				{
					lDetails.Add((lList[lDetailCommon] as Borland.Vcl.TDataSet).GetBookmark());
				}
			
				// Bookmark of the record current before rendering. An empty value means no
				// position, and the walk then starts from the first record.
				string vLine = DataSet.Bookmark;
				try
				{
					if (FromStart || string.IsNullOrEmpty(vLine))
						DataSet.First();
					int lLimit;
					// With a limit, the walk is moved back to the start of the page that holds the
					// current record. For RowLimit 10 and RecNo 23, (23-1)%10 = 2, so MoveBy(-2)
					// starts at record 21 and shows 21–30. When FromStart has already called
					// First, RecNo is 1 and nothing moves.
					if (RowLimit == 0)
					{
						lLimit = int.MaxValue;
					}
					else
					{
						lLimit = RowLimit;
						if (DataSet.RecNo > -1)
							DataSet.MoveBy(0 - (DataSet.RecNo - 1) % lLimit);
					}
					bool vEOF = false;
					// Stops after lLimit rows, or once Next has reached Eof.
					for (int lLine = 1; lLine <= lLimit; lLine++)
					{
						if (vEOF) break;
						FRowIsCurrent = (vLine ?? "") == (DataSet.Bookmark ?? "");
						TIWMarkupLanguageTag rowTag = FRenderBuffer.AddTag(@"TR", false);
						// The row name is the current time in milliseconds followed by the line
						// number. It is used as TBLNAME, in the rollover calls and as the element
						// id the scroll script looks up.
						string JNameStr = Borland.Vcl.Units.SysUtils.Format(@"%s%d", new object[] { Borland.Vcl.Units.SysUtils.TimeStampToMSecs(Borland.Vcl.Units.SysUtils.DateTimeToTimeStamp(Borland.Vcl.Units.SysUtils.Now())), lLine });
						rowTag.AddStringParam(@"TBLNAME", JNameStr);
						if (RollOver)
						{
							rowTag.AddStringParam(@"onMouseOver", @"highlightRow(" + this.HTMLName + @",'" + JNameStr + @"',true)");
							rowTag.AddStringParam(@"onMouseOut", @"highlightRow(" + this.HTMLName + @",'" + JNameStr + @"',false)");
						}
						FRowIsCurrent = (vLine ?? "") == (DataSet.Bookmark ?? "");
						bool isHighlighted = false;
						if (FHighlightRows)
						{
							isHighlighted = RowMatchesHighlight(this, FDataSource.DataSet);
						}
						
						bool isEvenRow = false;
						// Even lines get the alternate colour only when they are not highlighted,
						// so at most one of the two colours below is applied.
						if (RowAlternateColor != TColor.clNone)
						{
							if (lLine % 2 == 0)
							{
								if (!isHighlighted)
								{
									isEvenRow = true;
								}
							}
						}
						
						// The current-row colour, when set, takes precedence over both the
						// alternate and the highlight colour.
						if (FRowIsCurrent && (RowCurrentColor != TColor.clNone))
						{
							rowTag.AddColor(@"bgcolor", FRowCurrentColor);
						}
						else
						{
							if (isEvenRow)
							{
								rowTag.AddColor(@"bgcolor", FRowAlternateColor);
							}
							if (isHighlighted)
							{
								rowTag.AddColor(@"bgcolor", FHighlightColor);
							}
						}
						
						if ((int)(Options & TIWDBGridOptions.wbRowNumbers) != 0)
						{
							// The current row shows "->" in a header cell; every other row gets a
							// blank data cell.
							if (RowIsCurrent)
							{
								TIWMarkupLanguageTag tagObject = rowTag.Contents.AddTag(@"TH", false);
								tagObject.Contents.AddText(@"->", false);
							}
							else
							{
								TIWMarkupLanguageTag tagObject = rowTag.Contents.AddTag(@"TD", false);
								tagObject.Contents.AddText(@"&nbsp;", false);
							}
						}
						
						cellIndex = 0;
						for (int colIndex = 0; colIndex <= Columns.Count - 1; colIndex++)
						{
							column = Columns[colIndex] as TIWDBGridColumn;
							if (column.Visible)
							{
								// Cleared per cell so a column without DataField renders with no
								// current field, not with the previous cell's field.
								FCurrentField = null;
								if ((column.DataField?.Length ?? 0) > 0)
								{
									FCurrentField = DataSet.FieldByName(column.DataField);
								}
								
								columnData = new TIWDBGridColumn(null);
								try
								{
									columnData.Grid = this;
									column.AssignTo(columnData);
									if (FCurrentField != null)
									{
										switch (CurrentField.DataType) {
											// Blob and memo contents are read through a string
											// stream. A positive BlobCharLimit cuts longer text;
											// with a limit of 5, "abcdefgh" becomes "abcde ...".
											case Borland.Vcl.TFieldType.ftBlob:
											case Borland.Vcl.TFieldType.ftMemo:
												string blobText;
												Borland.Vcl.TStringStream BlobStream = new Borland.Vcl.TStringStream("");
												try
												{
													((Borland.Vcl.TBlobField)CurrentField).SaveToStream(BlobStream);
													blobText = BlobStream.DataString;
												}
												finally
												{
													BlobStream.Free();
												}
												if (column.BlobCharLimit > 0)
												{
													if ((blobText?.Length ?? 0) > column.BlobCharLimit)
													{
														blobText = blobText.Substring(0, column.BlobCharLimit) + " ...";
													}
												}
												
												// Unless RawText is set, the text is HTML-encoded
												// through TextToHTML.
												if (!columnData.RawText)
												{
													columnData.Text = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(HTMLControlClass, blobText, true, false);
												}
												else
												{
													columnData.Text = blobText;
												}
												
												break;
											case Borland.Vcl.TFieldType.ftGraphic:
												// Graphic fields render as empty text.
												columnData.Text = "";
												break;
											default:
												if (!columnData.RawText)
												{
													columnData.Text = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(HTMLControlClass, CurrentField.DisplayText, true, false);
												}
												else
												{
													columnData.Text = CurrentField.DisplayText;
												}
												break;
										}
										
										// A LinkField makes the cell clickable with the value
										// "<colIndex>^<link field text>", which Submit splits
										// again.
										if ((column.LinkField?.Length ?? 0) > 0)
										{
											column.DoSubmitValidation = columnData.DoSubmitValidation;
											if (!RowClick)
											{
												linkTag = SubmitLink(columnData.Text, Borland.Vcl.Units.SysUtils.IntToStr(colIndex) + "^" + DataSet.FieldByName(column.LinkField).AsString, false, AContext.Browser);
												columnData.Text = linkTag.Render();
												linkTag.Free();
											}
											else
											{
												// In row-click mode the cell text is rebuilt from
												// DisplayText with TextToHTML, replacing the value
												// set above. The whole row gets the click handler,
												// with the link value escaped by
												// JavaScriptStringValue.
												columnData.Text = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(HTMLControlClass, CurrentField.DisplayText, true, false);
												if (!DesignMode)
												{
													rowTag.AddStringParam(@"onMouseClick", @"submitRow(this,'" + this.HTMLName + @"','" + Borland.Vcl.Units.SysUtils.IntToStr(colIndex) + @"^" + JavaScriptStringValue(DataSet.FieldByName(column.LinkField).AsString) + @"')");
												}
												rowTag.AddStringParam(@"style", @"cursor:hand; cursor:pointer");
											}
										}
									}
									
									rowTag.Contents.AddTagAsObject(columnData.RenderSelf(this, lLine, cellIndex, AContext, ""), false);
									++cellIndex;
								}
								finally
								{
									object columnObj = columnData;
									Borland.Vcl.Units.SysUtils.FreeAndNil( ref columnObj );
									columnData = columnObj as TIWDBGridColumn;
								}
							}
						}
						
						// FRecordCount ends as the number of the last line rendered. For example,
						// with RowLimit 10 and 4 records left, it is 4.
						DataSet.Next();
						vEOF = DataSet.Eof;
						FRecordCount = lLine;
						if (ScrollToCurrentRow && FRowIsCurrent)
						{
							// Scrolls the grid's "TBL"+HTMLName element so the current row sits 40
							// pixels below its top. A partial update uses the update init proc, a
							// full page uses the normal init proc.
							string scrollScript = SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(\"TBL" + this.HTMLName + "\").scrollTop = " + SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(\"" + JNameStr + "\").offsetTop - 40;";
							IWRenderContext.TIWPageContext40 pageContext = (IWRenderContext.TIWPageContext40)AContext.PageContext;
							if (pageContext.WebApplication.IsPartialUpdate) pageContext.AddToUpdateInitProc(scrollScript); else pageContext.AddToInitProc(scrollScript);
						}
					}
				}
				finally {
					// The size is rendered when a frame is used, or when UseSize is set and the
					// page is unlimited or completely filled.
					this.RenderSize = (UseFrame || (UseSize && (RowLimit == 0 || FRecordCount == RowLimit)));
					if (!string.IsNullOrEmpty(vLine))
						DataSet.Bookmark = vLine;
					else
						DataSet.First();
					DataSet.EnableControls();
					// Each detail dataset that has records and a still-valid bookmark is moved
					// back. Errors while restoring one detail are ignored, so the remaining
					// details are still restored.
					for (int lCntr = 0; lCntr <= lList.Count - 1; lCntr++)
					{
						try
						{
							if ((lList[lCntr] as Borland.Vcl.TDataSet).RecordCount > 0)
							{
								if ((lList[lCntr] as Borland.Vcl.TDataSet).BookmarkValid((System.IntPtr)lDetails[lCntr]))
								{
									(lList[lCntr] as Borland.Vcl.TDataSet).GotoBookmark((System.IntPtr)lDetails[lCntr]);
								}
							}
						}
						catch
						{
						}
					}
			
					object listObj = lList;
					Borland.Vcl.Units.SysUtils.FreeAndNil( ref listObj );
					lList = listObj as Borland.Vcl.TObjectList;
					object detailsObj = lDetails;
					Borland.Vcl.Units.SysUtils.FreeAndNil( ref detailsObj );
					lDetails = detailsObj as Borland.Vcl.TList;
				}
				
				// Cleared so footer cells never see themselves as part of the current row.
				FRowIsCurrent = false;
				if (FooterRowCount > 0)
				{
					TIWMarkupLanguageTag tableTag = FRenderBuffer.AddTag(@"TFOOT", false);
					// Footer rows are passed to RenderSelf with negative row numbers;
					// FooterRowCount 2 gives rows -2 and -1. A zero or negative count adds no
					// footer.
					for (int recordLine = 0 - FooterRowCount; recordLine <= -1; recordLine++)
					{
						if ((int)(Options & TIWDBGridOptions.wbRowNumbers) != 0)
						{
							TIWMarkupLanguageTag tagObject = tableTag.Contents.AddTag(@"TH", false);
							tagObject.Contents.AddText(@"|", false);
						}
						
						cellIndex = 0;
						for (int colIndex = 0; colIndex <= Columns.Count - 1; colIndex++)
						{
							column = Columns[colIndex] as TIWDBGridColumn;
							if (column.Visible)
							{
								FCurrentField = null;
								if ((column.DataField?.Length ?? 0) > 0)
								{
									// The field is read after the bookmark has been restored, so
									// footer cells see the record that was current before the
									// refresh.
									FCurrentField = DataSet.FieldByName(column.DataField);
								}
								
								columnData = new TIWDBGridColumn(null);
								try
								{
									columnData.Grid = this;
									column.AssignTo(columnData);
									tableTag.Contents.AddTagAsObject(columnData.RenderSelf(this, recordLine, cellIndex, AContext, ""), false);
									++cellIndex;
								}
								finally
								{
									object columnObj = columnData;
									Borland.Vcl.Units.SysUtils.FreeAndNil( ref columnObj );
									columnData = columnObj as TIWDBGridColumn;
								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region HTMLControlClass
		/// <summary>
		/// Class reference of this grid's runtime type, passed to TextToHTML for encoding.
		/// </summary>
		private IWBaseHTMLControl.TIWBaseHTMLControl.__nec0416acc9908b948ed12571 HTMLControlClass
		{
			get
			{
				return Borland.Delphi.Units.System.GetMetaFromObject(this) as IWBaseHTMLControl.TIWBaseHTMLControl.__nec0416acc9908b948ed12571;
			}
		}
		#endregion

		#region GetSubmitParam
		public string GetSubmitParam()
		{
			string Result = FSubmitParam;
			return Result;
		}
		#endregion
		
		#region CurrentField - get only
		/// <summary>
		/// Field of the cell being rendered. After a refresh it keeps the last field set, or null.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TField CurrentField
		{
			get
			{
				Borland.Vcl.TField Result = FCurrentField;
				return Result;
			}
		}
		#endregion
		#region RecordCount - get only
		/// <summary>
		/// Data rows rendered by the last refresh.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int RecordCount
		{
			get
			{
				var  Result = FRecordCount;
				return Result;
			}
		}
		#endregion
		#region RowIsCurrent - get only
		/// <summary>
		/// True only during rendering of the row that was current before the refresh; false
		/// afterwards.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool RowIsCurrent
		{
			get
			{
				var  Result = FRowIsCurrent;
				return Result;
			}
		}
		#endregion
		#region ScrollToCurrentRow
		/// <summary>
		/// When set, RefreshData emits a script that scrolls the grid to the current row.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool ScrollToCurrentRow
		{
			set
			{
				FScrollToCurrentRow = value;
			}
			get
			{
				bool Result = FScrollToCurrentRow;
				return Result;
			}
		}
		#endregion
		#region Columns
		/// <summary>
		/// Setting copies the items through SetColumns instead of replacing the collection.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TIWDBGridColumns Columns
		{
			set
			{
				SetColumns(value);
			}
			get
			{
				TIWDBGridColumns Result = FColumns;
				return Result;
			}
		}
		#endregion
		#region DataSource
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			set
			{
				FDataSource = value;
			}
			get
			{
				Borland.Vcl.TDataSource Result = FDataSource;
				return Result;
			}
		}
		#endregion
		#region FooterRowCount
		/// <summary>
		/// Number of footer rows; values of zero or less produce no footer.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public int FooterRowCount
		{
			set
			{
				FFooterRowCount = value;
			}
			get
			{
				var  Result = FFooterRowCount;
				return Result;
			}
		}
		#endregion
		#region FriendlyName
		/// <summary>
		/// Re-exposes the base FriendlyName as a browsable property.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string FriendlyName
		{
			set
			{
				base.FriendlyName = value;
			}
			get
			{
				var  Result = base.FriendlyName;
				return Result;
			}
		}
		#endregion
		#region FromStart
		/// <summary>
		/// True starts every refresh at the first record. False starts at the page that contains
		/// the current record.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool FromStart
		{
			set
			{
				FFromStart = value;
			}
			get
			{
				var  Result = FFromStart;
				return Result;
			}
		}
		#endregion
		#region HighlightColor
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor HighlightColor
		{
			set
			{
				FHighlightColor = value;
			}
			get
			{
				Borland.Vcl.TColor Result = FHighlightColor;
				return Result;
			}
		}
		#endregion
		#region HighlightRows
		/// <summary>
		/// Enables the per-row RowMatchesHighlight test, whose result selects HighlightColor.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool HighlightRows
		{
			set
			{
				FHighlightRows = value;
			}
			get
			{
				var  Result = FHighlightRows;
				return Result;
			}
		}
		#endregion
		#region Options
		/// <summary>
		/// Flags read in RefreshData: wbHeaderEnabled adds the header row, and wbRowNumbers adds
		/// the row-number cell.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public IWGridCommon.TIWDBGridOptions Options
		{
			set
			{
				FOptions = value;
			}
			get
			{
				var  Result = FOptions;
				return Result;
			}
		}
		#endregion
		#region RefreshMode
		/// <summary>
		/// grAutomatic skips refreshing while the dataset is edited, grManual always refreshes, and
		/// any other value leaves the buffer as it was.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public IWGridCommon.TIWDBGridRefreshMode RefreshMode
		{
			set
			{
				FRefreshMode = value;
			}
			get
			{
				var  Result = FRefreshMode;
				return Result;
			}
		}
		#endregion
		#region RowLimit
		[System.ComponentModel.Browsable(true)]
		public int RowLimit
		{
			set
			{
				FRowLimit = value;
			}
			get
			{
				var  Result = FRowLimit;
				return Result;
			}
		}
		#endregion
		#region RollOver
		/// <summary>
		/// Adds mouse-over and mouse-out handlers that apply RollOverColor.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool RollOver
		{
			set
			{
				FRollOver = value;
			}
			get
			{
				var  Result = FRollOver;
				return Result;
			}
		}
		#endregion
		#region RowClick
		/// <summary>
		/// When set, link columns make the whole row submit on click instead of wrapping the cell
		/// text in a link.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool RowClick
		{
			set
			{
				FRowClick = value;
			}
			get
			{
				var  Result = FRowClick;
				return Result;
			}
		}
		#endregion
		#region RollOverColor
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor RollOverColor
		{
			set
			{
				FRollOverColor = value;
			}
			get
			{
				Borland.Vcl.TColor Result = FRollOverColor;
				return Result;
			}
		}
		#endregion
		#region RowHeaderColor
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor RowHeaderColor
		{
			set
			{
				FRowHeaderColor = value;
			}
			get
			{
				Borland.Vcl.TColor Result = FRowHeaderColor;
				return Result;
			}
		}
		#endregion
		#region RowAlternateColor
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor RowAlternateColor
		{
			set
			{
				FRowAlternateColor = value;
			}
			get
			{
				Borland.Vcl.TColor Result = FRowAlternateColor;
				return Result;
			}
		}
		#endregion
		#region RowCurrentColor
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor RowCurrentColor
		{
			set
			{
				FRowCurrentColor = value;
			}
			get
			{
				Borland.Vcl.TColor Result = FRowCurrentColor;
				return Result;
			}
		}
		#endregion
		#region TabOrder
		/// <summary>
		/// Re-exposes the base TabOrder as a browsable property.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TTabOrder TabOrder
		{
			set
			{
				base.TabOrder = value;
			}
			get
			{
				Borland.Vcl.TTabOrder Result = base.TabOrder;
				return Result;
			}
		}
		#endregion
		
		public TIWDBGrid(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}

		#region JavaScriptStringValue
		private static string JavaScriptStringValue(string AValue)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char c in AValue ?? "")
			{
				if (c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c < ' ' || c == '\u2028' || c == '\u2029')
					sb.Append("\\u").Append(((int)c).ToString("X4"));
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
		#endregion

		#region RowMatchesHighlight
		/// <summary>
		/// A row is highlighted only when every visible column that has a DataField and a
		/// comparison other than hcNone matches, and never when no column has a comparison. The
		/// equal, greater and less tests use CompareText, which ignores case and compares as text,
		/// so "10" is less than "9". hcNotEqualTo compares exact text, and the contains tests use
		/// Pos, which matches case. The grid's FCurrentField is left on the last field compared.
		/// </summary>
		private static bool RowMatchesHighlight(TIWDBGrid grid, Borland.Vcl.TDataSet dataSet)
		{
			bool[] matches = new bool[grid.Columns.Count];
			int compareCount = 0;
			bool Result = false;
			for (int ind = 0; ind <= matches.Length - 1; ind++)
			{
				TIWDBGridColumn column = grid.Columns[ind] as TIWDBGridColumn;
				if (column.Visible && (column.DataField?.Length ?? 0) > 0)
				{
					matches[ind] = false;
					if (column.CompareHighlight != THighlightCompare.hcNone)
						compareCount++;
					grid.FCurrentField = dataSet.FieldByName(column.DataField);
					int comparison = Borland.Vcl.Units.SysUtils.CompareText(grid.FCurrentField.Text, column.CompareValue);
					switch (column.CompareHighlight) {
						case THighlightCompare.hcEqualTo:
							matches[ind] = comparison == 0;
							break;
						case THighlightCompare.hcNotEqualTo:
							matches[ind] = (grid.FCurrentField.Text ?? "") != (column.CompareValue ?? "");
							break;
						case THighlightCompare.hcContains:
							matches[ind] = Borland.Delphi.Units.System.Pos(column.CompareValue, grid.FCurrentField.Text) != 0;
							break;
						case THighlightCompare.hcDoesNotContain:
							matches[ind] = Borland.Delphi.Units.System.Pos(column.CompareValue, grid.CurrentField.Text) == 0;
							break;
						case THighlightCompare.hcGreaterThan:
							matches[ind] = comparison > 0;
							break;
						case THighlightCompare.hcLessThan:
							matches[ind] = comparison < 0;
							break;
					}
				}
			}
			// Only compared columns can be true in matches, so equal counts mean all of them
			// matched.
			if (compareCount != 0)
			{
				int matchCount = 0;
				for (int ind = 0; ind <= matches.Length - 1; ind++)
				{
					if (matches[ind])
						matchCount++;
				}
				Result = matchCount == compareCount;
			}
			return Result;
		}
		#endregion
	}
}
