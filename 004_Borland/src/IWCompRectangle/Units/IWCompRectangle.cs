/*
 * Sets up static state for a unit whose nested UnitTypes refers to TIWCustomRectangle and
 * TIWRectangle. The static constructor forces the static constructors of the listed dependency
 * classes, in order, and then calls Initialize. The class has no fields or logic of its own. Its
 * only effect is this start-up chain, which runs the first time any member is touched or its type
 * constructor is run through RuntimeHelpers.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Classes;
using IWBaseHTMLControl;
using IWColor;
using IWContainerBorderOptions;
using IWControl;
using IWFont;
using IWGridCommon;
using IWGlobal;
using IWHTMLTag;
using IWRegionCommon;
using IWRenderContext;
using IWTypes;
using IWServerControllerBase;
using IWLayoutMgrForm;
using MyPageProducer;
using SWSystem;
using Borland.Vcl.Units;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using IWXMLTag;

namespace IWCompRectangle.Units
{
	sealed public class IWCompRectangle
	{
		static IWCompRectangle()
		{		
			// RunClassConstructor runs a type's static constructor only if it has not yet run, so
			// repeated requests from other units are cheap after the first; this order decides
			// which not-yet-initialized unit starts first.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			// IWLayoutMgrForm forces IWCompTabControl and IWRegion, and both reach back to
			// IWLayoutMgrForm. A request for a static constructor already running on this thread
			// returns at once, so code reached through that cycle can see static fields not yet
			// set.
			RuntimeHelpers.RunClassConstructor(typeof(IWLayoutMgrForm.Units.IWLayoutMgrForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);

			Initialize();
		}

		public static void Initialize()
		{
		}

		//----------------------------------
		// Types declared by this unit
		//----------------------------------
		private class UnitTypes
		{
			TIWCustomRectangle customRectangle;
			TIWRectangle rectangle;
		}
	}
}
