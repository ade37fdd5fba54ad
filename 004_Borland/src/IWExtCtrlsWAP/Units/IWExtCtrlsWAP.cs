/*
 * Brings a list of unit types to an initialized state on first use of IWExtCtrlsWAP. The static
 * constructor forces each type's class constructor in array order and then calls Initialize, which
 * does nothing.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using IWVCLComponent;
using IWVCLClasses;
using IWBaseControl;
using IWControlWAP;
using IWTypes;
using IWFileReference;
using IWWapTag;
using IWGlobal;
using IWRenderContext;
using IWJpegOptions;
using IWBaseInterfaces;
using IWBaseWAPControl;
using IWWAPRenderContext;
using IWUtils;
using IWVCLBaseControl;
using IWServerControllerBase;
using SWSystem;
using IWMarkupLanguageTag;

namespace IWExtCtrlsWAP.Units
{
	public sealed class IWExtCtrlsWAP
	{
		static IWExtCtrlsWAP()
		{
			// Each typeof here only names a unit type. Taking its type handle does not run its
			// static constructor; the RunClassConstructor call below does that.
			foreach (Type unit in new Type[] {
				typeof(Borland.Delphi.Units.System),
				typeof(Borland.Vcl.Units.Classes),
				typeof(IWVCLComponent.Units.IWVCLComponent),
				typeof(IWVCLClasses.Units.IWVCLClasses),
				typeof(Borland.Vcl.Units.Graphics),
				typeof(Borland.Vcl.Units.SysUtils),
				typeof(IWBaseControl.Units.IWBaseControl),
				typeof(IWControlWAP.Units.IWControlWAP),
				typeof(IWTypes.Units.IWTypes),
				typeof(IWFileReference.Units.IWFileReference),
				typeof(IWWapTag.Units.IWWapTag),
				typeof(IWGlobal.Units.IWGlobal),
				typeof(IWRenderContext.Units.IWRenderContext),
				typeof(IWJpegOptions.Units.IWJpegOptions),
				typeof(IWBaseInterfaces.Units.IWBaseInterfaces),
				typeof(IWBaseWAPControl.Units.IWBaseWAPControl),
				typeof(IWWAPRenderContext.Units.IWWAPRenderContext),
				typeof(IWUtils.Units.IWUtils),
				typeof(Borland.Vcl.Units.Controls),
				typeof(IWVCLBaseControl.Units.IWVCLBaseControl),
				typeof(IWServerControllerBase.Units.IWServerControllerBase),
				typeof(SWSystem.Units.SWSystem),
				typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag) })
			{
				// RunClassConstructor does nothing for a type that is already initialized. Any
				// failure in a class constructor surfaces as TypeInitializationException, which
				// then aborts this static constructor.
				RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	};
}
