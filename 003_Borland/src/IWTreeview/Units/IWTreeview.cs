/*
 * Registers the tree view's client-side files with the server when the unit first starts. The
 * static constructor initializes each listed unit, including IWServer, and then InitializeUnit
 * adds one script and five images under fixed names. The IWServer initializer must finish before
 * these registrations, and the call order guarantees that. UnitTypes names the tree view's types
 * as members of this unit.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using IWControl.Units;
using IWHTMLTag.Units;
using IWFileReference.Units;
using IWFont.Units;
using IWGlobal.Units;
using IWRenderContext.Units;
using IWBaseInterfaces.Units;
using IWMarkupLanguageTag.Units;
using IWXMLTag.Units;
using IWTypes.Units;
using IWNETFileParser.Units;
using IWApplication.Units;
using IWAppForm.Units;
using IWForm.Units;
using IWServer.Units;
using SWSystem.Units;
using SWStrings.Units;
using IWBaseControl.Units;
using Borland.Vcl.Units;
using IWServerControllerBase.Units;
using IWBaseRenderContext.Units;
using IWBaseHTMLControl.Units;
namespace IWTreeview.Units
{
	public sealed class IWTreeview
	{
		/// <summary>
		/// Runs once, at the first access to a static member of IWTreeview. Because IWServer
		/// appears before InitializeUnit, TIWServer is already set up when the files are added. A
		/// failure in any listed initializer surfaces as TypeInitializationException, and then the
		/// files are not registered.
		/// </summary>
		static IWTreeview() { RuntimeHelpers.RunClassConstructor(typeof(IWTreeview).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle); RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle); InitializeUnit(); }
		/// <summary>
		/// Each call pairs a name starting with IW_ with a path under /js or /gfx. Calling this
		/// method again after the static constructor repeats all six registrations, and what
		/// AddInternalFile does with a name it already holds is decided by TIWServer.
		/// </summary>
		public static void InitializeUnit ()
		{
			IWServer.TIWServer.AddInternalFile("IW_JS_IWTree", "/js/IWTree.js");
			// The five image entries are gifs under /gfx named open, closed, document, plus and
			// minus.
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Open", "/gfx/TreeView_open.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Closed", "/gfx/TreeView_closed.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Document", "/gfx/TreeView_document.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Plus", "/gfx/TreeView_plus.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Minus", "/gfx/TreeView_minus.gif");
		}
		/// <summary>
		/// One private static field per tree view type, each named after its type, lists the types
		/// that belong to this unit.
		/// </summary>
		private static class UnitTypes
		{
			private static IIWTreeViewDesigner IIWTreeViewDesigner;
			private static TTreeViewPlusMinusProc TTreeViewPlusMinusProc;
			private static TIWTreeViewItem TIWTreeViewItem;
			private static TIWTreeViewItems TIWTreeViewItems;
			private static TIWTreeViewClickEvent TIWTreeViewClickEvent;
			private static TIWTreeView TIWTreeView;
		}
	}
}
