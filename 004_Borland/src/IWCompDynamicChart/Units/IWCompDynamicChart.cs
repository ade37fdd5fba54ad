/*
 * Readies a fixed set of unit types and then hands the chart's script file to TIWServer. The first
 * touch of any static member of IWCompDynamicChart runs its static constructor. That constructor
 * forces each listed unit type's class constructor, in array order, and then calls Initialize,
 * which passes one key and one path to TIWServer.AddInternalFile.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using IWNetComponent;
using IWNetClasses;
using IWControl;
using IWForm;
using IWCompDynamicChartLegend;
using IWClientSideDatasetBase;
using IWHTMLTag;
using IWRenderContext;
using IWBaseInterfaces;
using IWVCLBaseControl;
using IWGlobal;
using IWResourceStrings;
using IWTypes;
using IWKlooch;
using IWServer;
using IWException;
using SWSystem;
using IWBaseHTMLControl;
using IWMarkupLanguageTag;
using InException;

namespace IWCompDynamicChart.Units
{
	public sealed class IWCompDynamicChart
	{
		static IWCompDynamicChart()
		{
			// The array order is the order in which these units first initialize. The runtime runs
			// each class constructor at most once per application domain, so units already
			// initialized elsewhere are skipped.
			foreach (Type unit in new Type[] {
				typeof(Borland.Delphi.Units.System),
				typeof(Borland.Vcl.Units.Classes),
				typeof(IWNetComponent.Units.IWNetComponent),
				typeof(IWNetClasses.Units.IWNetClasses),
				typeof(IWControl.Units.IWControl),
				typeof(IWForm.Units.IWForm),
				typeof(IWCompDynamicChartLegend.Units.IWCompDynamicChartLegend),
				typeof(IWClientSideDatasetBase.Units.IWClientSideDatasetBase),
				typeof(IWHTMLTag.Units.IWHTMLTag),
				typeof(IWRenderContext.Units.IWRenderContext),
				typeof(IWBaseInterfaces.Units.IWBaseInterfaces),
				typeof(Borland.Vcl.Units.Controls),
				typeof(IWVCLBaseControl.Units.IWVCLBaseControl),
				typeof(IWGlobal.Units.IWGlobal),
				typeof(IWResourceStrings.Units.IWResourceStrings),
				typeof(IWTypes.Units.IWTypes),
				typeof(IWKlooch.Units.IWKlooch),
				typeof(IWServer.Units.IWServer),
				typeof(IWException.Units.IWException),
				typeof(Borland.Vcl.Units.SysUtils),
				typeof(SWSystem.Units.SWSystem),
				typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl),
				typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag),
				typeof(InException.Units.InException) })
			{
				RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}
			// Initialize runs last, so the IWServer unit forced above has already been initialized
			// when AddInternalFile is called.
			Initialize();
		}
		
		/// <summary>
		/// A direct outside call first triggers the static constructor, which calls Initialize
		/// itself. On that first call the body runs twice, and AddInternalFile receives the same
		/// pair twice.
		/// </summary>
		public static void Initialize()
		{
			TIWServer.AddInternalFile(string.Intern("IW_JS_IWDynamicChartScript"), string.Intern("/js/IWDynamicChartScript.js"));
		}
	};
}
