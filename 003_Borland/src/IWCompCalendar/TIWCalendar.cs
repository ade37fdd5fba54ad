/*
 * Renders a month calendar as an HTML table of cells and turns submitted clicks back into month
 * navigation and date selection. The grid has 8 rows and 7 columns: row 0 holds the previous link,
 * the month title and the next link, row 1 the weekday names, and rows 2 to 7 the days.
 * InitControl sizes the grid and calls SetStartDate, which picks the month and the selected date
 * and, outside design mode, calls LoadMonth to fill the cells. GoPreviousMonth and GoNextMonth
 * change FCurrentMonth and FCurrentYear and then reload. RenderCells gives each clickable cell a
 * submit link named "row_column", and Submit parses that name into DoCellClick, which navigates or
 * selects a date and so may fire OnDateChange.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Delphi;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Delphi.Units.System;

using IWBaseComponent;
using IWFileReference;
using IWFont;
using IWColor;
using IWRenderContext;
using IWHTMLTag;
using Borland.Vcl;
using static IWBaseComponent.Units.IWBaseComponent;
using IWBaseContainerLayout;
using IWContainer;
using static Borland.Vcl.Units.Classes;
using IWGridCommon;
using IWGrids;
using SWSystem;
using static IWResourceStrings.Units.IWResourceStrings;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseForm;
using static IWGridCommon.Units.IWGridCommon;
using static SWSystem.Units.SWSystem;
using static SWStrings.Units.SWStrings;
using static IWColor.Units.IWColor;

namespace IWCompCalendar
{
    [TUnitName("IWCompCalendar")]
    public partial class TIWCalendar : TIWCustomGrid, IIWSubmitControl
    {
        /// <summary>
        /// Holds every cell object. GetCell adds to it the first time a grid slot is used, and
        /// Dispose frees it.
        /// </summary>
        internal TIWCalendarCells FCellCollection;
        /// <summary>
        /// These three images replace text in today's cell and in the previous and next header
        /// links. Each is created in InitControl, filled through Assign in its setter and freed in
        /// Dispose.
        /// </summary>
        internal TIWFileReference FCurrentDayImage;
        internal TIWFileReference FNextMonthImage;
        internal TIWFileReference FPreviousMonthImage;
        internal TIWFont FCalendarFont;
        internal TIWFont FCalendarHeaderFont;
        /// <summary>
        /// Seven weekday names, refilled by DoGetDayNames on each LoadMonth. GetDayName maps a
        /// header slot onto an index here.
        /// </summary>
        internal string[] FDayNames = new string[7];
        internal string FSubmitParam;
        /// <summary>
        /// The month (1 to 12) and year on display. SetStartDate sets them, and GoPreviousMonth and
        /// GoNextMonth step them.
        /// </summary>
        internal ushort FCurrentMonth;
        internal ushort FCurrentYear;
        /// <summary>
        /// The grid size, fixed at 8 rows and 7 columns in InitControl. CellExists checks every
        /// index against these two values.
        /// </summary>
        internal int FColumnCount;
        internal int FRowCount;
        internal TColor FCalendarColor;
        internal TColor FCalendarHeaderColor;
        internal TIWCalendarDateChange FOnDateChange;
        internal TIWCalendarGetDateInformation FOnGetDateInformation;
        internal TIWCalendarGetDayNames FOnGetDayNames;
        internal TIWCalendarGetMonthName FOnGetMonthName;
        internal TColor FAlternateCalendarColor;
        internal bool FCheckerBoard;
        /// <summary>
        /// Zero means no date is selected. SetStartDate clears it before it chooses a new one.
        /// </summary>
        internal TDateTime FSelectedDate;
        internal bool FLongDayNames;
        internal bool FDisplayYear;
        internal string FCaptionToday;
        internal string FCaptionNext;
        internal string FCaptionPrevious;
        internal string FCss;
        internal TDateTime FStartDate;
        internal TIWCalendarWeekStarts FWeekStarts;
        internal int FLocaleID;
        public TIWCalendar(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        internal void SetCurrentDayImage([In] TIWFileReference Value)
        {
            // The field keeps its own instance, which Dispose frees. Value's settings are assigned
            // into that instance, and the caller's reference is never stored.
            FCurrentDayImage.Assign(Value);
        }

        internal void SetNextMonthImage([In] TIWFileReference Value)
        {
            // Same ownership as SetCurrentDayImage: the owned instance is updated, not replaced.
            FNextMonthImage.Assign(Value);
        }

        internal void SetPreviousMonthImage([In] TIWFileReference Value)
        {
            // Same ownership as SetCurrentDayImage: the owned instance is updated, not replaced.
            FPreviousMonthImage.Assign(Value);
        }

        internal void SetOnDateChange([In] TIWCalendarDateChange Value)
        {
            FOnDateChange = Value;
        }

        internal TIWFileReference GetCurrentDayImage()
        {
            return FCurrentDayImage;
        }

        internal TIWFileReference GetNextMonthImage()
        {
            return FNextMonthImage;
        }

        internal TIWFileReference GetPreviousMonthImage()
        {
            return FPreviousMonthImage;
        }

        internal void SetCalendarFont([In] TIWFont Value)
        {
            // The owned font is updated in place, so the reference held by CalendarFont stays the
            // same object.
            FCalendarFont.Assign(Value);
        }

        internal void SetCalendarHeaderFont([In] TIWFont Value)
        {
            // The owned header font is updated in place, like CalendarFont.
            FCalendarHeaderFont.Assign(Value);
        }

        internal void SetStartDate([In] TDateTime Value)
        {
            ushort day = default, year = default, month = default;
            // Setting the same value again does nothing, so the shown month and the selection stay
            // as they are.
            if (Value != FStartDate)
            {
                FStartDate = Value;
                // Clearing the selection first means the SetSelectedDate call below always sees a
                // change. OnDateChange therefore fires for the new month's date, even if that date
                // equals the old selection.
                FSelectedDate = 0;
                // Only the year and month of Value are kept here. The day is overwritten by the
                // next decode.
                SysUtils.DecodeDate(Value, ref FCurrentYear, ref FCurrentMonth, ref day);
                SysUtils.DecodeDate(SysUtils.Now(), ref year, ref month, ref day);
                // A start date in today's month and year selects today. A start date in any other
                // month selects day 1 of that month.
                if (FCurrentMonth == month & FCurrentYear == year)
                {
                    SetSelectedDate(SysUtils.EncodeDate(year, month, day));
                }
                else
                {
                    SetSelectedDate(SysUtils.EncodeDate(FCurrentYear, FCurrentMonth, 1));
                }

                // At design time the cells are not filled here.
                if (!IsDesignMode)
                {
                    LoadMonth(null);
                }
            }
        }

        internal void SetSelectedDate([In] TDateTime Value)
        {
            // OnDateChange fires only when the value actually changes, so assigning the same date
            // again is silent.
            if (FSelectedDate != Value)
            {
                FSelectedDate = Value;
                if (get_OnDateChange() != null)
                {
                    get_OnDateChange().Invoke(FSelectedDate);
                }
            }
        }

        /// <summary>
        /// <para>Called when the user clicks a cell of the calendar. ARow is the row of the cell, and AColumn its column.</para>
        /// </summary>
        protected internal virtual void DoCellClick([In] int ARow, [In] int AColumn)
        {
            // The cell is fetched before the checks, so an out-of-range row or column throws from
            // CellExists before any navigation happens.
            TIWCalendarCell cell = this[ARow, AColumn];
            // Row 0, column 0 is the previous link and row 0, column 6 is the next link. These
            // checks match the submit names "0_0" and "0_6" built in RenderCells.
            if (ARow == 0 & AColumn == 0)
            {
                GoPreviousMonth();
            }

            if (ARow == 0 & AColumn == 6)
            {
                GoNextMonth(null);
            }

            // Only day cells filled by LoadMonth carry a non-zero CellDate. Blank cells before the
            // first day or after the last day hold 0 and select nothing.
            if (cell.CellDate != 0)
            {
                SetSelectedDate(cell.CellDate);
            }
        }

        ///<summary>
        ///Called for each day while the month is loaded.
        ///The ADate parameter gives the date being processed, and VInformation receives its information.
        ///</summary>
        protected internal virtual void DoGetDateInformation(TDateTime ADate, TStrings VInformation)
        {
            // VInformation is the cell's DateInformation list, which LoadMonth clears just before
            // this call. Each string the handler adds becomes a further line under the day number.
            if (get_OnGetDateInformation() != null)
            {
                get_OnGetDateInformation().Invoke(ADate, VInformation);
            }
        }

        /// <summary>
        ///Fills the cells for the current month
        /// </summary>
        protected internal virtual void LoadMonth(TIWBaseComponentContext AContext)
        {
            ushort year = default, month = default, day = default;
            TFormatSettings localeSettings = new TFormatSettings();
            localeSettings.__Initialize__();
            // Refreshes FDayNames from the locale and from OnGetDayNames before the header row
            // reads them.
            DoGetDayNames();
            for (var column = 0; column <= 6; column++)
            {
                var headerCell = this[1, column];
                // The column plus the integer value of FWeekStarts, modulo 7, gives a day slot,
                // and GetDayName maps that slot onto FDayNames. With WeekStarts at 0, column 0
                // gives slot 0, which reads FDayNames[1].
                headerCell.Text = GetDayName((column + (int)FWeekStarts) % 7);
                headerCell.Alignment = TAlignment.taCenter;
                headerCell.Height = "20%";
                headerCell.VAlign = TIWGridVAlign.vaMiddle;
                // The two outer columns take 15% each and the five inner ones 14% each, which adds
                // up to 100% (2 x 15 + 5 x 14).
                switch (column)
                {
                    case 0:
                    case 6:
                        headerCell.Width = "15%";
                        break;
                    default:
                        headerCell.Width = "14%";
                        break;
                }
            }

            // In row 0 only the two outer cells are made clickable. Their link names lead back
            // through DoCellClick to GoPreviousMonth and GoNextMonth.
            this[0, 0].Clickable = true;
            this[0, 0].Alignment = TAlignment.taLeftJustify;
            this[0, 0].VAlign = TIWGridVAlign.vaMiddle;
            this[0, 6].Clickable = true;
            this[0, 6].Alignment = TAlignment.taRightJustify;
            this[0, 6].VAlign = TIWGridVAlign.vaMiddle;
            // An image is used only when its location is non-empty; otherwise the caption text is
            // shown instead.
            if (FPreviousMonthImage != null && !string.IsNullOrEmpty(FPreviousMonthImage.Location("")))
            {
                this[0, 0].ImageFile.ImageFile = FPreviousMonthImage;
            }
            else
            {
                this[0, 0].Text = FCaptionPrevious;
            }

            if (FNextMonthImage != null && !string.IsNullOrEmpty(FNextMonthImage.Location("")))
            {
                this[0, 6].ImageFile.ImageFile = FNextMonthImage;
            }
            else
            {
                this[0, 6].Text = FCaptionNext;
            }

            // dayNo is the next day of the month to place. It advances only when a cell's column
            // matches that day's weekday, so the cells before the first day stay blank.
            ushort dayNo = 1;
            // The flag flips after every cell and carries on across rows. Because 7 columns is an
            // odd count, each row starts on the opposite color to the row above, which gives a
            // checkerboard. Cells (2,0) and (2,6) get CalendarColor, and (3,0) gets
            // AlternateCalendarColor.
            var grayBackground = true;
            TDateTime curDate = SysUtils.EncodeDate(FCurrentYear, FCurrentMonth, dayNo);
            // Covers rows FRowCount-6 to FRowCount-1, that is rows 2 to 7. Six weeks of seven
            // cells give 42 slots, which is enough for a 31-day month that starts in the last
            // column (6 + 31 = 37).
            for (var row = FRowCount - 1 - 5; row <= FRowCount - 1; row++)
            {
                for (var column = 0; column <= FColumnCount - 1; column++)
                {
                    // Every day cell is reset first, so no text, image, date or information from
                    // the month shown before remains.
                    var cell = this[row, column];
                    cell.Alignment = TAlignment.taCenter;
                    cell.VAlign = TIWGridVAlign.vaMiddle;
                    cell.Text = "";
                    cell.Height = "10%";
                    if (FCheckerBoard)
                    {
                        if (grayBackground)
                        {
                            cell.BGColor = FCalendarColor;
                        }
                        else
                        {
                            cell.BGColor = FAlternateCalendarColor;
                        }

                        grayBackground = !grayBackground;
                    }
                    else
                    {
                        cell.BGColor = FCalendarColor;
                    }

                    cell.Font.Assign(FCalendarFont);
                    cell.Clickable = false;
                    cell.ImageFile.ImageFile.Filename = "";
                    cell.CellDate = 0;
                    cell.DateInformation.Clear();
                    // MonthDays is chosen by leap year, so February counts 29 days in a leap year.
                    // FCurrentMonth - 1 turns the month into a 0-based index.
                    ushort[] daysInMonth = MonthDays[IsLeapYear(FCurrentYear) ? 1 : 0];
                    if (dayNo <= daysInMonth[FCurrentMonth - 1])
                    {
                        curDate = SysUtils.EncodeDate(FCurrentYear, FCurrentMonth, dayNo);
                        // Delphi's DayOfWeek counts Sunday as 1, so adding 5 and taking modulo 7
                        // maps Monday to 0 through Sunday to 6. With WeekStarts at 0, a month
                        // whose day 1 has DayOfWeek 4 gives (4+5)%7 = 2. Day 1 then lands in
                        // column 2, and columns 0 and 1 of the first week stay blank.
                        if ((int)(((uint)SysUtils.DayOfWeek(curDate) + 5) % 7) == (column + (int)FWeekStarts) % 7)
                        {
                            cell.CellDate = curDate;
                            DoGetDateInformation(cell.CellDate, cell.DateInformation);
                            cell.Text = dayNo.ToString();
                            // Each information line is appended after a <BR>. Day 5 with the two
                            // lines a and b becomes 5<BR>a<BR>b.
                            for (var i = 0; i <= cell.DateInformation.Count - 1; i++)
                            {
                                cell.Text = SysUtils.Format("%s<BR>%s", new object[] { cell.Text, cell.DateInformation[i] });
                            }

                            cell.Clickable = true;
                            // Date() is today without a time part, and curDate is also a whole
                            // date, so only today's cell matches.
                            if (curDate == SysUtils.Date())
                            {
                                if (FCurrentDayImage != null && !string.IsNullOrEmpty(FCurrentDayImage.Location("")))
                                {
                                    cell.ImageFile.ImageFile = FCurrentDayImage;
                                }
                                else if (!string.IsNullOrEmpty(SysUtils.Trim(FCaptionToday)))
                                {
                                    // The caption goes above the day text. A caption made only of
                                    // spaces fails the Trim check and is left out.
                                    cell.Text = SysUtils.Format("%s<BR>%s", new object[] { FCaptionToday, cell.Text });
                                }
                            }

                            dayNo += 1;
                        }
                    }
                }
            }

            // curDate now holds the last day of the month, so the title names the month on display
            // in the locale given by FLocaleID.
            SysUtils.GetLocaleFormatSettings(FLocaleID, ref localeSettings);
            string monthName = SysUtils.FormatDateTime("mmmm", curDate, localeSettings);
            if (FOnGetMonthName != null)
            {
                SysUtils.DecodeDate(curDate, ref year, ref month, ref day);
                // The handler receives the month number and may replace the locale's month name
                // through the reference.
                FOnGetMonthName(month, ref monthName);
            }

            var titleCell = this[0, 1];
            // With DisplayYear set, the title is the month name and the four-digit year separated
            // by a space; otherwise it is the month name alone.
            titleCell.Text = iif(FDisplayYear, SysUtils.Format("%s %s", new object[] { monthName, SysUtils.FormatDateTime("yyyy", curDate, localeSettings) }), monthName);
            this[0, 1].Alignment = TAlignment.taCenter;
            this[0, 1].Font.Assign(FCalendarHeaderFont);
            DoRefreshControl = true;
        }

        /// <summary>
        /// Moves current MONTH to previous. Thus, setting FCurrentMonth and FCurrentYear variables to its previous date.
        /// </summary>
        protected internal virtual void GoPreviousMonth()
        {
            // January wraps to December of the previous year, and any other month steps back by
            // one. The selected date is not changed.
            if (FCurrentMonth == 1)
            {
                FCurrentMonth = 12;
                FCurrentYear = (ushort)(FCurrentYear - 1);
            }
            else
            {
                FCurrentMonth = (ushort)(FCurrentMonth - 1);
            }

            LoadMonth(null);
        }

        /// <summary>
        /// Moves current MONTH to next. Thus, setting FCurrentMonth and FCurrentYear variables to its next date.
        /// </summary>
        protected internal virtual void GoNextMonth(TIWBaseComponentContext AContext)
        {
            // December wraps to January of the next year, and any other month steps forward by
            // one. The selected date is not changed.
            if (FCurrentMonth == 12)
            {
                FCurrentMonth = 1;
                FCurrentYear = (ushort)(FCurrentYear + 1);
            }
            else
            {
                FCurrentMonth = (ushort)(FCurrentMonth + 1);
            }

            LoadMonth(AContext);
        }

        /// <summary>
        /// Returns a cell reference for the current ROW and COLUMN given on the arguments.
        /// </summary>
        protected internal TIWCalendarCell GetCell([In] int ARow, [In] int AColumn)
        {
            // A cell is created the first time its slot is accessed: it is added to
            // FCellCollection and given WebFont. Later calls return the same object. CellExists
            // throws for any index outside the 8 by 7 grid.
            if (!CellExists(ARow, AColumn))
            {
                FCells[ARow][AColumn] = FCellCollection.Add();
                FCells[ARow][AColumn].Font.Assign(WebFont);
            }

            var result = FCells[ARow][AColumn] as TIWCalendarCell;
            return result;
        }

        /// <summary>
        /// Checks if the parameter's cell exists or not. If it does, it returns true.
        /// </summary>
        protected internal bool CellExists([In] int ARow, [In] int AColumn)
        {
            // An out-of-range index throws instead of returning false, so every access through
            // GetCell or the indexer is bounds checked.
            if (AColumn >= FColumnCount || ARow >= FRowCount || AColumn < 0 || ARow < 0)
            {
                throw new Exception(RSIndexOutOfBounds);
            }

            var result = FCells[ARow][AColumn] != null;
            return result;
        }

        protected internal override void Submit([In] string AValue)
        {
            // Kept so that GetSubmitParam can report the last raw value submitted.
            FSubmitParam = AValue;
            int col, row;
            string value = AValue;
            // The value has the form "row_column", as built in RenderCells. For "3_4", the part
            // before the underscore gives row 3 and the rest gives column 4. Text that is not a
            // whole number makes StrToInt fail before the click is handled.
            row = StrToInt(Fetch(ref value, "_", true, true));
            col = StrToInt(value);
            DoCellClick(row, col);
        }

        public string GetSubmitParam()
        {
            return FSubmitParam;
        }

        protected internal virtual string GetDayName(int DayNo)
        {
            // Shifts the slot by one: slot 0 reads FDayNames[1], slot 5 reads FDayNames[6], and
            // slot 6 wraps to FDayNames[0]. With the Sunday-first order of Delphi's locale day
            // names, slot 0 is Monday. That matches the weekday formula LoadMonth uses to place
            // the days.
            DayNo = (DayNo + 1) % 7 + 1;
            string result = FDayNames[DayNo - 1];
            return result;
        }

        protected internal override void RenderCells(TIWComponent40Context AContext, TIWHTMLTag AGridTag)
        {
            // The base output comes first, and the calendar rows are appended after it.
            base.RenderCells(AContext, AGridTag);
            // Row 0 is rendered as one cell spanning all 7 columns, holding a nested full-width
            // table. This lets the previous link, the title and the next link lay out
            // independently of the day column widths.
            TIWHTMLTag headerRow = AGridTag.Contents.AddTag("TR", false);
            TIWHTMLTag headerCell = headerRow.Contents.AddTag("TD", false);
            headerCell.AddIntegerParam("COLSPAN", 7);
            TIWHTMLTag table = headerCell.Contents.AddTag("Table", false);
            table.AddStringParam("width", "100%");
            table.AddIntegerParam("cellpadding", 0);
            table.AddIntegerParam("cellspacing", 0);
            TIWHTMLTag tableRow = table.Contents.AddTag("TR", false);
            // The slots are read directly rather than through GetCell, so cells (0,0), (0,1) and
            // (0,6) must already exist. LoadMonth creates them.
            TIWCalendarCell previousCell = FCells[0][0] as TIWCalendarCell;
            // The link is rendered to a string and its tag is freed at once, so only the HTML text
            // is passed on to RenderSelf. The name "0_0" is what Submit later parses.
            TIWHTMLTag previousLink = SubmitLink(previousCell.RenderContents(AContext), "0_0", false, AContext.Browser);
            string htmlLink = previousLink.Render();
            previousLink.Free();
            tableRow.Contents.AddTagAsObject(previousCell.RenderSelf(this, 0, 0, AContext, htmlLink), false);

            TIWCalendarCell titleCell = FCells[0][1] as TIWCalendarCell;
            // The title cell is rendered without a link.
            tableRow.Contents.AddTagAsObject(titleCell.RenderSelf(this, 0, 1, AContext, ""), false);

            TIWCalendarCell nextCell = FCells[0][6] as TIWCalendarCell;
            TIWHTMLTag nextLink = SubmitLink(nextCell.RenderContents(AContext), "0_6", false, AContext.Browser);
            htmlLink = nextLink.Render();
            nextLink.Free();
            tableRow.Contents.AddTagAsObject(nextCell.RenderSelf(this, 0, 6, AContext, htmlLink), false);

            // Starts at row 1 because row 0 was rendered above. Cells 2 to 5 of row 0 are never
            // output.
            for (var row = 1; row <= FRowCount - 1; row++)
            {
                TIWHTMLTag gridRow = AGridTag.Contents.AddTag("TR", false);
                for (var column = 0; column <= FColumnCount - 1; column++)
                {
                    // A missing slot gets an empty TD so the row keeps its 7 columns. An existing
                    // but invisible cell produces no TD at all.
                    if (CellExists(row, column))
                    {
                        TIWCalendarCell cell = FCells[row][column] as TIWCalendarCell;
                        if (cell.Visible)
                        {
                            if (cell.Clickable)
                            {
                                // The link name is row_column, the format that Submit splits back
                                // apart.
                                TIWHTMLTag cellLink = SubmitLink(cell.RenderContents(AContext), row.ToString() + "_" + column.ToString(), false, AContext.Browser);
                                htmlLink = cellLink.Render();
                                cellLink.Free();
                                gridRow.Contents.AddTagAsObject(cell.RenderSelf(this, row, column, AContext, htmlLink), false);
                            }
                            else
                            {
                                gridRow.Contents.AddTagAsObject(cell.RenderSelf(this, row, column, AContext, ""), false);
                            }
                        }
                    }
                    else
                    {
                        TIWHTMLTag emptyCell = gridRow.Contents.AddTag("TD", false);
                        emptyCell.Contents.AddText("", false);
                    }
                }
            }
        }

        protected internal virtual void DoGetDayNames()
        {
            TFormatSettings localeSettings = new TFormatSettings();
            localeSettings.__Initialize__();
            // The names come from the format settings for FLocaleID, so a change to LocaleID shows
            // at the next LoadMonth.
            SysUtils.GetLocaleFormatSettings(FLocaleID, ref localeSettings);
            for (var i = 1; i <= 7; i++)
            {
                // Short names are used unless UseLongDayNames is set.
                FDayNames[i - 1] = iif(FLongDayNames, localeSettings.LongDayNames[i - 1], localeSettings.ShortDayNames[i - 1]);
            }

            if (FOnGetDayNames != null)
            {
                // The handler receives all seven names by reference and may rewrite any of them.
                FOnGetDayNames(ref FDayNames[0], ref FDayNames[1], ref FDayNames[2], ref FDayNames[3], ref FDayNames[4], ref FDayNames[5], ref FDayNames[6]);
            }
        }

        protected internal void DoRenderCell(TIWGridCell ACell, [In] int ARow, [In] int AColumn)
        {
            if (get_OnRenderCell() != null)
            {
                get_OnRenderCell().Invoke(ACell, ARow, AColumn);
            }
        }

        protected internal override bool IsValidCell(TIWGridCell ACell)
        {
            return false;
        }

        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // Each caption is written only when it differs from its resource-string default. Until
            // a caption is changed, a stored form keeps following the resource text.
            Filer.DefineProperty("CaptionToday", LoadCaptionToday, StoreCaptionToday, FCaptionToday != RSToday);
            Filer.DefineProperty("CaptionPrevious", LoadCaptionPrevious, StoreCaptionPrevious, FCaptionPrevious != RSPrevious);
            Filer.DefineProperty("CaptionNext", LoadCaptionNext, StoreCaptionNext, FCaptionNext != RSNext);
        }

        protected internal void LoadCaptionToday(TReader Reader)
        {
            FCaptionToday = Reader.ReadString();
        }

        protected internal void StoreCaptionToday(TWriter Writer)
        {
            Writer.WriteString(FCaptionToday);
        }

        protected internal void LoadCaptionPrevious(TReader Reader)
        {
            FCaptionPrevious = Reader.ReadString();
        }

        protected internal void StoreCaptionPrevious(TWriter Writer)
        {
            Writer.WriteString(FCaptionPrevious);
        }

        protected internal void LoadCaptionNext(TReader Reader)
        {
            FCaptionNext = Reader.ReadString();
        }

        protected internal void StoreCaptionNext(TWriter Writer)
        {
            Writer.WriteString(FCaptionNext);
        }

        protected internal override void InitControl()
        {
            base.InitControl();
            // Creates the owned objects that Dispose frees.
            FCellCollection = new TIWCalendarCells(this, TIWCalendarCell.MetaTIWCalendarCell.Instance);
            FCurrentDayImage = new TIWFileReference();
            FNextMonthImage = new TIWFileReference();
            FPreviousMonthImage = new TIWFileReference();
            // These defaults match the DefaultValue attributes on the color properties.
            FCalendarColor = fromTColor(IWColor.Units.IWColor.clWebGAINSBORO);
            FAlternateCalendarColor = fromTColor(IWColor.Units.IWColor.clWebLAVENDER);
            FCalendarHeaderColor = fromTColor(IWColor.Units.IWColor.clWebLIGHTSTEELBLUE);
            FCalendarFont = new TIWFont();
            FCalendarHeaderFont = new TIWFont();
            FCheckerBoard = false;
            FDisplayYear = true;
            FCaptionNext = RSNext;
            FCaptionPrevious = RSPrevious;
            FCaptionToday = RSToday;
            FLongDayNames = false;
            // This is the grid shape that LoadMonth, RenderCells and DoCellClick assume: row 0 for
            // navigation, row 1 for day names, rows 2 to 7 for days.
            FRowCount = 8;
            FColumnCount = 7;
            // FCells becomes 8 rows of 7 empty slots. The cells themselves appear only when
            // GetCell first touches them.
            System.Array.Resize(ref FCells, FRowCount);
            for (var row = 0; row <= FRowCount - 1; row++)
            {
                System.Array.Resize(ref FCells[row], FColumnCount);
            }

            // Day and month names default to the system locale.
            FLocaleID = SysUtils.SysLocale.DefaultLCID;
            // The start date defaults to now; set through SetStartDate, which takes its month and
            // (at run time) fills the cells, once the grid is sized.
            SetStartDate(SysUtils.Now());
        }

        protected internal override void InitDesignTime()
        {
            base.InitDesignTime();
            SetStartDate(FStartDate);
            if (IsDesignMode)
            {
                FCaptionToday = RSToday;
            }
        }

        protected override void Dispose(bool ADispose)
        {
            // Each owned object is freed through an object-typed temporary, because FreeAndNil
            // takes an object variable by reference. Copying the temporary back leaves the field
            // null. The base class is disposed last.
            object cellCollection = FCellCollection;
            SysUtils.FreeAndNil(ref cellCollection);
            FCellCollection = cellCollection as TIWCalendarCells;
            object currentDayImage = FCurrentDayImage;
            SysUtils.FreeAndNil(ref currentDayImage);
            FCurrentDayImage = currentDayImage as TIWFileReference;
            object nextMonthImage = FNextMonthImage;
            SysUtils.FreeAndNil(ref nextMonthImage);
            FNextMonthImage = nextMonthImage as TIWFileReference;
            object previousMonthImage = FPreviousMonthImage;
            SysUtils.FreeAndNil(ref previousMonthImage);
            FPreviousMonthImage = previousMonthImage as TIWFileReference;
            object calendarFont = FCalendarFont;
            SysUtils.FreeAndNil(ref calendarFont);
            FCalendarFont = calendarFont as TIWFont;
            object calendarHeaderFont = FCalendarHeaderFont;
            SysUtils.FreeAndNil(ref calendarHeaderFont);
            FCalendarHeaderFont = calendarHeaderFont as TIWFont;
            base.Dispose(ADispose);
        }

        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            // The header row's font and color are reapplied on every render, so a change to
            // CalendarHeaderFont or CalendarHeaderColor shows without reloading the month.
            SetHeaderCells();
            TIWHTMLTag result = new TIWHTMLTag("TABLE", null, 0);
            try
            {
                result.AddStringParam("ID", HTMLName);
                result.AddColor("BGColor", BGColor);
                result.AddIntegerParam("CELLPADDING", CellPadding);
                result.AddIntegerParam("CELLSPACING", CellSpacing);
                if (UseSize)
                {
                    // When a frame is used, FrameBuffer is subtracted from Width.
                    result.AddIntegerParam("WIDTH", iif(UseFrame, Width - FrameBuffer, Width));
                }

                RenderSize = UseSize;
                result.Contents.AddText(iif(Caption, "<CAPTION>" + Caption + "</CAPTION>", ""), false);
                result.Contents.AddText(iif(Summary, "<SUMMARY>" + Summary + "</SUMMARY>", ""), false);
                // AContext is cast with as, so a context of any other type reaches RenderCells as
                // null.
                RenderCells(AContext as TIWComponent40Context, result);
            }
            catch (Exception)
            {
                // On any failure the partly built tag is freed before the exception is rethrown.
                // The caller gets either a complete tag or the exception.
                object tag = result;
                SysUtils.FreeAndNil(ref tag);
                result = tag as TIWHTMLTag;
                throw;
            }

            return result;
        }

        public void SetHeaderCells()
        {
            // Reaches row 1 through the indexer, so any of its cells that are missing get created.
            for (var i = 0; i <= FColumnCount - 1; i++)
            {
                this[1, i].Font.Assign(FCalendarHeaderFont);
                this[1, i].BGColor = FCalendarHeaderColor;
            }
        }

        [IndexerName("Cell")]
        [Browsable(false)]
        public TIWCalendarCell this[[In] int ARow, [In] int AColumn]
        {
            get
            {
                // Goes through GetCell, so every access is bounds checked and the cell is created
                // on first use.
                return GetCell(ARow, AColumn);
            }
        }

        [Browsable(false)]
        public int LocaleID
        {
            get
            {
                return FLocaleID;
            }
            set
            {
                // Only stores the value. The names change at the next LoadMonth.
                FLocaleID = value;
            }
        }

        [Browsable(true)]
        public TIWFileReference CurrentDayImage
        {
            get
            {
                return GetCurrentDayImage();
            }
            [param: In]
            set
            {
                // Goes through SetCurrentDayImage, which assigns into the owned instance. The
                // getter returns that same instance, so editing it changes the calendar.
                SetCurrentDayImage(value);
            }
        }

        [Browsable(true)]
        public TIWFileReference PreviousMonthImage
        {
            get
            {
                return GetPreviousMonthImage();
            }
            [param: In]
            set
            {
                SetPreviousMonthImage(value);
            }
        }

        [Browsable(true)]
        public string Css
        {
            get
            {
                return FCss;
            }
            set
            {
                FCss = value;
            }
        }

        [Browsable(true)]
        public TIWFileReference NextMonthImage
        {
            get
            {
                return GetNextMonthImage();
            }
            [param: In]
            set
            {
                SetNextMonthImage(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((int)IWColor.Units.IWColor.clWebGAINSBORO)]
        public TColor CalendarColor
        {
            get
            {
                return FCalendarColor;
            }
            set
            {
                // Read when LoadMonth fills the day cells, so a new color shows only after the
                // next month load.
                FCalendarColor = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((int)IWColor.Units.IWColor.clWebLAVENDER)]
        public TColor AlternateCalendarColor
        {
            get
            {
                return FAlternateCalendarColor;
            }
            set
            {
                // Used only when CheckerBoard is set, on every other cell, and only from the next
                // LoadMonth on.
                FAlternateCalendarColor = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((int)IWColor.Units.IWColor.clWebLIGHTSTEELBLUE)]
        public TColor CalendarHeaderColor
        {
            get
            {
                return FCalendarHeaderColor;
            }
            set
            {
                // Applied to row 1 by SetHeaderCells on each RenderHTML.
                FCalendarHeaderColor = value;
            }
        }

        [Browsable(true)]
        public TIWFont CalendarFont
        {
            get
            {
                return FCalendarFont;
            }
            [param: In]
            set
            {
                // Copied into each day cell by LoadMonth. Cells already loaded keep the old font
                // until the month reloads.
                SetCalendarFont(value);
            }
        }

        [Browsable(true)]
        public TIWFont CalendarHeaderFont
        {
            get
            {
                return FCalendarHeaderFont;
            }
            [param: In]
            set
            {
                // Used for the month title in LoadMonth and for the day-name row in
                // SetHeaderCells.
                SetCalendarHeaderFont(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool CheckerBoard
        {
            get
            {
                return FCheckerBoard;
            }
            set
            {
                // Takes effect at the next LoadMonth.
                FCheckerBoard = value;
            }
        }

        [Browsable(true)]
        public TDateTime SelectedDate
        {
            get
            {
                return FSelectedDate;
            }
            [param: In]
            set
            {
                // Goes through SetSelectedDate, so a changed value fires OnDateChange. The
                // displayed month does not move.
                SetSelectedDate(value);
            }
        }

        [Browsable(true)]
        public string FriendlyName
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
        public TDateTime StartDate
        {
            get
            {
                return FStartDate;
            }
            [param: In]
            set
            {
                // A changed value moves the displayed month and resets the selection, as
                // SetStartDate describes.
                SetStartDate(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool UseLongDayNames
        {
            get
            {
                return FLongDayNames;
            }
            set
            {
                // Takes effect when DoGetDayNames next runs, inside LoadMonth.
                FLongDayNames = value;
            }
        }

        [SpecialName]
        public string get_CaptionToday()
        {
            return FCaptionToday;
        }

        [SpecialName]
        public void set_CaptionToday(string Value)
        {
            FCaptionToday = Value;
        }

        public bool stored_CaptionToday()
        {
            return false;
        }

        [SpecialName]
        public string get_CaptionPrevious()
        {
            return FCaptionPrevious;
        }

        [SpecialName]
        public void set_CaptionPrevious(string Value)
        {
            FCaptionPrevious = Value;
        }

        public bool stored_CaptionPrevious()
        {
            return false;
        }

        [SpecialName]
        public string get_CaptionNext()
        {
            return FCaptionNext;
        }

        [SpecialName]
        public void set_CaptionNext(string Value)
        {
            FCaptionNext = Value;
        }

        public bool stored_CaptionNext()
        {
            return false;
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TIWCalendarWeekStarts WeekStarts
        {
            get
            {
                return FWeekStarts;
            }
            set
            {
                // Its integer value offsets both the header names and the placement of the days in
                // LoadMonth. It takes effect at the next load.
                FWeekStarts = value;
            }
        }

        /// <summary>
        /// Synchronized makes the call lock the calendar instance, and the same holds for the other
        /// event accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWCalendarDateChange get_OnDateChange()
        {
            return FOnDateChange;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDateChange([In] TIWCalendarDateChange Value)
        {
            SetOnDateChange(Value);
        }

        public event TIWCalendarDateChange OnDateChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Adding a handler replaces any handler already set instead of combining with it.
                // Removing clears the handler whatever value is passed.
                set_OnDateChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnDateChange(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWCalendarGetDateInformation get_OnGetDateInformation()
        {
            return FOnGetDateInformation;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetDateInformation(TIWCalendarGetDateInformation Value)
        {
            FOnGetDateInformation = Value;
        }

        public event TIWCalendarGetDateInformation OnGetDateInformation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Same single-handler rule as OnDateChange: add replaces, remove clears.
                set_OnGetDateInformation(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnGetDateInformation(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWCalendarGetDayNames get_OnGetDayNames()
        {
            return FOnGetDayNames;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetDayNames(TIWCalendarGetDayNames Value)
        {
            FOnGetDayNames = Value;
        }

        public event TIWCalendarGetDayNames OnGetDayNames
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Same single-handler rule as OnDateChange: add replaces, remove clears.
                set_OnGetDayNames(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnGetDayNames(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWCalendarGetMonthName get_OnGetMonthName()
        {
            return FOnGetMonthName;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetMonthName(TIWCalendarGetMonthName Value)
        {
            FOnGetMonthName = Value;
        }

        public event TIWCalendarGetMonthName OnGetMonthName
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Same single-handler rule as OnDateChange: add replaces, remove clears.
                set_OnGetMonthName(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnGetMonthName(null);
            }
        }

        [Browsable(true)]
        public bool DisplayYear
        {
            get
            {
                return FDisplayYear;
            }
            set
            {
                // Takes effect at the next LoadMonth, when the title is rebuilt.
                FDisplayYear = value;
            }
        }

        protected internal new TSubmitProc getSubmitProc()
        {
            // Hides the base method with new but returns the base result. The explicit interface
            // member below routes IIWSubmitControl callers here.
            return base.getSubmitProc();
        }

        TSubmitProc IIWSubmitControl.getSubmitProc()
        {
            return getSubmitProc();
        }
        /// <summary>
        /// Interface calls to Submit reach the override above, which parses the row and column and
        /// handles the click.
        /// </summary>
        void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
    }
}
