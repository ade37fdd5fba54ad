/*
 * Defines a byte-backed time display unit, with dfAuto at 0, then minutes through weeks at 1 to 4.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCompLabel;
using IWControl;
using IWForm;
using IWInit;
using IWRenderContext;
using IWScriptEvents;

namespace IWCompTimeEdit
{
  public enum TIWTimeDisplayFormat : byte { dfAuto, dfMinutes, dfHours, dfDays, dfWeeks };
}
