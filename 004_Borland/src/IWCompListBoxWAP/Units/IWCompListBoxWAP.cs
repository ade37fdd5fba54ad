/*
 * Forces the class constructors of a list of unit types to run, in array order, the first time any
 * static member of IWCompListBoxWAP is touched. It then calls Initialize, which is empty. The only
 * result is that every listed unit has been initialized.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using IWVCLComponent;
using IWVCLClasses;
using IWBaseControl;
using IWControlWAP;
using IWBaseWAPInterfaces;
using IWBaseRenderContext;
using IWWapTag;
using IWBaseComponent;
using IWBaseInterfaces;
using IWMarkupLanguageTag;
using IWBaseWAPControl;
using IWWAPRenderContext;
using IWVCLBaseControl;
using IWNETFileParser;
using IWCompLabelWAP;
using IWTypes;
using SWStrings;
using SWSystem;

namespace IWCompListBoxWAP.Units
{
	public sealed class IWCompListBoxWAP
	{
		static IWCompListBoxWAP()
		{
			// Several entries, such as SWSystem and IWTypes, also appear in the other units'
			// lists. The runtime runs each class constructor at most once, so a repeat costs only
			// the call.
			foreach (Type unit in new Type[] {
				typeof(Borland.Delphi.Units.System),
				typeof(Borland.Vcl.Units.Classes),
				typeof(IWVCLComponent.Units.IWVCLComponent),
				typeof(IWVCLClasses.Units.IWVCLClasses),
				typeof(Borland.Vcl.Units.Controls),
				typeof(IWControlWAP.Units.IWControlWAP),
				typeof(IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces),
				typeof(IWBaseControl.Units.IWBaseControl),
				typeof(IWBaseRenderContext.Units.IWBaseRenderContext),
				typeof(IWWapTag.Units.IWWapTag),
				typeof(IWBaseComponent.Units.IWBaseComponent),
				typeof(IWBaseInterfaces.Units.IWBaseInterfaces),
				typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag),
				typeof(IWTypes.Units.IWTypes),
				typeof(IWBaseWAPControl.Units.IWBaseWAPControl),
				typeof(IWWAPRenderContext.Units.IWWAPRenderContext),
				typeof(IWVCLBaseControl.Units.IWVCLBaseControl),
				typeof(IWNETFileParser.Units.IWNETFileParser),
				typeof(Borland.Vcl.Units.SysUtils),
				typeof(IWCompLabelWAP.Units.IWCompLabelWAP),
				typeof(SWStrings.Units.SWStrings),
				typeof(SWSystem.Units.SWSystem) })
			{
				// If a listed type's class constructor is already running on the same thread, as
				// in a cycle of units that force each other, this call returns at once instead of
				// waiting. That unit may then still be only partly initialized here.
				RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	};
}
