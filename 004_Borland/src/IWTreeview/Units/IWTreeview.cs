/*
 * Registers the tree view's built-in images with the server when the class is first used. The
 * static constructor calls InitializeUnit, which passes TIWServer.AddInternalFile a resource name
 * and a /gfx/ path for the open, closed, document, plus and minus icons. A nested class keeps one
 * static field per tree view type, and none is assigned here.
 */
using System;
using Borland;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.HTTPApp;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Math;
using IWGlobal.Units;
using IWControl.Units;
using IWHTMLTag.Units;
using IWFileReference.Units;
using IWFont.Units;
using IWRenderContext.Units;
using IWBaseInterfaces.Units;
using IWMarkupLanguageTag.Units;
using IWXMLTag.Units;
using IWTypes.Units;
using IWBaseHTMLControl.Units;
using IWNETFileParser.Units;
using IWApplication.Units;
using IWAppForm.Units;
using IWForm.Units;
using IWServer.Units;
using SWSystem.Units;
using SWStrings.Units;
using IWBaseControl.Units;
using IWServerControllerBase.Units;
using IWBaseRenderContext.Units;

namespace IWTreeview.Units
{

	public sealed class IWTreeview
	{
		static IWTreeview()
		{
			InitializeUnit();
		}

		/// <summary>
		/// A direct call first triggers the static constructor, which runs this body. The call then
		/// runs the body again, so every AddInternalFile call happens twice in that case.
		/// </summary>
		public static void InitializeUnit()
		{
			// String.Intern returns the runtime's pooled instance. C# literals are already pooled,
			// so these are the same references as the bare literals.
			IWServer.TIWServer.AddInternalFile(String.Intern("/gfx/TreeView_plus.gif"),
				String.Intern("IW_GFX_TreeView_Plus"));
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Open", "/gfx/TreeView_open.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Closed", "/gfx/TreeView_closed.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Document", "/gfx/TreeView_document.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Plus", "/gfx/TreeView_plus.gif");
			IWServer.TIWServer.AddInternalFile("IW_GFX_TreeView_Minus", "/gfx/TreeView_minus.gif");
		}

		sealed class modifier
		{
			//variable declarations
			internal static IIWTreeViewDesigner _IIWTreeViewDesigner;
			internal static TTreeViewPlusMinusProc _TTreeViewPlusMinusProc;
			internal static TIWTreeViewItem _TIWTreeViewItem;
			internal static TIWTreeViewItems _TIWTreeViewItems;
			internal static TIWTreeViewClickEvent _TIWTreeViewClickEvent;
			internal static TIWTreeView _TIWTreeView;
		}
	}
}
