/*
 * Renders a dataset as HTML table rows for a web grid and turns the grid's browser submits back
 * into column events. RenderCells emits a row-rollover script, then, depending on RefreshMode,
 * calls RefreshData. RefreshData rebuilds FRenderBuffer with a title row, one row per record up to
 * RowLimit, and the footer rows, then restores the dataset cursor and the bookmarks of its detail
 * datasets. RenderCells appends that buffer to the grid tag. While rows are built, CurrentField
 * and RowIsCurrent expose the field and record being rendered to the cell-rendering code. Submit
 * decodes either a "C<index>" title click or an "<index>_<value>" cell click produced by the
 * generated links.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseRenderContext;
using IWRenderContext;
using IWBaseHTMLControl;
using IWMarkupLanguageTag;
using IWBaseInterfaces;
using IWHTMLTag;
using IWGrids;
using IWGridCommon;
using IWControl;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Delphi.Units.System;
using static SWSystem.Units.SWSystem;
using static IWColor.Units.IWColor;
using static IWDBCommon.Units.IWDBCommon;
using static IWResourceStrings.Units.IWResourceStrings;

namespace IWDBGrids
{

  [TUnitName("IWDBGrids")]
  public partial class TIWDBGrid : TIWCustomGrid, IIWSubmitControl
  {
    protected internal bool FScrollToCurrentRow;
    protected internal string FSubmitParam;
    /// <summary>
    /// Set during rendering to the field of the column being rendered and exposed through
    /// CurrentField; CheckHighlight also overwrites it.
    /// </summary>
    protected internal TField FCurrentField;
    protected internal TDataSource FDataSource;
    protected internal int FFooterRowCount;
    protected internal bool FFromStart;
    protected internal bool FHighlightRows;
    protected internal TColor FHighlightColor;
    protected internal TIWDBGridOptions FOptions;
    /// <summary>
    /// Number of data rows emitted by the last RefreshData, not the number of records in the
    /// dataset.
    /// </summary>
    protected internal int FRecordCount;
    /// <summary>
    /// Created on the first RefreshData, cleared on later ones, appended to the grid tag by
    /// RenderCells and freed in Destroy.
    /// </summary>
    protected internal TIWMarkupLanguageTagCollection FRenderBuffer;
    /// <summary>
    /// True only while the row whose bookmark matches the cursor position at the start of
    /// RefreshData is being built.
    /// </summary>
    protected internal bool FRowIsCurrent;
    /// <summary>
    /// Zero means no limit; any other value pages the output, as traced in RefreshData.
    /// </summary>
    protected internal int FRowLimit;
    protected internal bool FRowClick;
    protected internal bool FRollOver;
    protected internal TColor FRollOverColor;
    protected internal TColor FRowHeaderColor;
    protected internal TColor FRowAlternateColor;
    protected internal TColor FRowCurrentColor;
    protected internal TIWDBGridRefreshMode FRefreshMode;

    /// <summary>
    /// Drops references to a component being removed, so the grid does not keep pointing at a freed
    /// data source or column control.
    /// </summary>
    protected internal override void Notification(Component AComponent, TOperation AOperation)
    {
      base.Notification(AComponent, AOperation);
      if (AOperation == TOperation.opRemove)
      {
        if (object.Equals((object)FDataSource, (object)AComponent))
          FDataSource = (TDataSource)null;
        if (this.FColumns != null)
        {
          int I = 0;
          int LLast = this.FColumns.Count - 1;
          if (LLast >= I)
            do
            {
              // Each column's embedded control is compared with the removed component and cleared
              // on a match.
              if (object.Equals(AComponent, (this.FColumns.get_Items(I) as TIWDBGridColumn).Control))
                (this.FColumns.get_Items(I) as TIWDBGridColumn).Control = (TIWCustomControl)null;
            }
            while (I++ != LLast);
        }
      }
    }

    protected internal override void RenderCells(TIWComponent40Context AContext, TIWHTMLTag AGridTag)
    {
      base.RenderCells(AContext, AGridTag);
      DoRefreshControl = true;
      TStrings LCode = new TStringList();
      try
      {
        // Builds rollon_<HTMLName>(row, where): on 'over' it saves the row's background in
        // currentcolor and applies RollOverColor; any other value restores the saved color.
        LCode.Add("function rollon_" + this.HTMLName + "(row,where){ ");
        LCode.Add("var tablecolor;");
        LCode.Add("if (where == 'over'){");
        // During a partial update the element lookups are prefixed with IWTop(), so they address
        // the top-level document.
        LCode.Add(" currentcolor=" + iif((AContext as TIWBaseComponentContext).WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(row).style.backgroundColor");
        LCode.Add(" " + iif((AContext as TIWBaseComponentContext).WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(row).style.backgroundColor='" + ColorToRGBString(FRollOverColor) + "' ");
        LCode.Add(" }else{ ");
        LCode.Add(" " + iif((AContext as TIWBaseComponentContext).WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(row).style.backgroundColor=currentcolor; }");
        LCode.Add("}");
        ((AContext as TIWBaseHTMLComponentContext).PageContext as TIWPageContext40).AddToJavaScriptOnce(LCode.Text);
      }
      finally
      {
        // FreeAndNil takes its argument by ref as object, so the list goes through a temporary and
        // the result is copied back.
        object tmp_LCode = LCode; SysUtils.FreeAndNil(ref tmp_LCode);
        LCode = tmp_LCode as TStrings;
      }
      // rmAutomatic skips the refresh while the dataset is being edited, because RefreshData
      // throws in that state. Without a usable data source, RefreshData still runs and leaves the
      // buffer empty. Any other mode keeps the previous buffer, so the last rows rendered are sent
      // again.
      switch (RefreshMode)
      {
        case TIWDBGridRefreshMode.rmAutomatic:
          if (CheckDataSource(FDataSource))
          {
            if (!InEditMode((FDataSource.DataSet)))
              RefreshData(AContext, AGridTag);
          }
          else
            RefreshData(AContext, AGridTag);
          break;
        case TIWDBGridRefreshMode.rmAlways:
          RefreshData(AContext, AGridTag);
          break;
      }
      // Null only when RefreshData has never run, for example when no refresh mode has triggered
      // it yet.
      if (FRenderBuffer != null)
        ((TIWMarkupLanguageTagCollection)AGridTag.Contents).AddTagCollection(FRenderBuffer, false, false);
    }

    /// <summary>
    /// Copies the items into the existing collection rather than replacing FColumns, so the grid
    /// keeps ownership of its own collection.
    /// </summary>
    protected internal void SetColumns(TIWDBGridColumns AValue)
    {
      this.Columns.Assign(AValue);
    }

    /// <summary>
    /// Stores the raw value before parsing. "C3" raises OnTitleClick of column 3. "2_ABC" raises
    /// OnClick of column 2 with "ABC", matching the values RefreshData encodes. Indexes are
    /// collection indexes that include hidden columns.
    /// </summary>
    protected internal override void Submit(string AValue)
    {
      FSubmitParam = AValue;
      if (!string.IsNullOrEmpty(AValue) && AValue[0] == 'C')
      {
        var LColumn = (this.Columns.get_Items(StrToInt(AValue.Substring(1)))
        ) as TIWDBGridColumn;
        if (LColumn.get_OnTitleClick() != null)
          LColumn.get_OnTitleClick()(LColumn);
      }
      else
      {
        // Fetch yields the text before the '_' as the column index and leaves the rest in AValue,
        // which becomes the link-field value passed to OnClick. StrToInt raises if that part is
        // not a number.
        var LColumn = (this.Columns.get_Items(StrToInt(SWStrings.Units.SWStrings.Fetch(ref AValue, "_", true, true)))
        ) as TIWDBGridColumn;
        if (LColumn.get_OnClick() != null)
          LColumn.get_OnClick()(LColumn, AValue);
      }
    }

    /// <summary>
    /// A cell is valid only if it is the very object registered in FColumns under its ID. The
    /// temporary cells RefreshData creates with no collection therefore fail this check.
    /// </summary>
    protected internal override bool IsValidCell(TIWGridCell ACell)
    {
      TCollectionItem I = this.FColumns.FindItemID(((TCollectionItem)ACell).ID);
      bool Result = object.Equals((Object)I, (Object)ACell);
      return Result;
    }

    /// <summary>
    /// Once the component has been loaded, each column with an empty title takes the DisplayName of
    /// its field. This happens only when the data source, its dataset and the field all exist. For
    /// example, a column bound to CUST_NAME whose field has DisplayName "Customer" gets the title
    /// "Customer".
    /// </summary>
    protected internal override void Loaded()
    {
      base.Loaded();

      int I = 0;
      int LLast = this.Columns.Count - 1;
      if (LLast >= I)
        do
        {
          if (FDataSource != (TDataSource)null && FDataSource.DataSet != (TDataSet)null && (FDataSource.DataSet.FindField((this.Columns.get_Items(I) as TIWDBGridColumn).DataField) != (TField)null) && string.IsNullOrEmpty((this.Columns.get_Items(I) as TIWDBGridColumn).Title.Text))
            (this.Columns.get_Items(I) as TIWDBGridColumn).Title.Text = FDataSource.DataSet.FieldByName((this.Columns.get_Items(I) as TIWDBGridColumn).DataField).DisplayName;
        }
        while (I++ != LLast);
    }

    /// <summary>
    /// Sets the defaults: render from the first record, show titles only, and clNone for every
    /// optional color. The rendering code treats clNone as "feature off".
    /// </summary>
    protected internal override void InitControl()
    {
      base.InitControl();

      FScrollToCurrentRow = false;
      FFromStart = true;

      FOptions = TIWDBGridOptions.dgShowTitles;
      UseFrame = true;
      FRollOverColor = TColor.clNone;
      FHighlightColor = TColor.clNone;
      FRowHeaderColor = TColor.clNone;
      FRowAlternateColor = TColor.clNone;
      FRowCurrentColor = TColor.clNone;
      // The columns collection is created here with the grid as its owner; FRenderBuffer stays
      // null until the first RefreshData.
      FColumns = new TIWDBGridColumns(this, TIWDBGridColumn.MetaTIWDBGridColumn.Instance);
      FColumns.Grid = this;
      FRenderBuffer = null;
    } // InitControl

    /// <summary>
    /// Runs only when no columns exist, adding one column per visible field. The columns persist,
    /// so later changes to field visibility do not change them. This expects FDataSource and its
    /// dataset to be set; RefreshData calls it only after CheckDataSource.
    /// </summary>
    public void CreateImplicitColumns()
    {
      if (this.Columns.Count == 0)
      {
        TField LField = default;
        int I = 0;
        int LLast = FDataSource.DataSet.FieldList.Count - 1;
        if (LLast >= I)
          do
          {
            LField = FDataSource.DataSet.Fields.get_Fields(I);
            if (LField.Visible)
            {
              TIWDBGridColumn LColumn = (this.Columns.Add()) as TIWDBGridColumn;
              LColumn.DataField = LField.FieldName;
              LColumn.Grid = this;
            }
          }
          while (I++ != LLast);
      }
    }

    /// <summary>
    /// Disposed_ makes repeated calls do nothing. The render buffer and the columns are freed
    /// before the base destructor runs.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        {
          object tmp_FRenderBuffer = FRenderBuffer; SysUtils.FreeAndNil(ref tmp_FRenderBuffer);
          FRenderBuffer = tmp_FRenderBuffer as TIWMarkupLanguageTagCollection;
        }
        {
          object tmp_FColumns = FColumns; SysUtils.FreeAndNil(ref tmp_FColumns);
          FColumns = tmp_FColumns as TIWDBGridColumns;
        }
        base.Destroy();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Rebuilds FRenderBuffer from the dataset. Row indexes passed to RenderSelf are 0 for titles,
    /// 1..n for data rows and negative numbers for footers.
    /// </summary>
    public void RefreshData(TIWComponent40Context AContext, TIWHTMLTag AGridTag)
    {
      bool LDone = false;
      if (FRenderBuffer != null)
        FRenderBuffer.Clear();
      else
        FRenderBuffer = new TIWMarkupLanguageTagCollection(null, TIWHTMLTag.TIWHTMLTagClass.bgz);
      // Resets the shared rendering state, so values from an earlier render do not leak into this
      // one.
      FRowIsCurrent = false;
      FCurrentField = null;
      TIWDBGridColumn LColumn = default;

      if (CheckDataSource(FDataSource))
      {
        // Throws rather than move the cursor off a record that is being edited.
        if (InEditMode(FDataSource.DataSet))
          throw new Exception(RSNoRefereshWhileInEdit);
        CreateImplicitColumns();
        if ((FOptions & TIWDBGridOptions.dgShowTitles) != 0)
        {
          var LRow = FRenderBuffer.AddTag("tr", false);
          // A blank header cell keeps the titles aligned with the indicator cell that each data
          // row gets.
          if ((FOptions & TIWDBGridOptions.dgIndicator) != 0)
          {
            var LHeaderCell = LRow.Contents.AddTag("th", false);
            LHeaderCell.Contents.AddText("&nbsp", false);
            if (FRowHeaderColor != TColor.clNone)
              LHeaderCell.AddColor("BGCOLOR", FRowHeaderColor);
          }
          int LColumnCounter = 0;
          int I = 0;
          int LLast = this.Columns.Count - 1;
          if (LLast >= I)
            do
            {
              LColumn = (this.Columns.get_Items(I)) as TIWDBGridColumn;
              if (LColumn.Visible)
              {
                // A temporary column carries the title's properties for rendering and is freed
                // afterwards, leaving the real column untouched.
                TIWDBGridColumn LCell = new TIWDBGridColumn(null);
                try
                {
                  LCell.Assign(LColumn.Title);
                  LCell.Grid = this;
                  if (LColumn.get_OnTitleClick() != null)
                  {
                    LColumn.DoSubmitValidation = LCell.DoSubmitValidation;
                    // The "C" prefix tells Submit that this is a title click.
                    TIWHTMLTag LLink = SubmitLink(LCell.Text, "C" + IntToStr(I), false, (AContext as TIWBaseHTMLComponentContext).Browser);
                    try
                    {
                      LLink.AddStringParam("CLASS", LColumn.Title.Css);
                      LCell.Text = LLink.Render();
                    }
                    finally
                    {
                      object tmp_LLink = LLink; SysUtils.FreeAndNil(ref tmp_LLink);
                      LLink = tmp_LLink as TIWHTMLTag;
                    }
                  }
                  var LCellTag = LRow.Contents.AddTagAsObject((TIWMarkupLanguageTag)LCell.RenderSelf(this, 0, LColumnCounter, AContext, ""), false);
                  if (FRowHeaderColor != TColor.clNone)
                    LCellTag.AddColor("BGCOLOR", FRowHeaderColor);
                  LColumnCounter = checked(LColumnCounter + 1);
                }
                finally
                {
                  object tmp_LCell = LCell; SysUtils.FreeAndNil(ref tmp_LCell);
                  LCell = tmp_LCell as TIWDBGridColumn;
                }
              }
            }
            while (I++ != LLast);
        }
        // DisableControls stops bound controls from following the cursor while records are walked;
        // the finally block re-enables them.
        var LDataSet = FDataSource.DataSet;
        LDataSet.DisableControls();
        // Walking the master moves its detail datasets, so a bookmark is taken for each detail and
        // restored in the finally block.
        TObjectList LDetailList = new TObjectList();
        TList LBookList = new TList();
        LDataSet.GetDetailDataSets(LDetailList);
        int LDetailIndex = 0;
        int LDetailLast = LDetailList.Count - 1;
        if (LDetailLast >= LDetailIndex)
          do
            LBookList.Add((LDetailList.get_Items(LDetailIndex) as TDataSet).GetBookmark());
          while (LDetailIndex++ != LDetailLast);
        // The starting position decides which row counts as current, and it is restored after
        // rendering.
        string LCurrentMark = LDataSet.Bookmark;
        try
        {
          // With FromStart false and a valid position, rendering begins from the current record
          // instead of the first.
          if (FromStart || string.IsNullOrEmpty(LCurrentMark))
            LDataSet.First();
          int LRowLimit = default;
          if (RowLimit == 0)
            LRowLimit = int.MaxValue;
          else
          {
            LRowLimit = RowLimit;
            // Moves back to the start of the page holding the current record. Example: RowLimit 10
            // and RecNo 23 give (23-1)%10 = 2, so MoveBy(-2) lands on record 21 and the page shows
            // records 21 to 30.
            if (LDataSet.RecNo > -1)
              LDataSet.MoveBy(0 - ((LDataSet.RecNo - 1)) % LRowLimit);
          }
          LDone = LDataSet.Eof;
          FRecordCount = 0;
          int LRowCounter = 1;
          int LRowLast = LRowLimit;
          // Runs at most LRowLimit times and breaks at Eof; with no limit only Eof ends it.
          if (LRowLast >= LRowCounter)
            do
            {
              if (LDone)
                break;
              FRowIsCurrent = string.CompareOrdinal(LCurrentMark ?? "", LDataSet.Bookmark ?? "") == 0;
              var LRow = FRenderBuffer.AddTag("TR", false);

              // The row ID joins the current time in milliseconds with the row counter. The
              // rollover handlers and the scroll script find the row by this ID.
              string LUniqueRowId = Format("%d%d", new object[] { TimeStampToMSecs(DateTimeToTimeStamp(Now())), LRowCounter });

              LRow.AddStringParam("ID", LUniqueRowId);
              if (FRollOver)
              {
                LRow.AddStringParam("OnMouseOut", "rollon_" + this.HTMLName + "(" + LUniqueRowId + ",'')");
                LRow.AddStringParam("OnMouseOver", "rollon_" + this.HTMLName + "(" + LUniqueRowId + ",'over')");
              }
              FRowIsCurrent = string.CompareOrdinal(LCurrentMark ?? "", LDataSet.Bookmark ?? "") == 0;
              bool LHighlight = false;
              if (FHighlightRows)
                LHighlight = TIWDBGrid.CheckHighlight(this, FDataSource.DataSet);
              bool LAlternateRow = false;
              // Even rows get the alternate color unless they are highlighted. Example: rows 2, 4
              // and 6 alternate when none of them match the highlight test.
              if (FRowAlternateColor != TColor.clNone)
                if (LRowCounter % 2 == 0)
                  if (!LHighlight)
                    LAlternateRow = true;
              // The current-row color wins over the others. LAlternateRow already excludes
              // highlighted rows, so at most one of the other two colors applies.
              if (FRowIsCurrent && (FRowCurrentColor != TColor.clNone))
                LRow.AddColor("BGCOLOR", FRowCurrentColor);
              else
              {
                if (LAlternateRow)
                  LRow.AddColor("BGCOLOR", FRowAlternateColor);
                if (LHighlight)
                  LRow.AddColor("BGCOLOR", FHighlightColor);
              }
              if ((FOptions & TIWDBGridOptions.dgIndicator) != 0)
              {
                // The indicator cell shows "*" for the current record and a blank for the other
                // rows.
                if (RowIsCurrent)
                {
                  var LActiveCell = LRow.Contents.AddTag("TD", false);
                  LActiveCell.Contents.AddText("*", false);
                }
                else
                {
                  var LInActiveCell = LRow.Contents.AddTag("TD", false);
                  LInActiveCell.Contents.AddText("&nbsp ", false);
                }
              }
              int LColumnCounter = 0;
              int I = 0;
              int LLast = this.Columns.Count - 1;
              if (LLast >= I)
                do
                {
                  LColumn = (this.Columns.get_Items(I)) as TIWDBGridColumn;
                  if (LColumn.Visible)
                  {
                    // Reset for each column, so a column without DataField renders with
                    // CurrentField null; FieldByName raises if the named field does not exist.
                    FCurrentField = null;
                    if (!string.ReferenceEquals(LColumn.DataField, null) ? string.Compare(LColumn.DataField, "") != 0 : false)
                      FCurrentField = LDataSet.FieldByName(LColumn.DataField);
                    TIWDBGridColumn LCell = new TIWDBGridColumn(null);
                    try
                    {
                      LCell.Grid = this;
                      // The temporary cell takes the column's settings, and its Text is then
                      // filled from the record.
                      LColumn.AssignTo(LCell);
                      if (FCurrentField != (TField)null)
                      {
                        switch (CurrentField.DataType)
                        {
                          // Blob and memo contents are read through a stream. Example:
                          // BlobCharLimit 5 turns "abcdefgh" into "abcde...". A limit of 0 or less
                          // keeps the full text.
                          case TFieldType.ftBlob:
                          case TFieldType.ftMemo:
                            {
                              string LBlobData = "";
                              var LStringStream = new TStringStream("");
                              try
                              {
                                (CurrentField as TBlobField).SaveToStream(LStringStream);
                                LBlobData = LStringStream.DataString;
                              }
                              finally { LStringStream.Free(); }
                              if (LColumn.BlobCharLimit > 0)
                              {
                                if ((LBlobData?.Length ?? 0) > LColumn.BlobCharLimit)
                                  LBlobData = LBlobData.Substring(0, LColumn.BlobCharLimit) + "...";
                              }
                              // RawText decides whether the text is HTML-encoded before it goes
                              // into the cell.
                              if (!LCell.RawText)
                                LCell.Text = TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, LBlobData, true, false);
                              else
                                LCell.Text = LBlobData;
                            }
                            break;
                          default:
                            if (CurrentField.DataType == TFieldType.ftGraphic)
                              LCell.Text = "";
                            else if (!LCell.RawText)
                              LCell.Text = TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, CurrentField.DisplayText, true, false);
                            else
                              LCell.Text = CurrentField.DisplayText;
                            break;
                        }
                        // A link field makes the cell clickable. The submit value is "<column
                        // index>_<link field text>", which Submit splits again.
                        if (!string.ReferenceEquals(LColumn.LinkField, null) ? string.Compare(LColumn.LinkField, "") != 0 : false)
                        {
                          LColumn.DoSubmitValidation = LCell.DoSubmitValidation;
                          if (!FRowClick)
                          {
                            TIWHTMLTag LLink = SubmitLink(LCell.Text, IntToStr(I) + "_" + LDataSet.FieldByName(LColumn.LinkField).AsString, false, (AContext as TIWBaseHTMLComponentContext).Browser);
                            LCell.Text = LLink.Render();
                            LLink.Free();
                          }
                          else
                          {
                            // In row-click mode the cell text becomes the encoded DisplayText,
                            // replacing the text computed above, and the click moves to the whole
                            // row.
                            LCell.Text = TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, CurrentField.DisplayText, true, false);
                            if (!DesignMode)
                            {
                              string LLinkValue = IntToStr(I) + "_" + LDataSet.FieldByName(LColumn.LinkField).AsString;
                              // Backslashes are escaped first, so the backslashes added for quotes
                              // are not doubled. This lets the value sit inside a single-quoted
                              // script string; for example, O'Neil becomes O\'Neil.
                              LLinkValue = LLinkValue.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\x22");
                              LRow.AddStringParam("OnClick", "SubmitClickConfirm('" + this.HTMLName + "','" + LLinkValue + "', true, '')");
                            }
                            LRow.AddStringParam("STYLE", "cursor:hand;");
                          }
                        } // LColumn.LinkField <> ''
                      }
                      LRow.Contents.AddTagAsObject((TIWMarkupLanguageTag)LCell.RenderSelf(this, LRowCounter, LColumnCounter, AContext, ""), false);
                      LColumnCounter = checked(LColumnCounter + 1);
                    } // try
                    finally
                    {
                      object tmp_LCell = LCell; SysUtils.FreeAndNil(ref tmp_LCell);
                      LCell = tmp_LCell as TIWDBGridColumn;
                    }
                  } // if (LColumn.Visible)
                }
                while (I++ != LLast);
              // Advances the cursor, and the Eof check stops the next pass once the last record
              // has been rendered.
              LDataSet.Next();
              LDone = LDataSet.Eof;
              FRecordCount = LRowCounter;
              // Scrolls the container TBL<HTMLName> so the current row sits 40 pixels below the
              // top. The script is queued as an update init step during a partial update and as a
              // page init step otherwise.
              if (FScrollToCurrentRow && FRowIsCurrent)
              {
                string LJSScroll = iif((AContext as TIWBaseComponentContext).WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(\"TBL" + this.HTMLName + "\").scrollTop = " + iif((AContext as TIWBaseComponentContext).WebApplication.IsPartialUpdate, "IWTop().", "") + "document.getElementById(\"" + LUniqueRowId + "\").offsetTop - 40;";
                var LPageContext = ((AContext as TIWBaseHTMLComponentContext).PageContext as TIWPageContext40);
                if (LPageContext.WebApplication.IsPartialUpdate)
                  LPageContext.AddToUpdateInitProc(LJSScroll);
                else
                  LPageContext.AddToInitProc(LJSScroll);
              }
            }
            while (LRowCounter++ != LRowLast);
        }
        finally
        {
          // Placed in finally so it is set even when rendering fails. RenderSize is false only
          // without a frame when UseSize is off or a limited page is not full. Example: UseFrame
          // false, UseSize true, RowLimit 10 and 4 rows rendered give false.
          if (!UseFrame && (!UseSize || RowLimit != 0 && FRecordCount != RowLimit))
            RenderSize = false;
          else
            RenderSize = true;
          // Returns the cursor to where it started, or to the first record when there was no
          // position.
          if (!string.IsNullOrEmpty(LCurrentMark))
            LDataSet.Bookmark = LCurrentMark;
          else
            LDataSet.First();
          LDataSet.EnableControls();
          LDetailIndex = 0;
          LDetailLast = LDetailList.Count - 1;
          if (LDetailLast >= LDetailIndex)
            do
            {
              try
              {
                // Each detail bookmark is restored only if the detail has records and the bookmark
                // is still valid. Exceptions are swallowed so that one detail cannot stop the
                // others or the cleanup.
                if ((LDetailList.get_Items(LDetailIndex) as TDataSet).RecordCount > 0 && (LDetailList.get_Items(LDetailIndex) as TDataSet).BookmarkValid((IntPtr)LBookList.get_Items(LDetailIndex)))
                  (LDetailList.get_Items(LDetailIndex) as TDataSet).GotoBookmark((IntPtr)LBookList.get_Items(LDetailIndex));
              }
              catch (Exception)
              {
              }
            }
            while (LDetailIndex++ != LDetailLast);
          {
            object tmp_LDetailList = LDetailList; SysUtils.FreeAndNil(ref tmp_LDetailList);
            LDetailList = tmp_LDetailList as TObjectList;
          }
          {
            object tmp_LBookList = LBookList; SysUtils.FreeAndNil(ref tmp_LBookList);
            LBookList = tmp_LBookList as TList;
          }
        } // finally
        // Cleared so the footer rows and any later reader see no current row.
        FRowIsCurrent = false;
        if (FooterRowCount > 0)
        {
          // Footer rows use indexes from -FooterRowCount to -1; for example, FooterRowCount 2
          // renders rows -2 and -1.
          int LFooterRowIndex = checked(0 - FooterRowCount);
          if (LFooterRowIndex <= -1)
            do
            {
              var LFooterRow = FRenderBuffer.AddTag("TR", false);
              if ((FOptions & TIWDBGridOptions.dgIndicator) != 0)
              {
                var LHeaderCell = LFooterRow.Contents.AddTag("th", false);
                LHeaderCell.Contents.AddText("&nbsp", false);
              }
              int LColumnCounter = 0;
              int I = 0;
              int LLast = this.Columns.Count - 1;
              if (LLast >= I)
                do
                {
                  LColumn = (this.Columns.get_Items(I)) as TIWDBGridColumn;
                  if (LColumn.Visible)
                  {
                    // Footer cells get the column's settings but no field text. CurrentField is
                    // still set, with the dataset back at its restored position.
                    FCurrentField = null;
                    if (!string.ReferenceEquals(LColumn.DataField, null) ? string.Compare(LColumn.DataField, "") != 0 : false)
                      FCurrentField = LDataSet.FieldByName(LColumn.DataField);
                    TIWDBGridColumn LCell = new TIWDBGridColumn(null);
                    try
                    {
                      LCell.Grid = this;
                      LColumn.AssignTo(LCell);
                      LFooterRow.Contents.AddTagAsObject((TIWMarkupLanguageTag)LCell.RenderSelf(this, LFooterRowIndex, LColumnCounter, AContext, ""), false);
                      LColumnCounter = checked(LColumnCounter + 1);
                    }
                    finally
                    {
                      object tmp_LCell = LCell; SysUtils.FreeAndNil(ref tmp_LCell);
                      LCell = tmp_LCell as TIWDBGridColumn;
                    }
                  }
                }
                while (I++ != LLast);
            }
            while (LFooterRowIndex++ != -1);
        }
      }
    } // RefreshData

    /// <summary>
    /// Returns the raw value from the last Submit, before it was split into column and link value.
    /// </summary>
    public string GetSubmitParam()
    {
      return FSubmitParam;
    }

    /// <summary>
    /// Meaningful only during RefreshData, where it names the field of the cell being rendered.
    /// </summary>
    [Browsable(false)]
    public TField CurrentField
    {
      get
      {
        return FCurrentField;
      }
    }

    /// <summary>
    /// Counts the rows shown by the last render, which with RowLimit can be fewer than the records
    /// in the dataset.
    /// </summary>
    [Browsable(false)]
    public int RecordCount
    {
      get
      {
        return FRecordCount;
      }
    }

    /// <summary>
    /// True only while the row of the record that was current when rendering began is being built.
    /// </summary>
    [Browsable(false)]
    public bool RowIsCurrent
    {
      get
      {
        return FRowIsCurrent;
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

    /// <summary>
    /// Setting copies the items through SetColumns; the collection object itself is never replaced.
    /// </summary>
    [Browsable(true)]
    public TIWDBGridColumns Columns
    {
      get
      {
        return FColumns;
      }

      set
      {
        SetColumns(value);
      }
    }

    [Browsable(true)]
    public TDataSource DataSource
    {
      get
      {
        return FDataSource;
      }

      set
      {
        FDataSource = value;
      }
    }

    /// <summary>
    /// Number of footer rows rendered below the data; zero or less renders none.
    /// </summary>
    [Browsable(true)]
    public int FooterRowCount
    {
      get
      {
        return FFooterRowCount;
      }

      set
      {
        FFooterRowCount = value;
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

    /// <summary>
    /// When true, rendering always begins at the first record rather than the page holding the
    /// current record.
    /// </summary>
    [Browsable(true)]
    public bool FromStart
    {
      get
      {
        return FFromStart;
      }

      set
      {
        FFromStart = value;
      }
    }

    [Browsable(true)]
    public TColor HighlightColor
    {
      get
      {
        return FHighlightColor;
      }

      set
      {
        FHighlightColor = value;
      }
    }

    [Browsable(true)]
    public bool HighlightRows
    {
      get
      {
        return FHighlightRows;
      }

      set
      {
        FHighlightRows = value;
      }
    }

    [Browsable(true)]
    public TIWDBGridOptions Options
    {
      get
      {
        return FOptions;
      }

      set
      {
        FOptions = value;
      }
    }

    [Browsable(true)]
    public TIWDBGridRefreshMode RefreshMode
    {
      get
      {
        return FRefreshMode;
      }

      set
      {
        FRefreshMode = value;
      }
    }

    /// <summary>
    /// Rows per render; 0 shows every record from the starting point.
    /// </summary>
    [Browsable(true)]
    public int RowLimit
    {
      get
      {
        return FRowLimit;
      }

      set
      {
        FRowLimit = value;
      }
    }

    [Browsable(true)]
    public bool RollOver
    {
      get
      {
        return FRollOver;
      }

      set
      {
        FRollOver = value;
      }
    }

    /// <summary>
    /// Moves link-field clicks from a link inside the cell to an OnClick on the whole row.
    /// </summary>
    [Browsable(true)]
    public bool RowClick
    {
      get
      {
        return FRowClick;
      }

      set
      {
        FRowClick = value;
      }
    }

    [Browsable(true)]
    public TColor RollOverColor
    {
      get
      {
        return FRollOverColor;
      }

      set
      {
        FRollOverColor = value;
      }
    }

    [Browsable(true)]
    public TColor RowHeaderColor
    {
      get
      {
        return FRowHeaderColor;
      }

      set
      {
        FRowHeaderColor = value;
      }
    }

    [Browsable(true)]
    public TColor RowAlternateColor
    {
      get
      {
        return FRowAlternateColor;
      }

      set
      {
        FRowAlternateColor = value;
      }
    }

    [Browsable(true)]
    public TColor RowCurrentColor
    {
      get
      {
        return FRowCurrentColor;
      }

      set
      {
        FRowCurrentColor = value;
      }
    }

    [Browsable(true)]
    public new TTabOrder TabOrder
    {
      get
      {
        return base.TabOrder;
      }

      set
      {
        base.TabOrder = value;
      }
    }

    /// <summary>
    /// Forces the unit's class constructor to run before this type is first used.
    /// </summary>
    static TIWDBGrid()
    {
      RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids.Units.IWDBGrids).TypeHandle);
    }

    public TIWDBGrid(Component AOwner) : base(AOwner)
    {
    }

    protected internal TSubmitProc getSubmitProc()
    {
      return base.getSubmitProc();
    }

    /// <summary>
    /// Explicit interface member that forwards to the inherited submit procedure.
    /// </summary>
    TSubmitProc IIWSubmitControl.getSubmitProc()
    {
      return this.getSubmitProc();
    }

    /// <summary>
    /// Returns true only when every visible data-bound column with a comparison matches the current
    /// record. Returns false when no column defines a comparison. It leaves FCurrentField on the
    /// last compared field; RefreshData resets it for each column afterwards.
    /// </summary>
    private static bool CheckHighlight(TIWDBGrid Self, TDataSet ADataSet)
    {
      bool Result = false;
      bool LAllTrue = true;
      TIWDBGridColumn LColumn = default;
      int LValidationCount = default;
      int LTrueValidationCount = 0;
      // Indexed by collection position; hidden, unbound and hcNone columns stay false, so they
      // never add to the match count.
      bool[] LValidations = new bool[Self.Columns.Count];

      int I = 0;
      int LLast = LValidations.Length - 1;
      if (LLast >= I)
        do
        {
          LColumn = (Self.Columns.get_Items(I)) as TIWDBGridColumn;
          if (LColumn.Visible)
          {
            if ((LColumn.DataField?.Length ?? 0) > 0)
            {
              LValidations[I] = false;
              if (LColumn.CompareHighlight != THighlightCompare.hcNone)
                LTrueValidationCount = checked(LTrueValidationCount + 1);
              Self.FCurrentField = ADataSet.FieldByName(LColumn.DataField);
              // CompareText's result drives hcEqualTo, hcGreaterThan and hcLessThan, and compares
              // as text rather than numbers. For example, "10" is less than "9".
              LValidationCount = SysUtils.CompareText(Self.FCurrentField.Text, LColumn.CompareValue);
              switch (LColumn.CompareHighlight)
              {
                case THighlightCompare.hcEqualTo:
                  LValidations[I] = LValidationCount == 0;
                  break;
                case THighlightCompare.hcNotEqualTo:
                  // hcNotEqualTo uses an ordinal comparison rather than CompareText.
                  LValidations[I] = string.CompareOrdinal(Self.FCurrentField.Text ?? "", LColumn.CompareValue ?? "") != 0;
                  break;
                case THighlightCompare.hcContains:
                  // Pos returns the 1-based position of CompareValue in the field text, or 0 when
                  // it is absent.
                  LValidations[I] = Pos(LColumn.CompareValue, Self.FCurrentField.Text) != 0;
                  break;
                case THighlightCompare.hcDoesNotContain:
                  LValidations[I] = Pos(LColumn.CompareValue, Self.CurrentField.Text) == 0;
                  break;
                case THighlightCompare.hcGreaterThan:
                  LValidations[I] = LValidationCount > 0;
                  break;
                case THighlightCompare.hcLessThan:
                  LValidations[I] = LValidationCount < 0;
                  break;
              }
            }
          } //if (LColumn.Visible)
        }
        while (I++ != LLast);
      LValidationCount = 0;
      if (LTrueValidationCount != 0)
      {
        I = 0;
        LLast = LValidations.Length - 1;
        if (LLast >= I)
          do
          {
            if (LValidations[I] == LAllTrue)
              LValidationCount = checked(LValidationCount + 1);
          }
          while (I++ != LLast);
        // All compared columns matched exactly when the number of true entries equals the number
        // of columns with a comparison. Example: two compared columns with one match give 1
        // against 2, so false.
        Result = LValidationCount == LTrueValidationCount;
      }
      return Result;
    }

      /// <summary>
      /// Explicit interface member that routes browser submits to Submit.
      /// </summary>
      void IWBaseInterfaces.IIWSubmitControl.Submit(string AValue) { this.Submit(AValue); }
  } // End of class TIWDBGrid

}  // End of namespace IWDBGrids
