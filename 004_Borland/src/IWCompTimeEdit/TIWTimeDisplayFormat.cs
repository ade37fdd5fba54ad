/*
 * Declares time display units from dfAuto through dfWeeks, numbered 0 to 4.
 */
namespace IWCompTimeEdit {
    public enum TIWTimeDisplayFormat : byte {
        dfAuto,
        dfMinutes,
        dfHours,
        dfDays,
        dfWeeks,
    }
}
