/*
 * Forces twenty unit types, IWGridCommon and the IWBaseWAP units among them, to initialize in
 * array order the first time IWGridsWAP is used, then calls the empty Initialize.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using IWGridCommon;
using IWControlWAP;
using IWTypes;
using IWWapTag;
using IWWAPRenderContext;
using IWBaseInterfaces;
using IWBaseWAPControl;
using IWBaseWAPInterfaces;
using SWSystem;
using IWResourceStrings;
using SWStrings;
using IWMarkupLanguageTag;
using IWBaseRenderContext;
using IWApplication;
using IWVCLBaseControl;

namespace IWGridsWAP.Units
{
	public sealed class IWGridsWAP
	{
		static IWGridsWAP()
		{
			// The runtime serializes type initialization. If two threads touch IWGridsWAP at once,
			// one runs this loop and the other waits until it finishes.
			foreach (Type unit in new Type[] {
				typeof(Borland.Delphi.Units.System),
				typeof(Borland.Vcl.Units.Classes),
				typeof(Borland.Vcl.Units.Controls),
				typeof(Borland.Vcl.Units.Graphics),
				typeof(IWGridCommon.Units.IWGridCommon),
				typeof(IWControlWAP.Units.IWControlWAP),
				typeof(IWTypes.Units.IWTypes),
				typeof(IWWapTag.Units.IWWapTag),
				typeof(IWWAPRenderContext.Units.IWWAPRenderContext),
				typeof(IWBaseInterfaces.Units.IWBaseInterfaces),
				typeof(IWBaseWAPControl.Units.IWBaseWAPControl),
				typeof(IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces),
				typeof(SWSystem.Units.SWSystem),
				typeof(Borland.Vcl.Units.SysUtils),
				typeof(IWResourceStrings.Units.IWResourceStrings),
				typeof(SWStrings.Units.SWStrings),
				typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag),
				typeof(IWBaseRenderContext.Units.IWBaseRenderContext),
				typeof(IWApplication.Units.IWApplication),
				typeof(IWVCLBaseControl.Units.IWVCLBaseControl) })
			{
				RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}
			// Initialize is called only after every listed unit has been forced. Code added to it
			// can rely on those units being initialized, except a unit caught in an initialization
			// cycle.
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	};
}
