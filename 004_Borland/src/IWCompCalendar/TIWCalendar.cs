/*
 * Renders a month calendar as an HTML table grid and turns clicks on it back into date selection
 * and month navigation. The grid has eight rows of seven cells: row 0 holds the previous link, the
 * month title and the next link in columns 0, 1 and 6, row 1 holds the day names, and rows 2 to 7
 * hold six weeks of day cells. SetStartDate, GoPreviousMonth and GoNextMonth change FMonth and
 * FYear and then call LoadMonth, which rewrites the text, colors, dates and clickability of the
 * cells. RenderHTML later turns those cells into tags and gives each clickable cell a submit link
 * whose value Submit splits back into a row and column for DoCellClick. Hooks let the host
 * override day names, the month name and extra text per date, and be told when the selection
 * changes.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWColor;
using IWCompCalendar.Units;
using IWFileReference;
using IWFont;
using IWGrids;
using IWGridCommon;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWResourceStrings.Units;
using SWSystem;
using SWSystem.Units;
using SWStrings;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWCompCalendar
{
	[TUnitNameAttribute("IWCompCalendar")]
	public partial class TIWCalendar : TIWCustomGrid, IIWSubmitControl
	{
		/// <summary>
		/// Raw value of the last submit, kept so GetSubmitParam can return it.
		/// </summary>
		internal string FSubmitParam;
		/// <summary>
		/// Month (1 to 12) and year currently laid out. SetStartDate and the two navigation methods
		/// write them and LoadMonth reads them, so both must be set before each reload.
		/// </summary>
		internal ushort FMonth;
		internal ushort FYear;
		/// <summary>
		/// Grid size, set to 8 rows by 7 columns in InitControl. LoadMonth takes the first day row
		/// as FRowCount - 6, which is row 2 for these values.
		/// </summary>
		internal int FColumnCount;
		internal int FRowCount;
		internal TColor FCalendarColor;
		internal TColor FCalendarHeaderColor;
		internal TIWCalendarDateChange FOnDateChange;
		internal TIWCalendarGetDateInformation FOnGetDateInformation;
		internal TIWCalendarGetDayNames FOnGetDayNames;
		internal TIWCalendarGetMonthName FOnGetMonthName;
		/// <summary>
		/// Seven day names in locale order, rebuilt by DoGetDayNames on every LoadMonth. GetDayName
		/// reads them with an index shifted by one.
		/// </summary>
		internal string[] FDayNames = new string[7];
		internal TColor FAlternateCalendarColor;
		internal bool FCheckerBoard;
		/// <summary>
		/// Zero means no selection. SetStartDate resets it to zero first, so its following
		/// SetSelectedDate counts as a change and raises OnDateChange.
		/// </summary>
		internal TDateTime FSelectedDate;
		internal bool FUseLongDayNames;
		internal bool FDisplayYear;
		internal string FCaptionToday;
		internal string FCaptionNext;
		internal string FCaptionPrevious;
		internal string FCss;
		internal TDateTime FStartDate;
		/// <summary>
		/// Added to the column index, modulo 7, when both day names and dates are placed, so it
		/// rotates which weekday sits in the first column.
		/// </summary>
		internal TIWCalendarWeekStarts FWeekStarts;
		/// <summary>
		/// Locale for day names and the month title. It is read on each LoadMonth, so a change
		/// shows only at the next reload.
		/// </summary>
		internal int FLocaleID;
		/// <summary>
		/// Passes the value to avq.Assign instead of storing it, so the field keeps the object
		/// created in InitControl, which Dispose frees; the next and previous image setters follow
		/// the same rule.
		/// </summary>
		internal void SetCurrentDayImage([In] TIWFileReference Value)
		{
			avq.Assign(Value);
		}
		internal void SetNextMonthImage([In] TIWFileReference Value)
		{
			avr.Assign(Value);
		}
		internal void SetPreviousMonthImage([In] TIWFileReference Value)
		{
			avs.Assign(Value);
		}
		internal void SetOnDateChangeHandler([In] TIWCalendarDateChange Value)
		{
			FOnDateChange = Value;
		}
		internal TIWFileReference GetCurrentDayImage()
		{
			return avq;
		}
		internal TIWFileReference GetNextMonthImage()
		{
			return avr;
		}
		internal TIWFileReference GetPreviousMonthImage()
		{
			return avs;
		}
		/// <summary>
		/// The font setters also go through Assign, so the font objects returned by the properties
		/// stay the same for the control's lifetime.
		/// </summary>
		internal void SetCalendarFont([In] TIWFont Value)
		{
			ce350b34803ef7eb.Assign(Value);
		}
		internal void SetCalendarHeaderFont([In] TIWFont Value)
		{
			a3b4c3c25d0d6948.Assign(Value);
		}
		internal void SetStartDate([In] TDateTime Value)
		{
			ushort day = 0, currentYear = 0, currentMonth = 0;
			// An unchanged start date does nothing, so repeated sets do not reset the selection or
			// reload the cells.
			if (Value != FStartDate)
			{
				FStartDate = Value;
				FSelectedDate = (TDateTime)0;
				// Only the month and year of the value are kept; its day is discarded here.
				SysUtils.DecodeDate(Value, ref FYear, ref FMonth, ref day);
				// This second decode overwrites day with today's day, which the current-month
				// branch below relies on.
				SysUtils.DecodeDate(SysUtils.Now(), ref currentYear, ref currentMonth, ref day);
				// Inside the current month, today is selected; otherwise the 1st is selected. For
				// example, a start date in March while the clock is in May selects March 1.
				if (FMonth == currentMonth && FYear == currentYear)
				{
					SetSelectedDate(SysUtils.EncodeDate(currentYear, currentMonth, day));
				}
				else
				{
					SetSelectedDate(SysUtils.EncodeDate(FYear, FMonth, (ushort)1));
				}
				// Cells are filled only outside design mode.
				if (!IsDesignMode)
				{
					LoadMonth(null);
				}
			}
		}
		/// <summary>
		/// Raises OnDateChange only when the value actually changes, and only after storing it, so
		/// the handler sees the new SelectedDate. Setting the same date twice raises it once.
		/// </summary>
		internal void SetSelectedDate([In] TDateTime Value)
		{
			if (FSelectedDate != Value)
			{
				FSelectedDate = Value;
				if (get_OnDateChange() != null)
				{
					get_OnDateChange().Invoke(FSelectedDate);
				}
			}
		}
		protected internal virtual void DoCellClick([In] int ARow, [In] int AColumn)
		{
			// The indexer checks bounds and throws for coordinates outside the 8 by 7 grid, so a
			// malformed submit fails here.
			TIWCalendarCell cell = this[ARow, AColumn];
			if (ARow == 0 && AColumn == 0)
			{
				GoPreviousMonth();
			}
			if (ARow == 0 && AColumn == 6)
			{
				GoNextMonth(null);
			}
			// Blank day cells carry CellDate 0 after LoadMonth resets them, so clicking them
			// selects nothing.
			if (cell.CellDate != (TDateTime)0)
			{
				SetSelectedDate(cell.CellDate);
			}
		}
		/// <summary>
		/// Lets the host add lines for one date. LoadMonth has already cleared VInformation, and
		/// each line the handler adds is appended to the cell text.
		/// </summary>
		protected internal virtual void DoGetDateInformation(TDateTime ADate, TStrings VInformation)
		{
			if (get_OnGetDateInformation() != null)
			{
				get_OnGetDateInformation().Invoke(ADate, VInformation);
			}
		}
		/// <summary>
		/// Rebuilds the cells for FMonth and FYear: the day-name row first, then the navigation and
		/// title cells, then the 42 day cells. AContext is not read. The method ends by setting
		/// DoRefreshControl.
		/// </summary>
		protected internal virtual void LoadMonth(TIWBaseComponentContext AContext)
		{
			ushort year = 0, month = 0, day = 0;
			TFormatSettings formatSettings = default(TFormatSettings);
			formatSettings.__Initialize__();
			// Day names are refreshed first so the locale, UseLongDayNames and the OnGetDayNames
			// hook all apply to this load.
			DoGetDayNames();
			for (int column = 0; column < 7; column++)
			{
				TIWCalendarCell headerCell = this[1, column];
				// With WeekStarts 0, column 0 asks for day 0, which GetDayName maps to
				// FDayNames[1], and column 6 maps to FDayNames[0]. Each step of WeekStarts shifts
				// every column by one name.
				headerCell.Text = GetDayName((column + (int)FWeekStarts) % 7);
				headerCell.Alignment = TAlignment.taCenter;
				headerCell.Height = string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1168818841));
				headerCell.VAlign = TIWGridVAlign.vaMiddle;
				// The first and last columns get a different width string than columns 1 to 5.
				if (column == 0 || column == 6)
				{
					headerCell.Width = string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1880903171));
				}
				else
				{
					headerCell.Width = string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 719362505));
				}
			}
			// Only the two navigation cells of row 0 are made clickable; the title cell is not.
			this[0, 0].Clickable = true;
			this[0, 0].Alignment = TAlignment.taLeftJustify;
			this[0, 0].VAlign = TIWGridVAlign.vaMiddle;
			this[0, 6].Clickable = true;
			this[0, 6].Alignment = TAlignment.taRightJustify;
			this[0, 6].VAlign = TIWGridVAlign.vaMiddle;
			// An image is used only when the reference exists and has a non-empty location;
			// otherwise the caption text stands in.
			if (avs != null && !string.IsNullOrEmpty(avs.Location("")))
			{
				this[0, 0].ImageFile.ImageFile = avs;
			}
			else
			{
				this[0, 0].Text = FCaptionPrevious;
			}
			if (avr != null && !string.IsNullOrEmpty(avr.Location("")))
			{
				this[0, 6].ImageFile.ImageFile = avr;
			}
			else
			{
				this[0, 6].Text = FCaptionNext;
			}
			// dayNo is the next day of the month to place. It advances only when a cell matches
			// that day's weekday, so cells before the 1st and after the last day stay blank.
			ushort dayNo = 1;
			bool alternate = true;
			TDateTime currentDate = SysUtils.EncodeDate(FYear, FMonth, dayNo);
			// Rows 2 to 7 give six weeks, enough for the worst case: a 31-day month whose 1st
			// falls in the last column uses 1 cell in the first row, 28 in the next four rows and
			// 2 in the sixth.
			for (int row = FRowCount - 6; row < FRowCount; row++)
			{
				for (int column = 0; column < FColumnCount; column++)
				{
					TIWCalendarCell cell = this[row, column];
					cell.Alignment = TAlignment.taCenter;
					cell.VAlign = TIWGridVAlign.vaMiddle;
					cell.Text = "";
					cell.Height = string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 804230495));
					// The toggle runs once per cell and a row has 7 cells, so each row starts on
					// the opposite color from the row above. This gives a checkerboard rather than
					// stripes, with row 2 starting on CalendarColor.
					if (FCheckerBoard)
					{
						if (alternate)
						{
							cell.BGColor = FCalendarColor;
						}
						else
						{
							cell.BGColor = FAlternateCalendarColor;
						}
						alternate = !alternate;
					}
					else
					{
						cell.BGColor = FCalendarColor;
					}
					// Every day cell is reset here before any date is placed, so nothing from the
					// previously shown month survives navigation.
					cell.Font.Assign(ce350b34803ef7eb);
					cell.Clickable = false;
					cell.ImageFile.ImageFile.Filename = "";
					cell.CellDate = (TDateTime)0;
					cell.DateInformation.Clear();
					// MonthDays is indexed by leap year first, so February gives 29 in a leap year
					// and 28 otherwise.
					if (dayNo <= SysUtils.MonthDays[SysUtils.IsLeapYear(FYear) ? 1 : 0][FMonth - 1])
					{
						currentDate = SysUtils.EncodeDate(FYear, FMonth, dayNo);
						// Maps the weekday to a column. With SysUtils.DayOfWeek counting Sunday as
						// 1, a Monday (2) gives (2 + 5) % 7 = 0 and a Sunday gives 6, so with
						// WeekStarts 0 Monday sits in column 0. With WeekStarts 1, Monday needs
						// (column + 1) % 7 = 0, which is column 6.
						if ((int)((SysUtils.DayOfWeek(currentDate) + 5) % 7) == (column + (int)FWeekStarts) % 7)
						{
							cell.CellDate = currentDate;
							DoGetDateInformation(cell.CellDate, cell.DateInformation);
							cell.Text = SysUtils.IntToStr(dayNo);
							// Each information line is folded into the text through a format
							// pattern, in the order the handler added the lines.
							for (int i = 0; i < cell.DateInformation.Count; i++)
							{
								cell.Text = SysUtils.Format(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1275169858)), new object[] { cell.Text, cell.DateInformation[i] });
							}
							// Only cells holding a date become clickable, which is what gives them
							// submit links in RenderCells.
							cell.Clickable = true;
							// Compares with the date part of the current time, so only today's
							// cell is marked. An image takes precedence over FCaptionToday, and a
							// blank or whitespace caption marks nothing.
							if (currentDate == SysUtils.Date())
							{
								if (avq != null && !string.IsNullOrEmpty(avq.Location("")))
								{
									cell.ImageFile.ImageFile = avq;
								}
								else if (!string.IsNullOrEmpty(SysUtils.Trim(FCaptionToday)))
								{
									cell.Text = SysUtils.Format(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1994275150)), new object[] { FCaptionToday, cell.Text });
								}
							}
							dayNo++;
						}
					}
				}
			}
			// currentDate now holds the last day of FMonth, so the title is formatted from the
			// month being loaded.
			SysUtils.GetLocaleFormatSettings(FLocaleID, ref formatSettings);
			string monthName = SysUtils.FormatDateTime(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 460879764)), currentDate, formatSettings);
			// The hook receives the month number and may replace the locale name through its ref
			// parameter.
			if (FOnGetMonthName != null)
			{
				SysUtils.DecodeDate(currentDate, ref year, ref month, ref day);
				FOnGetMonthName.Invoke(month, ref monthName);
			}
			// With DisplayYear set, the title combines the month name with a year formatted from
			// currentDate; otherwise it is the month name alone.
			this[0, 1].Text = SWSystem.Units.SWSystem.iif(FDisplayYear, SysUtils.Format(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 98070559)), new object[] { monthName, SysUtils.FormatDateTime(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 866192098)), currentDate, formatSettings) }), monthName);
			this[0, 1].Alignment = TAlignment.taCenter;
			this[0, 1].Font.Assign(a3b4c3c25d0d6948);
			DoRefreshControl = true;
		}
		/// <summary>
		/// Steps back one month, wrapping January to December of the previous year, then reloads.
		/// The arithmetic is checked, so stepping back from year 0 throws instead of wrapping.
		/// </summary>
		protected internal virtual void GoPreviousMonth()
		{
			if (FMonth == 1)
			{
				FMonth = 12;
				FYear = checked((ushort)(FYear - 1u));
			}
			else
			{
				FMonth = checked((ushort)(FMonth - 1u));
			}
			LoadMonth((TIWBaseComponentContext)null);
		}
		/// <summary>
		/// Steps forward one month, wrapping December to January of the next year, then reloads.
		/// </summary>
		protected internal virtual void GoNextMonth(TIWBaseComponentContext AContext)
		{
			if (FMonth == 12)
			{
				FMonth = 1;
				FYear = checked((ushort)(FYear + 1u));
			}
			else
			{
				FMonth = checked((ushort)(FMonth + 1u));
			}
			LoadMonth(AContext);
		}
		/// <summary>
		/// Creates cells lazily. The first access to a slot adds a cell to the b43fe1aca254b914
		/// collection and gives it the control's WebFont; later accesses return the same object.
		/// CellExists throws for out-of-range coordinates before the array is touched.
		/// </summary>
		protected internal TIWCalendarCell GetCell([In] int ARow, [In] int AColumn)
		{
			if (!CellExists(ARow, AColumn))
			{
				FCells[ARow][AColumn] = b43fe1aca254b914.Add();
				FCells[ARow][AColumn].Font.Assign(WebFont);
			}
			return FCells[ARow][AColumn] as TIWCalendarCell;
		}
		/// <summary>
		/// Throws RSIndexOutOfBounds for a row or column outside the sized grid. Otherwise it
		/// reports whether the slot already holds a cell, without creating one.
		/// </summary>
		protected internal bool CellExists([In] int ARow, [In] int AColumn)
		{
			if (AColumn >= FColumnCount || ARow >= FRowCount || AColumn < 0 || ARow < 0)
			{
				throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSIndexOutOfBounds);
			}
			return FCells[ARow][AColumn] != null;
		}
		/// <summary>
		/// Expects the value as row, separator, column. The part before the separator becomes the
		/// row and the rest the column, so a click on row 3, column 2 reaches DoCellClick(3, 2). A
		/// non-numeric part makes StrToInt raise.
		/// </summary>
		protected internal override void Submit([In] string AValue)
		{
			FSubmitParam = AValue;
			string value = AValue;
			int row = SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref value, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2092760350)), true, true));
			int column = SysUtils.StrToInt(value);
			DoCellClick(row, column);
		}
		/// <summary>
		/// Maps a weekday number to FDayNames with a shift of one: DayNo 0 reads index 1, DayNo 5
		/// reads index 6, and DayNo 6 wraps to index 0.
		/// </summary>
		protected internal virtual string GetDayName(int DayNo)
		{
			DayNo = (DayNo + 1) % 7 + 1;
			return FDayNames[DayNo - 1];
		}
		/// <summary>
		/// After the inherited output, adds one header row that nests a table holding only the
		/// previous, title and next cells, then one row tag per grid row from row 1 on. Row 0 is
		/// read straight from FCells, so LoadMonth must have created those cells before rendering.
		/// </summary>
		protected internal override void RenderCells(TIWComponent40Context AContext, TIWHTMLTag AGridTag)
		{
			base.RenderCells(AContext, AGridTag);
			string link;
			TIWHTMLTag headerRow = AGridTag.Contents.AddTag(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2045559826)), false);
			TIWHTMLTag headerData = headerRow.Contents.AddTag(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 308088860)), false);
			// The data cell gets an integer parameter of 7, matching the seven grid columns.
			headerData.AddIntegerParam(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 429898848)), 7);
			TIWHTMLTag headerTable = headerData.Contents.AddTag(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1506677015)), false);
			headerTable.AddStringParam(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 749484574)), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 108842078)));
			headerTable.AddIntegerParam(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1589734719)), 0);
			headerTable.AddIntegerParam(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1286262605)), 0);
			TIWHTMLTag headerTableRow = headerTable.Contents.AddTag(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1481975607)), false);
			TIWCalendarCell previousCell = FCells[0][0] as TIWCalendarCell;
			TIWHTMLTag previousLink = SubmitLink(previousCell.avm(AContext), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1601215657)), false, AContext.Browser);
			// Only the rendered text of the link is needed, so the link tag is freed right after
			// Render and the string is handed to RenderSelf.
			link = previousLink.Render();
			previousLink.Free();
			headerTableRow.Contents.AddTagAsObject(previousCell.RenderSelf(this, 0, 0, AContext, link), false);
			TIWCalendarCell titleCell = FCells[0][1] as TIWCalendarCell;
			headerTableRow.Contents.AddTagAsObject(titleCell.RenderSelf(this, 0, 1, AContext, ""), false);
			TIWCalendarCell nextCell = FCells[0][6] as TIWCalendarCell;
			TIWHTMLTag nextLink = SubmitLink(nextCell.avm(AContext), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1287332559)), false, AContext.Browser);
			link = nextLink.Render();
			nextLink.Free();
			headerTableRow.Contents.AddTagAsObject(nextCell.RenderSelf(this, 0, 6, AContext, link), false);
			// A missing cell still emits an empty tag so every row keeps its column count, while
			// an existing invisible cell emits nothing.
			for (int row = 1; row < FRowCount; row++)
			{
				TIWHTMLTag rowTag = AGridTag.Contents.AddTag(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 115774099)), false);
				for (int column = 0; column < FColumnCount; column++)
				{
					if (CellExists(row, column))
					{
						TIWCalendarCell cell = FCells[row][column] as TIWCalendarCell;
						if (cell.Visible)
						{
							if (cell.Clickable)
							{
								// The submit value is row, separator, column, the form that Submit
								// parses back.
								TIWHTMLTag cellLink = SubmitLink(cell.avm(AContext), string.Concat(SysUtils.IntToStr(row), string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 273220738)), SysUtils.IntToStr(column)), false, AContext.Browser);
								link = cellLink.Render();
								cellLink.Free();
								rowTag.Contents.AddTagAsObject(cell.RenderSelf(this, row, column, AContext, link), false);
							}
							else
							{
								rowTag.Contents.AddTagAsObject(cell.RenderSelf(this, row, column, AContext, ""), false);
							}
						}
					}
					else
					{
						TIWHTMLTag emptyTag = rowTag.Contents.AddTag(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1383157554)), false);
						emptyTag.Contents.AddText("", false);
					}
				}
			}
		}
		/// <summary>
		/// Loads the seven names from the FLocaleID locale, long or short according to
		/// UseLongDayNames, then lets OnGetDayNames overwrite any of them through its ref
		/// parameters.
		/// </summary>
		protected internal virtual void DoGetDayNames()
		{
			TFormatSettings formatSettings = default(TFormatSettings);
			formatSettings.__Initialize__();
			SysUtils.GetLocaleFormatSettings(FLocaleID, ref formatSettings);
			for (int i = 0; i < 7; i++)
			{
				FDayNames[i] = SWSystem.Units.SWSystem.iif(FUseLongDayNames, formatSettings.LongDayNames[i], formatSettings.ShortDayNames[i]);
			}
			if (FOnGetDayNames != null)
			{
				FOnGetDayNames.Invoke(ref FDayNames[0], ref FDayNames[1], ref FDayNames[2], ref FDayNames[3], ref FDayNames[4], ref FDayNames[5], ref FDayNames[6]);
			}
		}
		/// <summary>
		/// Forwards to the inherited OnRenderCell hook when one is assigned.
		/// </summary>
		protected internal void DoRenderCell(TIWGridCell ACell, [In] int ARow, [In] int AColumn)
		{
			if (get_OnRenderCell() != null)
			{
				get_OnRenderCell().Invoke(ACell, ARow, AColumn);
			}
		}
		/// <summary>
		/// Returns false for every cell, whatever ACell holds.
		/// </summary>
		protected internal override bool IsValidCell(TIWGridCell ACell)
		{
			bool c = false;
			return c;
		}
		/// <summary>
		/// Streams the three captions through custom reader and writer procs. Each caption is
		/// written only when it differs from its resource-string default.
		/// </summary>
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineProperty(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1731967012)), new TReaderProc(LoadCaptionToday), new TWriterProc(StoreCaptionToday), FCaptionToday != IWResourceStrings.Units.IWResourceStrings.RSToday);
			Filer.DefineProperty(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1153962145)), new TReaderProc(LoadCaptionPrevious), new TWriterProc(StoreCaptionPrevious), FCaptionPrevious != IWResourceStrings.Units.IWResourceStrings.RSPrevious);
			Filer.DefineProperty(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1326867408)), new TReaderProc(LoadCaptionNext), new TWriterProc(StoreCaptionNext), FCaptionNext != IWResourceStrings.Units.IWResourceStrings.RSNext);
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
		/// <summary>
		/// Builds the owned objects, default colors and captions, then sizes FCells to 8 by 7.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			b43fe1aca254b914 = new TIWCalendarCells(this, TIWCalendarCell.MetaTIWCalendarCell.Instance);
			avq = new TIWFileReference();
			avr = new TIWFileReference();
			avs = new TIWFileReference();
			// These color numbers match the DefaultValueAttribute values on CalendarColor,
			// AlternateCalendarColor and CalendarHeaderColor.
			FCalendarColor = IWColor.Units.IWColor.fromTColor((TColor)14474460);
			FAlternateCalendarColor = IWColor.Units.IWColor.fromTColor((TColor)16443110);
			FCalendarHeaderColor = IWColor.Units.IWColor.fromTColor((TColor)14599344);
			ce350b34803ef7eb = new TIWFont();
			a3b4c3c25d0d6948 = new TIWFont();
			FCheckerBoard = false;
			FDisplayYear = true;
			FCaptionNext = IWResourceStrings.Units.IWResourceStrings.RSNext;
			FCaptionPrevious = IWResourceStrings.Units.IWResourceStrings.RSPrevious;
			FUseLongDayNames = false;
			FRowCount = 8;
			FColumnCount = 7;
			TIWGridCell[][] cells = FCells;
			// Array.Resize places a new array in its ref argument, which is why each resized array
			// is written back to FCells or its row.
			Array.Resize(ref cells, FRowCount);
			FCells = cells;
			for (int row = 0; row < FRowCount; row++)
			{
				TIWGridCell[] rowCells = FCells[row];
				Array.Resize(ref rowCells, FColumnCount);
				FCells[row] = rowCells;
			}
			// The default locale comes from the system; LocaleID can change it before the next
			// LoadMonth.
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
				// In design mode, the today caption is set to its resource string.
				FCaptionToday = IWResourceStrings.Units.IWResourceStrings.RSToday;
			}
		}
		/// <summary>
		/// FreeAndNil takes an object ref, so each owned field goes through an object local and is
		/// written back as null before the base class is disposed.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object cells = b43fe1aca254b914;
			SysUtils.FreeAndNil(ref cells);
			b43fe1aca254b914 = cells as TIWCalendarCells;
			object currentDayImage = avq;
			SysUtils.FreeAndNil(ref currentDayImage);
			avq = currentDayImage as TIWFileReference;
			object nextMonthImage = avr;
			SysUtils.FreeAndNil(ref nextMonthImage);
			avr = nextMonthImage as TIWFileReference;
			object previousMonthImage = avs;
			SysUtils.FreeAndNil(ref previousMonthImage);
			avs = previousMonthImage as TIWFileReference;
			object calendarFont = ce350b34803ef7eb;
			SysUtils.FreeAndNil(ref calendarFont);
			ce350b34803ef7eb = calendarFont as TIWFont;
			object headerFont = a3b4c3c25d0d6948;
			SysUtils.FreeAndNil(ref headerFont);
			a3b4c3c25d0d6948 = headerFont as TIWFont;
			base.Dispose(ADispose);
		}
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			// Header styling is applied on each render because LoadMonth does not set the font or
			// color of row 1.
			SetHeaderCells();
			TIWHTMLTag tag = new TIWHTMLTag(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 552120990)), (TIWMarkupLanguageElement)null, default(TIWMarkupLanguageTagCreateMarker));
			try
			{
				tag.AddStringParam(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2029732147)), HTMLName);
				tag.AddColor(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 392500517)), BGColor);
				tag.AddIntegerParam(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2085711271)), CellPadding);
				tag.AddIntegerParam(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 8772235)), CellSpacing);
				if (UseSize)
				{
					// With a frame, the width parameter is Width minus FrameBuffer.
					tag.AddIntegerParam(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2079729718)), SWSystem.Units.SWSystem.iif(UseFrame, base.Width - FrameBuffer, base.Width));
				}
				RenderSize = UseSize;
				tag.Contents.AddText(SWSystem.Units.SWSystem.iif(Caption, string.Concat(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1772268392)), Caption, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 36230365))), ""), false);
				tag.Contents.AddText(SWSystem.Units.SWSystem.iif(Summary, string.Concat(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1130020632)), Summary, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 499194933))), ""), false);
				RenderCells(AContext as TIWComponent40Context, tag);
			}
			catch
			{
				// If building fails, the tag is freed and the exception rethrown; on success the
				// caller receives the tag.
				tag.Free();
				throw;
			}
			return tag;
		}
		public string GetSubmitParam()
		{
			return FSubmitParam;
		}
		/// <summary>
		/// Gives the day-name row the header font and header color, so changes to
		/// CalendarHeaderFont or CalendarHeaderColor show at the next render.
		/// </summary>
		public void SetHeaderCells()
		{
			for (int column = 0; column < FColumnCount; column++)
			{
				this[1, column].Font.Assign(a3b4c3c25d0d6948);
				this[1, column].BGColor = FCalendarHeaderColor;
			}
		}
		/// <summary>
		/// Cell access goes through GetCell, so reading any in-range cell creates it.
		/// </summary>
		[IndexerName("Cell")]
		[BrowsableAttribute(false)]
		public TIWCalendarCell this[[In] int ARow, [In] int AColumn]
		{
			get
			{
				TIWCalendarCell c = GetCell(ARow, AColumn);
				return c;
			}
		}
		[BrowsableAttribute(false)]
		public int LocaleID
		{
			get
			{
				int c = FLocaleID;
				return c;
			}
			set
			{
				FLocaleID = value;
			}
		}
		[BrowsableAttribute(true)]
		public TIWFileReference CurrentDayImage
		{
			get
			{
				TIWFileReference c = GetCurrentDayImage();
				return c;
			}
			[param: In]
			set
			{
				SetCurrentDayImage(value);
			}
		}
		[BrowsableAttribute(true)]
		public TIWFileReference PreviousMonthImage
		{
			get
			{
				TIWFileReference c = GetPreviousMonthImage();
				return c;
			}
			[param: In]
			set
			{
				SetPreviousMonthImage(value);
			}
		}
		[BrowsableAttribute(true)]
		public string Css
		{
			get
			{
				string c = FCss;
				return c;
			}
			set
			{
				FCss = value;
			}
		}
		[BrowsableAttribute(true)]
		public TIWFileReference NextMonthImage
		{
			get
			{
				TIWFileReference c = GetNextMonthImage();
				return c;
			}
			[param: In]
			set
			{
				SetNextMonthImage(value);
			}
		}
		/// <summary>
		/// Changing a color, CheckerBoard, WeekStarts or UseLongDayNames only sets the field; the
		/// cells pick up the change at the next LoadMonth.
		/// </summary>
		[BrowsableAttribute(true)]
		[DefaultValueAttribute(14474460)]
		public TColor CalendarColor
		{
			get
			{
				TColor c = FCalendarColor;
				return c;
			}
			set
			{
				FCalendarColor = value;
			}
		}
		[DefaultValueAttribute(16443110)]
		[BrowsableAttribute(true)]
		public TColor AlternateCalendarColor
		{
			get
			{
				TColor c = FAlternateCalendarColor;
				return c;
			}
			set
			{
				FAlternateCalendarColor = value;
			}
		}
		[DefaultValueAttribute(14599344)]
		[BrowsableAttribute(true)]
		public TColor CalendarHeaderColor
		{
			get
			{
				TColor c = FCalendarHeaderColor;
				return c;
			}
			set
			{
				FCalendarHeaderColor = value;
			}
		}
		[BrowsableAttribute(true)]
		public TIWFont CalendarFont
		{
			get
			{
				TIWFont c = ce350b34803ef7eb;
				return c;
			}
			[param: In]
			set
			{
				SetCalendarFont(value);
			}
		}
		[BrowsableAttribute(true)]
		public TIWFont CalendarHeaderFont
		{
			get
			{
				TIWFont c = a3b4c3c25d0d6948;
				return c;
			}
			[param: In]
			set
			{
				SetCalendarHeaderFont(value);
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public bool CheckerBoard
		{
			get
			{
				bool c = FCheckerBoard;
				return c;
			}
			set
			{
				FCheckerBoard = value;
			}
		}
		/// <summary>
		/// Setting this raises OnDateChange when the value differs; it does not change the shown
		/// month.
		/// </summary>
		[BrowsableAttribute(true)]
		public TDateTime SelectedDate
		{
			get
			{
				TDateTime c = FSelectedDate;
				return c;
			}
			[param: In]
			set
			{
				SetSelectedDate(value);
			}
		}
		[BrowsableAttribute(true)]
		public string FriendlyName
		{
			get
			{
				string c = base.FriendlyName;
				return c;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		/// <summary>
		/// Setting this changes the shown month, resets the selection and, outside design mode,
		/// reloads the cells.
		/// </summary>
		[BrowsableAttribute(true)]
		public TDateTime StartDate
		{
			get
			{
				TDateTime c = FStartDate;
				return c;
			}
			[param: In]
			set
			{
				SetStartDate(value);
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public bool UseLongDayNames
		{
			get
			{
				bool c = FUseLongDayNames;
				return c;
			}
			set
			{
				FUseLongDayNames = value;
			}
		}
		[SpecialName]
		public string get_CaptionToday()
		{
			string c = FCaptionToday;
			return c;
		}
		[SpecialName]
		public void set_CaptionToday(string Value)
		{
			FCaptionToday = Value;
		}
		/// <summary>
		/// Returns false; the captions are written through the custom properties in
		/// DefineProperties.
		/// </summary>
		public bool stored_CaptionToday()
		{
			bool c = false;
			return c;
		}
		[SpecialName]
		public string get_CaptionPrevious()
		{
			string c = FCaptionPrevious;
			return c;
		}
		[SpecialName]
		public void set_CaptionPrevious(string Value)
		{
			FCaptionPrevious = Value;
		}
		public bool stored_CaptionPrevious()
		{
			bool c = false;
			return c;
		}
		[SpecialName]
		public string get_CaptionNext()
		{
			string c = FCaptionNext;
			return c;
		}
		[SpecialName]
		public void set_CaptionNext(string Value)
		{
			FCaptionNext = Value;
		}
		public bool stored_CaptionNext()
		{
			bool c = false;
			return c;
		}
		[DefaultValueAttribute((short)0)]
		[BrowsableAttribute(true)]
		public TIWCalendarWeekStarts WeekStarts
		{
			get
			{
				TIWCalendarWeekStarts c = FWeekStarts;
				return c;
			}
			set
			{
				FWeekStarts = value;
			}
		}
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public TIWCalendarDateChange get_OnDateChange()
		{
			TIWCalendarDateChange c = FOnDateChange;
			return c;
		}
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public void set_OnDateChange([In] TIWCalendarDateChange Value)
		{
			SetOnDateChangeHandler(Value);
		}
		/// <summary>
		/// Holds a single handler. Add replaces any earlier one, and remove clears it only when the
		/// same delegate is passed. The accessors lock on the instance.
		/// </summary>
		public event TIWCalendarDateChange OnDateChange
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDateChange(value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnDateChange() == (object)value)
				{
					set_OnDateChange(null);
				}
			}
		}
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public TIWCalendarGetDateInformation get_OnGetDateInformation()
		{
			TIWCalendarGetDateInformation c = FOnGetDateInformation;
			return c;
		}
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public void set_OnGetDateInformation(TIWCalendarGetDateInformation Value)
		{
			FOnGetDateInformation = Value;
		}
		/// <summary>
		/// Single-handler event with the same replace-on-add and clear-on-matching-remove rules as
		/// OnDateChange.
		/// </summary>
		public event TIWCalendarGetDateInformation OnGetDateInformation
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetDateInformation(value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnGetDateInformation() == (object)value)
				{
					set_OnGetDateInformation(null);
				}
			}
		}
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public TIWCalendarGetDayNames get_OnGetDayNames()
		{
			TIWCalendarGetDayNames c = FOnGetDayNames;
			return c;
		}
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public void set_OnGetDayNames(TIWCalendarGetDayNames Value)
		{
			FOnGetDayNames = Value;
		}
		/// <summary>
		/// Single handler. Remove clears it only when the same delegate is passed.
		/// </summary>
		public event TIWCalendarGetDayNames OnGetDayNames
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetDayNames(value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnGetDayNames() == (object)value)
				{
					set_OnGetDayNames(null);
				}
			}
		}
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public TIWCalendarGetMonthName get_OnGetMonthName()
		{
			TIWCalendarGetMonthName c = FOnGetMonthName;
			return c;
		}
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public void set_OnGetMonthName(TIWCalendarGetMonthName Value)
		{
			FOnGetMonthName = Value;
		}
		/// <summary>
		/// Single handler. Remove clears it only when the same delegate is passed.
		/// </summary>
		public event TIWCalendarGetMonthName OnGetMonthName
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetMonthName(value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnGetMonthName() == (object)value)
				{
					set_OnGetMonthName(null);
				}
			}
		}
		[BrowsableAttribute(true)]
		public bool DisplayYear
		{
			get
			{
				bool c = FDisplayYear;
				return c;
			}
			set
			{
				FDisplayYear = value;
			}
		}
		/// <summary>
		/// Runs the IWCompCalendar unit's class constructor before any TIWCalendar is used.
		/// </summary>
		static TIWCalendar()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWCompCalendar.Units.IWCompCalendar).TypeHandle);
		}
		public TIWCalendar(Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// Returns the inherited submit procedure; the explicit IIWSubmitControl implementation
		/// below forwards to it.
		/// </summary>
		protected internal TSubmitProc getSubmitProc()
		{
			TSubmitProc c = base.getSubmitProc();
			return c;
		}
		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return getSubmitProc();
		}
	}
}
