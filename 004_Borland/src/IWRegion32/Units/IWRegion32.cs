/*
 * Holds the unit for the 32-bit region container types. The long using list only brings names into
 * scope, and nothing in this file calls them. The static constructor calls InitializeUnit once,
 * before any static member is reached.
 */
using Borland;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;
using Borland.Vcl.Graphics;
using IWVCLBaseControl.Units;
using IWVCLComponent.Units;
using IWVCLClasses.Units;
using IWContainer.Units;
using IWControl.Units;
using IWHTMLTag.Units;
using IWColor.Units;
using IWBaseInterfaces.Units;
using IWContainer32Layout.Units;
using IWRenderContext.Units;
using IWGlobal.Units;
using IWControl32.Units;
using IWBaseControl.Units;
using IWGridCommon.Units;
using IWTypes.Units;
using IWHTML32Interfaces.Units;
using IWFont.Units;
using IWApplication.Units;
using IWBaseHTMLInterfaces.Units;
using IWHTMLContainer.Units;
using IWBaseRenderContext.Units;
using IWStreams.Units;
using IWVCLBaseContainer.Units;
using IWMarkupLanguageTag.Units;
using IWForm.Units;
using IWHTML40Interfaces.Units;
using IWResourceStrings.Units;
using IWForm32.Units;
using IWVertFlowLayoutMgr.Units;
using IWBaseHTMLComponent.Units;
using IWBaseContainerLayout.Units;
using InGlobal.Units;
using IWBaseComponent.Units;
using IWBaseHTMLControl.Units;
using IWBaseLayoutComponent.Units;

namespace IWRegion32.Units
{
	public sealed class IWRegion32
	{
		static IWRegion32()
		{
			InitializeUnit();
		}

		/// <summary>
		/// The method is public but empty, so an explicit call changes nothing. Making that call
		/// still triggers the static constructor first.
		/// </summary>
		public static void InitializeUnit()
		{}

		/// <summary>
		/// Two internal static fields, for the custom and the concrete region type. Neither is
		/// assigned here.
		/// </summary>
		sealed class modifier
		{
			//variable declarations
			internal static TIWCustomRegion32 _TIWCustomRegion32;
			internal static TIWRegion32 _TIWRegion32;
		}
	}
}
