/*
 * Renders a chart as an empty named DIV plus client script. The page gets global arrays for column
 * names, data rows and colour strings, and an init step that builds a DynChart object over that
 * DIV and draws it. Data, the optional Legend, the Colors list, ValuesInBars and the
 * VertData/HorzData strings are read only when RenderHTML runs, so changes take effect on the next
 * render. InitControl must run before Colors is used, because it creates the list that the setter
 * copies into, and Destroy frees that list. Notification stops Legend from pointing at a removed
 * legend component.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWControl;
using IWClientSideDatasetBase;
using IWCompDynamicChartLegend;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWNetClasses;
using IWRenderContext;
namespace IWCompDynamicChart
{
	[TUnitName("IWCompDynamicChart")]
	public partial class TIWCustomDynamicChart : IWControl.TIWCustomControl 
	{
		/// <summary>
		/// Owned list of colour strings. InitControl creates it and fills it with five defaults,
		/// and it is emitted in order as the client-side colour array.
		/// </summary>
		protected internal IWNetClasses.TDotNetStringList FColors;
		protected internal IWClientSideDatasetBase.TIWClientSideDatasetBase FData;
		/// <summary>
		/// Inserted verbatim between double quotes as the horizontal argument of the client
		/// DynChart call; VertData is the vertical counterpart.
		/// </summary>
		protected internal string FHorzData;
		/// <summary>
		/// Optional legend. When set, its HTMLName and Width are passed to the client chart;
		/// otherwise the script passes undefined.
		/// </summary>
		protected internal IWCompDynamicChartLegend.TIWCustomDynamicChartLegend FLegend;
		protected internal bool FValuesInBars;
		protected internal string FVertData;

		public TIWCustomDynamicChart(System.ComponentModel.Component AOwner) : base(AOwner) 
		{
		}

		static TIWCustomDynamicChart()
		{
			// Forces the unit-level class constructor to run first, so whatever it initialises is
			// in place before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompDynamicChart.Units.IWCompDynamicChart).TypeHandle);
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) 
		{
			base.Notification(AComponent, AOperation);
			// Drops the reference when the legend component is removed, so a later render does not
			// emit script for a legend that no longer exists.
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.ReferenceEquals(AComponent, Legend)) 
			{
				Legend = null;
			}
		}
		protected internal void SetColors(IWNetClasses.TDotNetStringList AValue) 
		{
			// Copies the items into the existing list rather than storing AValue, so the control
			// keeps ownership of FColors and the caller keeps its own list. FColors must already
			// exist from InitControl.
			FColors.Assign(AValue);
		}
		protected internal override void InitControl() 
		{
			base.InitControl();
			// The license check comes first: if it fails, Toss raises and none of the fields below
			// are created.
			if (! IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laDynChart)) 
			{
				InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, "Dynamic Charts are not available in this edition of IntraWeb");
			}
			base.RenderSize = true;
			FColors = new IWNetClasses.TDotNetStringList();
			IWNetClasses.TDotNetStringList TempList = FColors;
			// Default palette of five colours, in this order; the client chart receives them as
			// its colour array.
			TempList.Add(IWResourceStrings.Units.IWResourceStrings.RSColorRed);
			TempList.Add(IWResourceStrings.Units.IWResourceStrings.RSColorBlue);
			TempList.Add(IWResourceStrings.Units.IWResourceStrings.RSColorGreen);
			TempList.Add(IWResourceStrings.Units.IWResourceStrings.RSColorYellow);
			TempList.Add(IWResourceStrings.Units.IWResourceStrings.RSColorBrown);
			ValuesInBars = true;
			base.Width = (int) 250;
			base.Height = (int) 250;
		}
		public override void Destroy() 
		{
			// Disposed_ makes the teardown run once; FreeAndNil leaves FColors null afterwards.
			if (! Disposed_) 
			{
				object TempColors = FColors;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempColors);
				FColors = TempColors as IWNetClasses.TDotNetStringList;
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) 
		{
			IWRenderContext.TIWComponent40Context Context;
			string LScript;
			
			IWHTMLTag.TIWHTMLTag __result = null;
			
			// Without a dataset nothing is rendered and the method returns null, so callers must
			// handle a null tag.
			if (this.Data != null) 
			{
				// Builds the constructor call from the element found by HTMLName, the three global
				// arrays declared further down, and the vertical and horizontal strings. For
				// HTMLName Chart1 it begins GChart1 = new DynChart(IWTop().FindElem("Chart1"),
				// Chart1_data, Chart1_colnames, Chart1_colors,
				LScript = "G" + base.HTMLName + " = new DynChart(IWTop().FindElem(\"" + base.HTMLName + "\"), " + base.HTMLName + "_data" + ", " + base.HTMLName + "_colnames" + ", " + base.HTMLName + "_colors, \"" + this.VertData + "\", \"" + this.HorzData + "\"";
				if (this.Legend != null) 
				{
					LScript = LScript + ", new DynChartLegend(IWTop().FindElem(\"" + this.Legend.HTMLName + "\"), " + Borland.Vcl.Units.SysUtils.IntToStr(this.Legend.Width) + ")";
				}
				else 
				{
					LScript = LScript + ", undefined";
				}
				// Closes the call with a fixed "Sum" argument, then sets ValuesInBars as a literal
				// true or false on the G-prefixed global and calls Draw.
				LScript = LScript + ", \"Sum\"" + ");" + "\r\n" + "G" + base.HTMLName + ".ValuesInBars = " + SWSystem.Units.SWSystem.iif(this.ValuesInBars, "true", "false") + ";" + "\r\n" + "G" + base.HTMLName + ".Draw();" + "\r\n";
				// The cast assumes the render context is a TIWComponent40Context; any other
				// context type throws InvalidCastException here.
				Context = (IWRenderContext.TIWComponent40Context)(AContext);
				Context.AddToInitProc(LScript);
				string TempScript = "";
				// Declares the column-name and data variables that the init script refers to.
				// RenderData is handed the _data name so both sides use the same identifier.
				TempScript = TempScript + "var " + base.HTMLName + "_colnames = " + this.Data.RenderColNames() + ";" + "\r\n" + this.Data.RenderData(base.HTMLName + "_data");
				TempScript = TempScript + "var " + base.HTMLName + "_colors = [" + "\r\n";
				// Emits each colour quoted and comma-separated, with no comma after the last one.
				// For Colors a, b the array reads ['a',\r\n'b'\r\n]; an empty list gives an empty
				// array.
				for (int i = 0; i <= this.Colors.Count - 1; i++) 
				{
					TempScript = TempScript + "'" + this.Colors[i] + "'" + SWSystem.Units.SWSystem.iif((i < this.Colors.Count - 1), ",\r\n", "");
				}
				TempScript = TempScript + "];" + "\r\n";
				// The declarations go in through AddToJavaScriptOnce, kept apart from the init
				// code built above that refers to these names.
				Context.AddToJavaScriptOnce(TempScript);
				Context.AddScriptFile("/js/IWChart.js");
				__result = new IWHTMLTag.TIWHTMLTag("DIV", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
				try 
				{
					__result.AddStringParam("NAME", base.HTMLName);
					// Height and width go into the inline style as bare numbers taken from the
					// control's size, which is 250 by 250 unless changed.
					__result.AddStringParam("STYLE", "height:" + Borland.Vcl.Units.SysUtils.IntToStr(base.Height) + ";width:" + Borland.Vcl.Units.SysUtils.IntToStr(base.Width) + ";");
					__result.Contents.AddText("&nbsp;", false);
				}
				catch (Exception L__exception)
				{
					// On failure the partly built tag is freed. The exception is unwrapped if the
					// runtime wrapped a non-Exception object, recorded in ExceptObject, and then
					// rethrown unchanged.
					object StopException = L__exception is System.Runtime.CompilerServices.RuntimeWrappedException?((System.Runtime.CompilerServices.RuntimeWrappedException) L__exception).WrappedException:L__exception;
					Borland.Delphi.Units.System.ExceptObject = StopException;
					object TempTag = __result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempTag);
					__result = TempTag as IWHTMLTag.TIWHTMLTag;
					throw;
				}
			}
			return __result;
		}
		
		/// <summary>
		/// The getter returns the live list, so editing it changes what the next render emits; the
		/// setter copies through SetColors.
		/// </summary>
		[Browsable(true)]
		public IWNetClasses.TDotNetStringList Colors 
		{
			get 
			{
				return FColors;
			}
			set 
			{ SetColors(value); }
		}
		
		[Browsable(true)]
		public IWClientSideDatasetBase.TIWClientSideDatasetBase Data 
		{
			get 
			{
				return FData;
			}
			set 
			{ FData = value; }
		}
		
		[Browsable(true)]
		public string HorzData 
		{
			get 
			{
				return FHorzData;
			}
			set 
			{ FHorzData = value; }
		}
		
		[Browsable(true)]
		public IWCompDynamicChartLegend.TIWCustomDynamicChartLegend Legend 
		{
			get 
			{
				return FLegend;
			}
			set 
			{ FLegend = value; }
		}
		
		/// <summary>
		/// Set to true in InitControl and rendered as the literal true or false in the client
		/// script.
		/// </summary>
		[Browsable(true)]
		public bool ValuesInBars 
		{
			get 
			{
				return FValuesInBars;
			}
			set 
			{ FValuesInBars = value; }
		}
		
		[Browsable(true)]
		public string VertData 
		{
			get 
			{
				return FVertData;
			}
			set 
			{ FVertData = value; }
		}

	}
	[TUnitName("IWCompDynamicChart")]
	public partial class TIWDynamicChart : TIWCustomDynamicChart 
	{
		public TIWDynamicChart(System.ComponentModel.Component AOwner) : base(AOwner) 
		{
		}
		
		/// <summary>
		/// Republishes the inherited FriendlyName; all chart behaviour comes from
		/// TIWCustomDynamicChart.
		/// </summary>
		[Browsable(true)]
		public string FriendlyName 
		{
			get 
			{
				return base.FriendlyName;
			}
			set 
			{ base.FriendlyName = value; }
		}
	}
}
