/*
 * Prepares a fixed set of unit types and does no work of its own. The static constructor forces
 * each listed type's class constructor in array order, then calls Initialize, whose body is empty.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using IWHTMLTag;
using IWControl;
using IWRenderContext;
using IWTypes;
using IWException;
using IWGlobal;
using IWKlooch;
using IWResourceStrings;
using InException;
using IWMarkupLanguageTag;
using IWBaseHTMLControl;

namespace IWCompDynamicChartLegend.Units
{
	public sealed class IWCompDynamicChartLegend
	{
		static IWCompDynamicChartLegend()
		{
			// If any of these class constructors throws, the exception escapes this static
			// constructor. IWCompDynamicChartLegend then cannot be used for the rest of the
			// application domain.
			foreach (Type unit in new Type[] {
				typeof(Borland.Delphi.Units.System),
				typeof(Borland.Vcl.Units.Classes),
				typeof(IWHTMLTag.Units.IWHTMLTag),
				typeof(IWControl.Units.IWControl),
				typeof(IWRenderContext.Units.IWRenderContext),
				typeof(IWTypes.Units.IWTypes),
				typeof(IWException.Units.IWException),
				typeof(IWGlobal.Units.IWGlobal),
				typeof(IWKlooch.Units.IWKlooch),
				typeof(IWResourceStrings.Units.IWResourceStrings),
				typeof(Borland.Vcl.Units.SysUtils),
				typeof(InException.Units.InException),
				typeof(Borland.Vcl.Units.Controls),
				typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag),
				typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl) })
			{
				RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	};
}
