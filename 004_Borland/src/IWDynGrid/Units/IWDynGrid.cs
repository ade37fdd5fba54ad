/*
 * Initializes the units a grid needs and hands three script files to TIWServer. On first use of
 * IWDynGrid, the static constructor forces the class constructors of the 33 listed unit types in
 * array order. It then calls Initialize, which makes three TIWServer.AddInternalFile calls, each
 * pairing a key with a path under /js/.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Graphics;
using IWNetComponent;
using IWNetClasses;
using IWControl;
using IWGrids;
using IWFont;
using IWTypes;
using IWClientSideDatasetBase;
using IWForm;
using IWServer;
using SWSystem;
using IWHTMLTag;
using IWGridCommon;
using IWColor;
using IWRenderContext;
using IWVCLBaseControl;
using IWGlobal;
using IWResourceStrings;
using IWKlooch;
using IWException;
using IWServerControllerBase;
using IWAppForm;
using IWApplication;
using InException;
using IWBaseComponent;
using IWBaseHTMLControl;
using IWBaseRenderContext;
using IWMarkupLanguageTag;
using IWBaseHTMLComponent;

namespace IWDynGrid.Units
{
	public sealed class IWDynGrid
	{
		static IWDynGrid()
		{
			// IWServer comes before IWGridCommon and the later units, and before Initialize, so
			// the server unit has been initialized by the time the files are added.
			foreach (Type unit in new Type[] {
				typeof(Borland.Delphi.Units.System),
				typeof(Borland.Vcl.Units.Classes),
				typeof(Borland.Vcl.Units.SysUtils),
				typeof(IWNetComponent.Units.IWNetComponent),
				typeof(IWNetClasses.Units.IWNetClasses),
				typeof(Borland.Vcl.Units.Graphics),
				typeof(IWControl.Units.IWControl),
				typeof(IWGrids.Units.IWGrids),
				typeof(IWFont.Units.IWFont),
				typeof(IWTypes.Units.IWTypes),
				typeof(IWClientSideDatasetBase.Units.IWClientSideDatasetBase),
				typeof(IWForm.Units.IWForm),
				typeof(IWServer.Units.IWServer),
				typeof(SWSystem.Units.SWSystem),
				typeof(IWHTMLTag.Units.IWHTMLTag),
				typeof(IWGridCommon.Units.IWGridCommon),
				typeof(IWColor.Units.IWColor),
				typeof(IWRenderContext.Units.IWRenderContext),
				typeof(Borland.Vcl.Units.Controls),
				typeof(IWVCLBaseControl.Units.IWVCLBaseControl),
				typeof(IWGlobal.Units.IWGlobal),
				typeof(IWResourceStrings.Units.IWResourceStrings),
				typeof(IWKlooch.Units.IWKlooch),
				typeof(IWException.Units.IWException),
				typeof(IWServerControllerBase.Units.IWServerControllerBase),
				typeof(IWAppForm.Units.IWAppForm),
				typeof(IWApplication.Units.IWApplication),
				typeof(InException.Units.InException),
				typeof(IWBaseComponent.Units.IWBaseComponent),
				typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl),
				typeof(IWBaseRenderContext.Units.IWBaseRenderContext),
				typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag),
				typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent) })
			{
				RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}
			Initialize();
		}
		
		/// <summary>
		/// An outside call to Initialize first runs the static constructor, which already calls
		/// Initialize. On that first call, each of the three pairs is passed to AddInternalFile
		/// twice.
		/// </summary>
		public static void Initialize()
		{
			// The path here is passed without string.Intern. C# string literals are interned by
			// the runtime by default, so this gives the same reference as the wrapped paths in the
			// next two calls.
			TIWServer.AddInternalFile(string.Intern("IW_JS_IWDynGridScript"), "/js/IWDynGridScript.js");
			TIWServer.AddInternalFile(string.Intern("IW_JS_IWDynGridWAPScript"), string.Intern("/js/IWDynGridWAPScript.js"));
			TIWServer.AddInternalFile(string.Intern("IW_JS_IWGridEvents"), string.Intern("/js/IWGridEvents.js"));
		}
	};
}
