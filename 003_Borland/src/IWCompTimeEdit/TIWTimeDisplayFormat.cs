using Borland.Delphi;
using Borland.Vcl;
using IWAXInterfaces;
using IWBaseFont;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCompLabel;
using IWControl;
using IWForm;
using IWHTMLConst;
using IWInit;
using IWNudge;
using IWProcs;
using IWRenderContext;
using IWScriptEvents;

namespace IWCompTimeEdit
{
  /// <summary>
  /// dfAuto = 0 is the default. Reordering changes saved values.
  /// </summary>
  public enum TIWTimeDisplayFormat : byte { dfAuto, dfMinutes, dfHours, dfDays, dfWeeks };
}
