/*
 * Holds a time span as a whole number of minutes and converts it to and from text. Typed text is
 * read by SetValue, using either a unit suffix or an h:mm form, and stored in FMinutes.
 * GetFormattedText and the Get helpers turn FMinutes back into minutes, h:mm, days or weeks, as
 * DisplayFormat chooses. Days and weeks are working time, set by FHoursPerDay and FDaysPerWeek.
 * InitControl sets these to 8 and 5, and the conversions divide by them. RenderHTML adds a
 * client-side validation call for the field.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl;
using IWRenderContext;
using IWHTMLTag;                
using IWGlobal.Units;
using SWStrings.Units;
using IWResourceStrings.Units;
using IWBaseHTMLControl;
using IWCompEdit;

namespace IWCompTimeEdit
{
	[TUnitName("IWCompTimeEdit")]
	public  partial class TIWTimeEdit : TIWCustomEdit
	{
		/// <summary>
		/// The stored time span in minutes; every text form is worked out from this value.
		/// </summary>
		internal Int32 FMinutes;
		/// <summary>
		/// Hours in a working day; used as a divisor when converting to days and weeks.
		/// </summary>
		internal Int32 FHoursPerDay;
		/// <summary>
		/// Days in a working week; used as a divisor when converting to weeks.
		/// </summary>
		internal Int32 FDaysPerWeek;
		internal TIWTimeDisplayFormat FDisplayFormat;
		
		internal String GetWeeks()
		{
			// A week is a working week, so with the defaults it is 60*8*5 = 2400 minutes, and 3600
			// minutes gives 1.5 weeks.
			return SysUtils.Format ("%2fw", new Object[] { (Double)(FMinutes) / (Double)checked(60 * FHoursPerDay * FDaysPerWeek) });
		}

		internal String GetDays()
		{
			// With the defaults a day is 60*8 = 480 minutes, so 720 minutes gives 1.5 days.
			return SysUtils.Format ("%2fd", new Object[] { (Double)(FMinutes) / (Double)checked(60 * FHoursPerDay) });
		}

		internal String GetHours()
		{
			Int32 Remainder;
			// Splits the total into whole hours and leftover minutes, for example 125 gives 2 with
			// a remainder of 5.
			Int32 Value = System.Math.DivRem (FMinutes, 60, out Remainder);
			String Result;
			// Minutes below 10 get a leading zero, so 125 reads "2:05" and not "2:5".
			if (Remainder > 9) {
				Result = SysUtils.Format ("%d:%d", new Object[] { Value, Remainder });
			} else {
				Result = SysUtils.Format ("%d:0%d", new Object[] { Value, Remainder });
			}
			return Result;
		}

		internal void SetMinutes([In]Int32 Value)
		{
			FMinutes = Value;
			// Writing Text keeps the edit box showing the new minute count.
			Text = GetFormattedText();
		}

		internal String GetFormattedText()
		{
			String Result;
			// Zero always gives "0", whatever DisplayFormat is.
			if (Minutes == 0) {
				Result = "0";
			} else {
				switch (FDisplayFormat) {
					case TIWTimeDisplayFormat.dfAuto:
					    // Auto uses the largest unit the value reaches; with the defaults, 30
					    // gives "30m", 90 gives "1:30", 720 gives days, and 2400 or more gives
					    // weeks.
					    if (Minutes < checked(60 * FHoursPerDay * FDaysPerWeek)) {
					        if (Minutes < checked(60 * FHoursPerDay)) {
					            if (Minutes < 60) {
					                Result = SysUtils.Format ("%dm", new Object[] { FMinutes });
					            } else {
					                Result = GetHours();
					            }
					        } else {
					            Result = GetDays();
					        }
					    } else {
					        Result = GetWeeks();
					    }
						break;
				    case TIWTimeDisplayFormat.dfMinutes:
				        Result = SysUtils.Format ("%dm", new Object[] { FMinutes });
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
					// Any format not listed gives null.
					default:
						Result = null;
						break;
				}
			}
			return Result;
		}

		static TIWTimeEdit()
		{
			// Runs the unit class's static constructor before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(IWCompTimeEdit.Units.IWCompTimeEdit).TypeHandle);
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FMinutes = 0;
			// Default working time is an 8-hour day and a 5-day week.
			FHoursPerDay = 8;
			FDaysPerWeek = 5;
			FDisplayFormat = TIWTimeDisplayFormat.dfAuto;
		}

		protected internal override void SetValue([In]String AValue)
		{
			// The base class stores the raw text first; the parsing below changes only FMinutes.
			base.SetValue(AValue);
			Boolean IsHours;
            Double Value;
            Boolean IsDays, IsWeeks, IsMinutes;
            Int32 IntVal;
			String LValue = AValue;
			try {
				// The last character picks the unit: w or W means weeks, d or D days, h, H or a
				// colon anywhere means hours, and m, M or no suffix means minutes.
				IsWeeks = ((LValue[LValue.Length - 1 + 1 - 1] == 'W') 
                    || (LValue[LValue.Length - 1 + 1 - 1] == 'w'));
				IsDays = ((LValue[LValue.Length - 1 + 1 - 1] == 'D') 
                    || (LValue[LValue.Length - 1 + 1 - 1] == 'd'));
				IsHours = (LValue[LValue.Length - 1 + 1 - 1] == 'H' || LValue[LValue.Length - 1 + 1 - 1] == 'h' 
                    || Borland.Delphi.Units.System.Pos(":", LValue) > 0);
				IsMinutes = (LValue[LValue.Length - 1] == 'M' || LValue[LValue.Length - 1] == 'm' 
                    || !(IsWeeks || IsDays || IsHours));
				// Removes the unit letter so that what remains can be parsed as a number.
				if ("WwDdHhMm".IndexOf(LValue[LValue.Length - 1]) >= 0) {
					Borland.Delphi.Units.System.Delete(ref LValue, LValue.Length, 1);
				}
				// In the colon form, the text returned by Fetch becomes IntVal (whole hours) and
				// what is left in LValue becomes Value.
				if (Borland.Delphi.Units.System.Pos(":", LValue) > 0) {
					IntVal = SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref LValue, ":", true, true));
					Value = SysUtils.StrToFloat(LValue);				}
				else if (IsHours) {
					// Decimal hours such as "1.5h" are parsed into Value; whole hours such as "2h"
					// go into IntVal.
					if (Borland.Delphi.Units.System.Pos(".", LValue) > 0) {
						IntVal = 0;
						Value = SysUtils.StrToFloat(LValue);
					} else {
						IntVal = SysUtils.StrToInt(LValue);
						Value = 0;
					}
				} 
				else {
					IntVal = 0;
					Value = SysUtils.StrToFloat(LValue);				
				}
				if (IsWeeks) {
					FMinutes = System.Convert.ToInt32(Value * FDaysPerWeek * FHoursPerDay * 60);
				}
				if (IsDays) {
					FMinutes = System.Convert.ToInt32(Value * FHoursPerDay * 60);
				}
				if (IsHours) {
					// Decimal hours are scaled directly, so 1.5 gives 90 minutes; otherwise the
					// result is IntVal*60 + Value, so "2:15" gives 135.
					if (Borland.Delphi.Units.System.Pos(".",AValue) > 0) {
						FMinutes = System.Convert.ToInt32(Value * 60);
					} else {
						FMinutes = System.Convert.ToInt32(checked(IntVal * 60) + Value);
					}
				}
				if (IsMinutes) {
					FMinutes = System.Convert.ToInt32(Value);
				}
			} catch {
				FMinutes = 0;
			}
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag Result;
			// The validation call is added only for visible controls, and its message is
			// RSInvalidTimeEditFormat filled in with FriendlyName.
			if (Visible) {
				TIWComponent40Context C = (TIWComponent40Context)AContext;
				C.AddValidation("!ValidateTimeEdit(\"" + HTMLName + "\")", 
                    SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidTimeEditFormat, new Object[] { FriendlyName }));
			}
			Result = base.RenderHTML(AContext);
			return Result;
		}

		/// <summary>
		/// Read-only forms that each use one fixed unit, whatever DisplayFormat is; they are hidden
		/// from the designer.
		/// </summary>
		[Browsable(false)]
		public String Hours
		{
			get 
			{
				return GetHours();
			}
		}

		[Browsable(false)]
		public String Days
		{
			get 
			{
				return GetDays();
			}
		}

		[Browsable(false)]
		public String Weeks
		{
			get 
			{
				return GetWeeks();
			}
		}

		/// <summary>
		/// The text as DisplayFormat would show it now.
		/// </summary>
		[Browsable(false)]
		public String Value
		{
			get 
			{
				return GetFormattedText();
			}
		}

		/// <summary>
		/// Setting this does not change Text; the new value is used at the next format or parse.
		/// </summary>
		[Browsable(true)]
		public Int32 DaysPerWeek
		{
			get
			{
				return FDaysPerWeek;
			}
			set
			{
				FDaysPerWeek = value;	
			}
		}

		[Browsable(true)]
		public Int32 HoursPerDay
		{
			get
			{
				return FHoursPerDay;
			}
			set
			{
				FHoursPerDay = value;	
			}
		}

		/// <summary>
		/// The setter goes through SetMinutes so that Text is updated too.
		/// </summary>
		[Browsable(true)]
		public Int32 Minutes
		{
			get
			{
				return FMinutes;
			}
			[param: In]
			set
			{
				SetMinutes(value);	
			}
		}

		/// <summary>
		/// Changing the format does not reformat the current Text.
		/// </summary>
		[Browsable(true)]
		public TIWTimeDisplayFormat DisplayFormat
		{
			get
			{
				return FDisplayFormat;
			}
			set
			{
				FDisplayFormat = value;	
			}
		}

		public TIWTimeEdit(Component AOwner)
			: base(AOwner)
		{
		}
	}
}
