/*
 * Runs once per application domain, on first use of IWCompMemo32. Its static constructor forces
 * each listed unit type's class constructor in the given order and then calls the empty
 * Initialize.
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
using IWHTMLTag;
using IWControl32;
using IWColor;
using IWRenderContext;
using IWBaseInterfaces;
using IWBaseHTMLControl;
using IWTypes;
using IWNETFileParser;
using IWCompText32;
using SWSystem;
using IWForm32;
using IWGlobal;
using IWUtils;
using IWMarkupLanguageTag;
using IWFont;

namespace IWCompMemo32.Units
{
	public sealed class IWCompMemo32
	{
		static IWCompMemo32()
		{
			// Graphics sits between IWNETFileParser and SysUtils. Moving an entry changes which
			// unit initializes first, which matters only when one unit's class constructor reads
			// state that another sets up.
			foreach (Type unit in new Type[] {
				typeof(Borland.Delphi.Units.System),
				typeof(Borland.Vcl.Units.Classes),
				typeof(IWVCLComponent.Units.IWVCLComponent),
				typeof(IWVCLClasses.Units.IWVCLClasses),
				typeof(Borland.Vcl.Units.Controls),
				typeof(IWBaseControl.Units.IWBaseControl),
				typeof(IWHTMLTag.Units.IWHTMLTag),
				typeof(IWControl32.Units.IWControl32),
				typeof(IWColor.Units.IWColor),
				typeof(IWRenderContext.Units.IWRenderContext),
				typeof(IWBaseInterfaces.Units.IWBaseInterfaces),
				typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl),
				typeof(IWTypes.Units.IWTypes),
				typeof(IWNETFileParser.Units.IWNETFileParser),
				typeof(Borland.Vcl.Units.Graphics),
				typeof(Borland.Vcl.Units.SysUtils),
				typeof(IWCompText32.Units.IWCompText32),
				typeof(SWSystem.Units.SWSystem),
				typeof(IWForm32.Units.IWForm32),
				typeof(IWGlobal.Units.IWGlobal),
				typeof(IWUtils.Units.IWUtils),
				typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag),
				typeof(IWFont.Units.IWFont) })
			{
				RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}
			Initialize();
		}
		
		/// <summary>
		/// An outside call to Initialize first triggers the static constructor if it has not yet
		/// run. With an empty body, neither path has any further effect.
		/// </summary>
		public static void Initialize()
		{
		}
	};
}
