/*
 * Declares calendar event delegates and the week-start enum.
 */
namespace IWCompCalendar {
    public delegate void TIWCalendarDateChange(Borland.Delphi.TDateTime ADate);
    public delegate void TIWCalendarGetDateInformation(Borland.Delphi.TDateTime ADate, Borland.Vcl.TStrings VInformation);
    public delegate void TIWCalendarGetDayNames(ref string Sunday, ref string Monday, ref string Tuesday, ref string Wednesday, ref string Thursday, ref string Friday, ref string Saturday);
    public delegate void TIWCalendarGetMonthName(int MonthNumber, ref string MonthName);
    /// <summary>
    /// wsMonday is 0 and wsSunday is 6, while in System.DayOfWeek Sunday is 0, so a direct cast
    /// between the two shifts the day.
    /// </summary>
    public enum TIWCalendarWeekStarts : byte {
        wsMonday,
        wsTuesday,
        wsWednesday,
        wsThursday,
        wsFriday,
        wsSaturday,
        wsSunday,
    }
}
