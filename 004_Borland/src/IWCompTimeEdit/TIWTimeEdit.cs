/*
 * Shows and parses a duration held as a whole number of minutes in a web edit box, using
 * working-time units: a day is HoursPerDay hours and a week is DaysPerWeek days (8 and 5 by
 * default). GetValue picks a unit from DisplayFormat and builds the text from GetHours, GetDays or
 * GetWeeks, and setting Minutes writes that text into Text. SetValue works the other way: it reads
 * a unit from the last character of the entered text, parses the number and stores truncated
 * minutes, and any parse or overflow error leaves zero. RenderHTML also registers a client-side
 * ValidateTimeEdit check for the field while it is visible.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SWStrings;
using IWCompTimeEdit;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWTemplateProcessorCoolJS;
using IWTemplateProcessor;
using IWURLController;
using IWGlobal;
using InterfaceControls;
using IWServerControllerBase;
using IWTypes;
using IWLayoutMgrForm;
using IWApplication;
using IWTemplateProcessorHTML40;
using IWRLParamsEditorBase;
using DB;
using IWDBFormLetterTextParserBase;
using IWUserSessionBase;
using IWUserSessionRegBase;
using IWBaseControl;
using IWUserSessionClasses;
using IWDBFormLetterTextParser;
using IWCGITypes;
using IWFormGenerator;
using IWDataStringRequest;
using IWBaseStyleComp;
using IWControl;
using IWRenderContext;
using ComponentDesigner;
using Borland.Vcl.Design.DesignIntf;
using InterAppCom;
namespace IWCompTimeEdit
{
//-------------------------------------------------------------
// Types
//-------------------------------------------------------------
[TUnitName("IWCompTimeEdit")]
public partial class TIWTimeEdit : IWCompEdit.TIWCustomEdit
 {
  /// <summary>
  /// The stored duration in whole minutes; all the formatted views and the dfAuto thresholds are
  /// derived from it.
  /// </summary>
  internal int FMinutes;
  internal int FHoursPerDay;
  internal int FDaysPerWeek;
  internal TIWTimeDisplayFormat FDisplayFormat;
  internal string GetWeeks()
   {
    string Result;
    // Fractional weeks, e.g. 4800 minutes with 8-hour days and 5-day weeks is 4800 / 2400 = 2
    // weeks; checked makes an oversized product throw instead of wrapping.
    Result = SysUtils.Format("%2fw", new object[] {(double)(FMinutes) / (double)(checked(60 * FHoursPerDay * FDaysPerWeek))});
    return Result;
   }
  internal string GetDays()
   {
    string Result;
    // Fractional days, e.g. 600 minutes over 60 * 8 = 480 is 1.25 days.
    Result = SysUtils.Format("%2fd", new object[] {(double)(FMinutes) / (double)(checked(60 * FHoursPerDay))});
    return Result;
   }
  internal string GetHours()
   {
    string Result;
    int m;
    int h;
    // Integer division splits off whole hours; m is what is left, e.g. 125 gives h = 2 and m = 5.
    h = FMinutes / 60 /* trunc */;
    m = FMinutes - (int)((double)(h) * (double)60);
    // Minutes below 10 get a leading zero so 125 shows as 2:05 rather than 2:5.
    if ( m > 9 )
     {
      Result = SysUtils.Format("%d:%d", new object[] {h, m});
     }
    else
     {
      Result = SysUtils.Format("%d:0%d", new object[] {h, m});
     }
    return Result;
   }
  internal void Set_FMinutes([In] int Value)
   {
    FMinutes = Value;
    // Reformatting here keeps the edit box text in step with the new minute count.
    Text = GetValue();
   }
  internal string GetValue()
   {
    string Result = null;
    if ( Minutes == 0 )
     {
       Result = StringLiteral145;
     }
    else
     {
      // dfAuto uses the largest unit the value has reached; with defaults 45 gives minutes, 90
      // gives 1:30, 600 gives days and 2400 or more gives weeks.
      switch (FDisplayFormat)
       {
         case TIWTimeDisplayFormat.dfAuto:
           if ( Minutes < checked(60 * FHoursPerDay * FDaysPerWeek) )
            {
             if ( Minutes < checked(60 * FHoursPerDay) )
              {
               if ( Minutes < 60 )
                {
                  Result = SysUtils.Format("%dm", new object[] {FMinutes});
                }
               else
                {
                  Result = GetHours();
                }
               break;
              }
             Result = GetDays();
             break;
            }
           Result = GetWeeks();
           break;
         case TIWTimeDisplayFormat.dfMinutes:
           Result = SysUtils.Format("%dm", new object[] {FMinutes});
           break;
         case TIWTimeDisplayFormat.dfHours:
           Result = GetHours();
           break;
         case TIWTimeDisplayFormat.dfDays:
           Result = GetDays();
           break;
         case TIWTimeDisplayFormat.dfWeeks:
           Result = GetWeeks();
           break;
      }
     }
    return Result;
   }
  protected internal override void InitControl()
   {
    base.InitControl();
    // Defaults: zero minutes, 8-hour days, 5-day weeks and automatic unit choice.
    FMinutes = 0;
    FHoursPerDay = 8;
    FDaysPerWeek = 5;
    FDisplayFormat = TIWTimeDisplayFormat.dfAuto;
   }
  protected internal override void SetValue([In] string AValue)
   {
    // The base class gets the raw text first; the parse below then replaces FMinutes.
    base.SetValue(AValue);
    bool doWeeks;
    bool doDays;
    bool doHours;
    bool doMinutes;
    double rem;
    int hrs;
    string s;
    char last;
    try
     {
       s = AValue;
       // An empty string throws here, and the catch turns it into zero minutes.
       last = s[s.Length - 1];
       doWeeks = (last == 'W') || (last == 'w');
       doDays = (last == 'D') || (last == 'd');
       doHours = (last == 'H') || (last == 'h') || (Borland.Delphi.Units.System.Pos(":", s) > 0);
       // Text with no unit letter and no colon counts as minutes. A colon together with a w, d or
       // m suffix sets two flags; each matching branch below then assigns FMinutes in turn and the
       // last one wins.
       doMinutes = (last == 'M') || (last == 'm') || !(doWeeks || doDays || doHours);
       switch (last)
        {
          case 'H':
          case 'D':
          case 'W':
          case 'M':
          case 'h':
          case 'd':
          case 'w':
          case 'm':
            // The unit letter is removed so only the number is left to parse.
            s = s.Remove(s.Length - 1, 1);
            break;
        }
       if ( Borland.Delphi.Units.System.Pos(StringLiteral146, s) > 0 )
        {
          //Fetch the hours.
          hrs = SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref s, StringLiteral147, true, true));
          // After Fetch has taken the hour part off the front of s, the rest is parsed as a float
          // remainder.
          rem = SysUtils.StrToFloat(s);
         }
       else
        {
          // Plain hours with no decimal point parse as an integer, e.g. "3h" gives hrs = 3 and rem
          // = 0.
          if ( doHours && (Borland.Delphi.Units.System.Pos(".", s) == 0) )
           {
            hrs = (int)(SysUtils.StrToInt(s));
            rem = (double)(0);
           }
          else
           {
            hrs = (int)(0);
            rem = SysUtils.StrToFloat(s);
           }
        }
       if ( doWeeks )
        {
          // e.g. "1.5w" with defaults is 1.5 * 5 * 8 * 60 = 3600 minutes.
          FMinutes = checked((int)System.Math.Truncate(rem * (double)(DaysPerWeek) * (double)(HoursPerDay) * (double)(60)));
        }
       if ( doDays )
        {
          // e.g. "2d" with 8-hour days is 2 * 8 * 60 = 960 minutes.
          FMinutes = checked((int)System.Math.Truncate(rem * (double)(HoursPerDay) * (double)(60)));
        }
       if ( doHours )
        {
          // A decimal hour value is scaled directly, e.g. "1.5h" gives 90 minutes; otherwise whole
          // hours times 60 are added to rem.
          if ( Borland.Delphi.Units.System.Pos(".", AValue) > 0 )
           {
             FMinutes = checked((int)System.Math.Truncate(rem * (double)(60)));
           }
          else
           {
             FMinutes = checked((int)System.Math.Truncate((double)(checked(hrs * 60)) + rem));
           }
        }
       if ( doMinutes )
        {
          FMinutes = checked((int)System.Math.Truncate(rem));
        }
     }
    catch ( Exception )
     {
       // Any conversion or overflow failure in the block above leaves the value at zero minutes.
       FMinutes = (int)(0);
     }
   }
  public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
   {
    TIWHTMLTag Result;
    // Hidden controls get no client-side check; the error text is formatted with FriendlyName and
    // escaped as a JavaScript string literal.
    if ( Visible )
     {
      ((TIWComponent40Context) AContext).AddValidation("!ValidateTimeEdit(\"" + HTMLName + StringLiteral148, IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(this, SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidTimeEditFormat, new object[] {FriendlyName})));
     }
    Result = base.RenderHTML(AContext);
    return Result;
   }
  /// <summary>
  /// Read-only computed views, hidden from the designer; each read formats the current FMinutes
  /// again.
  /// </summary>
  [Browsable(false)]
  public string Hours
   {
    get
     {
      string Result;
      Result = GetHours();
      return Result;
    }
   }
  [Browsable(false)]
  public string Days
   {
    get
     {
      string Result;
      Result = GetDays();
      return Result;
    }
   }
  [Browsable(false)]
  public string Weeks
   {
    get
     {
      string Result;
      Result = GetWeeks();
      return Result;
    }
   }
  [Browsable(false)]
  public string Value
   {
    get
     {
      string Result;
      Result = GetValue();
      return Result;
    }
   }
  /// <summary>
  /// Changing DaysPerWeek or HoursPerDay affects later formatting and parsing, but Text stays as it
  /// is until Minutes is set again.
  /// </summary>
  [Browsable(true)]
  public int DaysPerWeek
   {
    get
     {
      int Result;
      Result = FDaysPerWeek;
      return Result;
    }
    set
     {
        FDaysPerWeek = value;
    }
   }
  [Browsable(true)]
  public int HoursPerDay
   {
    get
     {
      int Result;
      Result = FHoursPerDay;
      return Result;
    }
    set
     {
        FHoursPerDay = value;
    }
   }
  [Browsable(true)]
  public int Minutes
   {
    get
     {
      int Result;
      Result = FMinutes;
      return Result;
    }
    set
     {
        // Goes through Set_FMinutes so that Text is refreshed as well.
        Set_FMinutes(value);
    }
   }
  [Browsable(true)]
  public TIWTimeDisplayFormat DisplayFormat
   {
    get
     {
      TIWTimeDisplayFormat Result;
      Result = FDisplayFormat;
      return Result;
    }
    set
     {
        FDisplayFormat = value;
    }
   }

 static TIWTimeEdit()
  {
   // Makes the unit-level class constructor run before this type is used.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompTimeEdit.Units.IWCompTimeEdit).TypeHandle);
  }

public TIWTimeEdit(System.ComponentModel.Component AOwner):base(AOwner)
 {
 }


}
}
