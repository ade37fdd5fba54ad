/*
 * Declares callback types for a date change, per-date information, and day and month names, plus a
 * byte-backed week-start enum running from wsMonday at 0 to wsSunday at 6.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWCompLabel;
using IWControl;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWCompCalendar
{
  public delegate void TIWCalendarDateChange(TDateTime ADate);
  public delegate void TIWCalendarGetDateInformation(TDateTime ADate, TStrings VInformation);
  /// <summary>
  /// Each name is passed by ref, so a handler can overwrite any subset of them and the rest keep
  /// the values the caller passed in.
  /// </summary>
  public delegate void TIWCalendarGetDayNames(ref string Sunday, ref string Monday, ref string Tuesday, ref string Wednesday, ref string Thursday, ref string Friday, ref string Saturday);
  public delegate void TIWCalendarGetMonthName(int MonthNumber, ref string MonthName);

  public enum TIWCalendarWeekStarts : byte
  {
    wsMonday, wsTuesday, wsWednesday, wsThursday, wsFriday,
    wsSaturday, wsSunday
  }
}
